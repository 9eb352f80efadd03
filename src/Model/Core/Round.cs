using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// One round of an event. Its number is its place in the event's Rounds: round 0 is the
    /// registration round, the later ones follow as the event runs. The base members describe the
    /// registration round (its seeding is the event's initial seeding, everyone in it goes on);
    /// the other kinds of round override what they do otherwise.
    /// </summary>
    public abstract class Round
    {
        public long ID { get; set; }
        public FencingEvent ParentEvent { get; set; }
        public int RoundNum { get; set; }

        public abstract RoundType RoundType { get; }

        // --- Round referees ---

        /// <summary>
        /// The tournament's referees chosen for the round (for the registration round, RoundNum
        /// 0, for the whole event), in the order they were chosen.
        /// </summary>
        public List<Referee> RoundRefs { get; } = new List<Referee>();

        /// <summary>
        /// Adds the referee to RoundRefs unless already there.
        /// </summary>
        public void AddReferee(Referee r)
        {
            if (r != null && !RoundRefs.Contains(r))
                RoundRefs.Add(r);
        }

        /// <summary>
        /// True when the referee is assigned to a pool or bout of the round, so that it can't be
        /// taken out of RoundRefs; rounds with such assignments override it.
        /// </summary>
        public virtual bool IsRefereeAssigned(Referee r)
        {
            return false;
        }

        // --- end of round referees ---

        public abstract object AcceptVisitor(IRoundVisitor visitor, params object[] args);

        /// <summary>
        /// Set when the next round starts or the event is finished; a finished round is read-only.
        /// </summary>
        public bool Finished { get; set; }

        /// <summary>
        /// When the round was started (DateTime.MinValue for the registration round before the start).
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// True when the round has come to its end, so that the next round may start.
        /// </summary>
        public virtual bool CanBeFinished
        {
            get { return false; }
        }

        /// <summary>
        /// True while a round is still being laid out (a new pool round).
        /// </summary>
        public virtual bool IsSetupMode
        {
            get { return false; }
        }

        /// <summary>
        /// How many of the best seeds skip this round.
        /// </summary>
        public virtual int NumByes
        {
            get { return 0; }
        }

        /// <summary>
        /// The competitor's seed in the round: here its place in the event's initial seeding
        /// (SeedOrder), as the registration round seeds; a round that seeds by results
        /// overrides it.
        /// </summary>
        public virtual Seed GetSeed(Competitor c)
        {
            return new Seed(SeedOrder.Sort(ParentEvent).IndexOf(c) + 1);
        }

        /// <summary>
        /// The round's competitors in seed order: here the event's initial seeding.
        /// </summary>
        public virtual List<Competitor> SeededCompetitors
        {
            get { return SeedOrder.Sort(ParentEvent); }
        }

        /// <summary>
        /// A pool round's results in place order; null for the other rounds.
        /// </summary>
        public virtual IList<PoolResult> GetPoolResults()
        {
            return null;
        }

        /// <summary>
        /// The round's competitors in seed order, each with its seed and, for one withdrawn,
        /// excluded or not shown up, the reason: here the event's initial seeding.
        /// </summary>
        public virtual IEnumerable<Tuple<Competitor, Seed, WDXReason?>> GetSeeding()
        {
            return SeededCompetitors.Select((c, i) => Tuple.Create(c, new Seed(i + 1), (WDXReason?)null)).ToList();
        }

        /// <summary>
        /// The competitors who go on to the next round, in their result order (the next round's
        /// seeding): here everyone seeded who is checked in.
        /// </summary>
        public virtual List<Competitor> GetAdvancing()
        {
            return SeededCompetitors.Where(c => c.CheckInState == CheckInState.CheckedIn).ToList();
        }

        /// <summary>
        /// The round's competitors with the place each has reached so far and, for one who left,
        /// how (live results): none here; pool and elimination rounds override it.
        /// </summary>
        public virtual IEnumerable<Tuple<Competitor, int, WDXReason?>> GetResultsSoFar()
        {
            return new List<Tuple<Competitor, int, WDXReason?>>();
        }

        /// <summary>
        /// The competitors who are out of the event in this round, with their final place: none
        /// here.
        /// </summary>
        public virtual List<Tuple<Competitor, int>> GetEliminatedPlaces()
        {
            return new List<Tuple<Competitor, int>>();
        }
    }
}
