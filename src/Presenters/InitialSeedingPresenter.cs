using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The presenter of the initial seeding of an event (InitialSeedingForm): its competitors in
    /// seed order, by its seed strategy. On opening, each fencer whose rating or point list values
    /// changed since the event took them gets the values of now, which gives the new seeding
    /// shown; KeepNewSeeding(false) puts the values the event had back.
    /// </summary>
    public class InitialSeedingPresenter : UowPresenter
    {
        private readonly FencingEvent m_event;

        /// <summary>
        /// The values each changed fencer had before the new seeding.
        /// </summary>
        private readonly Dictionary<Individual, Tuple<WeaponRating, float, float>> m_oldValues =
            new Dictionary<Individual, Tuple<WeaponRating, float, float>>();

        public InitialSeedingPresenter(IUnitOfWork uow, FencingEvent ev)
            : base(uow)
        {
            m_event = ev;
            foreach (Individual ind in ev.AllCompetitors.OfType<Individual>())
            {
                if (ind.Fencer == null || !ind.IsSnapshotStale)
                    continue;
                m_oldValues[ind] = Tuple.Create(ind.RatingInEvent, ind.PrimaryRankInEvent, ind.SecondaryRankInEvent);
                ind.Snapshot();
            }
        }

        public FencingEvent Event
        {
            get { return m_event; }
        }

        public Authority EventAuthority
        {
            get { return m_event.Authority; }
        }

        public IAuthorityData AuthData
        {
            get { return AuthDataFactory.GetAuthData(m_event.Authority); }
        }

        public bool HasDivisions
        {
            get { return AuthData.HasDivisions; }
        }

        public bool IsTeamEvent
        {
            get { return m_event.Type == EventType.Team; }
        }

        public SeedStrategy SeedStrategy
        {
            get { return m_event.SeedStrategy; }
        }

        /// <summary>
        /// The competitors who are not scratched, best seed first.
        /// </summary>
        public List<Competitor> SeededCompetitors
        {
            get { return SeedOrder.Sort(m_event); }
        }

        /// <summary>
        /// True when the seeding shown differs from the one the event had: some fencer's rating or
        /// point list values changed since the event took them.
        /// </summary>
        public bool HasNewSeeding
        {
            get { return m_oldValues.Count > 0; }
        }

        /// <summary>
        /// Keeps the new values (true) or puts back those the event had (false).
        /// </summary>
        public void KeepNewSeeding(bool bKeep)
        {
            if (!bKeep)
            {
                foreach (KeyValuePair<Individual, Tuple<WeaponRating, float, float>> old in m_oldValues)
                {
                    old.Key.RatingInEvent = old.Value.Item1;
                    old.Key.PrimaryRankInEvent = old.Value.Item2;
                    old.Key.SecondaryRankInEvent = old.Value.Item3;
                }
            }
            m_oldValues.Clear();
        }
    }
}
