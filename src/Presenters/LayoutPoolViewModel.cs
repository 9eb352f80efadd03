/*
 * Builds, for one pool of a round, the rows and the checks a layout shows. The checks cover size
 * against the round's minimum and maximum, mean seed, referees used twice, repeated last names,
 * and affiliations whose count in the pool lies outside the share the round's totals allow. The
 * rows and the six affiliation lists are computed once in the constructor, while the other
 * properties read the pool and round live on each call. The affiliation checks need the round's
 * counts, so the short constructor, which passes null, leaves all six lists empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A pool as the layout shows it: its rows (the same instances each time), size against the
    /// round's limits, the clubs, divisions and countries over or under their fair share
    /// (⌊n/P⌋..⌈n/P⌉, from the round's counts, in setup only), name conflicts and referees.
    /// </summary>
    public class LayoutPoolViewModel
    {
        private readonly IPool m_pool;
        private readonly PoolRound m_round;
        private readonly List<LayoutPoolCompetitorViewModel> m_comps;

        public LayoutPoolViewModel(IPool pool, PoolRound pr, IEnumerable<RefereeViewModel> refs, ICompetitorNameBuilder cnb, IRefereeNameBuilder rnb)
            : this(pool, pr, refs, cnb, rnb, null, null, null)
        {
        }

        public LayoutPoolViewModel(IPool pool, PoolRound pr, IEnumerable<RefereeViewModel> refs, ICompetitorNameBuilder cnb, IRefereeNameBuilder rnb,
                                   Dictionary<object, int> clubCounts, Dictionary<object, int> divCounts, Dictionary<object, int> ctryCounts)
        {
            m_pool = pool;
            m_round = pr;
            // This must be filled before FindRef runs below, because FindRef looks for an existing
            // row here.
            RoundReferees = refs.ToList();
            // Null pool slots are skipped, so CurPoolSize and PoolStrength count only the
            // competitors present.
            m_comps = pool.AllCompetitors.Where(c => c != null).Select(c => new LayoutPoolCompetitorViewModel(c, pr, cnb)).ToList();
            Referee1 = FindRef(pool.Referee1, pr, rnb);
            Referee2 = FindRef(pool.Referee2, pr, rnb);

            // Clamped to 1 so that Over and Under never divide by zero.
            int numPools = Math.Max(1, pr.NumPools);
            // Only the club check may count second clubs.
            bool bClub2 = pr.Options.MinimizeIncludeClub2;
            ClubsOverMax = Over(clubCounts, AffiliationType.atClub, bClub2, numPools);
            ClubsUnderMin = Under(clubCounts, AffiliationType.atClub, bClub2, numPools);
            DivsOverMax = Over(divCounts, AffiliationType.atDivision, false, numPools);
            DivsUnderMin = Under(divCounts, AffiliationType.atDivision, false, numPools);
            CountriesOverMax = Over(ctryCounts, AffiliationType.atCountry, false, numPools);
            CountriesUnderMin = Under(ctryCounts, AffiliationType.atCountry, false, numPools);
        }

        private RefereeViewModel FindRef(Referee r, PoolRound pr, IRefereeNameBuilder rnb)
        {
            if (r == null)
                return null;
            // Reuses the round's row with the same ID, or else builds a new one with the event's
            // weapon.
            return RoundReferees.FirstOrDefault(x => x.ID == r.ID) ?? new RefereeViewModel(r, pr.ParentEvent.Weapon, rnb);
        }

        private Dictionary<object, int> PoolCounts(AffiliationType at, bool bClub2)
        {
            // Counted afresh on each call, so Over and Under each recount the pool.
            return AffiliationCounter.GetCounts(m_pool.AllCompetitors, at, bClub2);
        }

        private List<KeyValuePair<AffiliationViewModel, int>> Over(Dictionary<object, int> round, AffiliationType at, bool bClub2, int numPools)
        {
            var list = new List<KeyValuePair<AffiliationViewModel, int>>();
            if (round == null)
                return list;
            foreach (var pair in PoolCounts(at, bClub2))
            {
                int total;
                // The most a pool may hold is the ceiling of total/numPools. With 7 of a club over
                // 3 pools the limit is (7+2)/3 = 3, so a pool with 4 is listed. Affiliations
                // missing from the round's counts are never listed.
                if (round.TryGetValue(pair.Key, out total) && pair.Value > (total + numPools - 1) / numPools)
                    list.Add(new KeyValuePair<AffiliationViewModel, int>(AffiliationViewModel.Of(pair.Key), pair.Value));
            }
            return list;
        }

        private List<KeyValuePair<AffiliationViewModel, int>> Under(Dictionary<object, int> round, AffiliationType at, bool bClub2, int numPools)
        {
            var list = new List<KeyValuePair<AffiliationViewModel, int>>();
            if (round == null)
                return list;
            Dictionary<object, int> mine = PoolCounts(at, bClub2);
            foreach (var pair in round)
            {
                int n;
                // An affiliation the pool lacks leaves n at 0, so it can be reported as under.
                mine.TryGetValue(pair.Key, out n);
                // The least a pool may hold is the floor: 7 over 3 pools gives 2, so a pool with 1
                // or 0 is listed together with its own count.
                if (n < pair.Value / numPools)
                    list.Add(new KeyValuePair<AffiliationViewModel, int>(AffiliationViewModel.Of(pair.Key), n));
            }
            return list;
        }

        public int PoolNum
        {
            get { return m_pool.PoolNum; }
        }

        public string StripNum
        {
            get { return m_pool.StripNum ?? ""; }
        }

        public string Time
        {
            get { return m_pool.ScheduledTime.HasValue ? m_pool.ScheduledTime.Value.ToShortTimeString() : ""; }
        }

        public bool UseTeamOrder
        {
            // Only PoolData carries the teammate order flag, so any other IPool gives false.
            get { return m_pool is PoolData && ((PoolData)m_pool).UseTeammateOrder; }
        }

        public int CurPoolSize
        {
            get { return m_comps.Count; }
        }

        public bool PoolIsTooSmall
        {
            // A limit of 0 means no limit. With MinPoolSize 5, a pool of 4 is too small.
            get { return m_round.MinPoolSize > 0 && CurPoolSize < m_round.MinPoolSize; }
        }

        public bool PoolIsTooLarge
        {
            get { return m_round.MaxPoolSize > 0 && CurPoolSize > m_round.MaxPoolSize; }
        }

        /// <summary>
        /// The mean seed of the pool's competitors (lower is stronger).
        /// </summary>
        public string PoolStrength
        {
            // For example, seeds 1, 8, 9 and 16 give 8.5, and an empty pool gives empty text.
            get { return m_comps.Count == 0 ? "" : m_comps.Average(c => c.SeedValue).ToString("0.0", CultureInfo.CurrentCulture); }
        }

        public bool IsFIE
        {
            // False when the event has no authority.
            get { return m_round.ParentEvent.Authority != null && m_round.ParentEvent.Authority.UseFIERules; }
        }

        public RefereeViewModel Referee1 { get; private set; }
        public RefereeViewModel Referee2 { get; private set; }
        public List<RefereeViewModel> RoundReferees { get; private set; }

        /// <summary>
        /// The first referee also referees another pool of the round, or is the second one too.
        /// </summary>
        public bool Ref1Duplicate
        {
            get { return IsDuplicate(m_pool.Referee1, m_pool.Referee2); }
        }

        public bool Ref2Duplicate
        {
            get { return IsDuplicate(m_pool.Referee2, m_pool.Referee1); }
        }

        private bool IsDuplicate(Referee r, Referee other)
        {
            if (r == null)
                return false;
            // Another pool counts only when both its ID and its number differ from this one's, and
            // referees are compared with ==.
            return r == other || m_round.Pools.Any(p => p.ID != m_pool.ID && p.PoolNum != m_pool.PoolNum && (p.Referee1 == r || p.Referee2 == r));
        }

        public List<KeyValuePair<AffiliationViewModel, int>> ClubsOverMax { get; private set; }
        public List<KeyValuePair<AffiliationViewModel, int>> ClubsUnderMin { get; private set; }
        public List<KeyValuePair<AffiliationViewModel, int>> DivsOverMax { get; private set; }
        public List<KeyValuePair<AffiliationViewModel, int>> DivsUnderMin { get; private set; }
        public List<KeyValuePair<AffiliationViewModel, int>> CountriesOverMax { get; private set; }
        public List<KeyValuePair<AffiliationViewModel, int>> CountriesUnderMin { get; private set; }

        /// <summary>
        /// The last names more than one competitor of the pool has.
        /// </summary>
        public IEnumerable<string> NameConflicts
        {
            get
            {
                // Grouped ignoring case, with empty names left out. Teams take part by their long
                // names.
                return m_comps.GroupBy(c => c.ConflictName, StringComparer.OrdinalIgnoreCase)
                              .Where(g => g.Key.Length > 0 && g.Count() > 1).Select(g => g.Key).ToList();
            }
        }

        /// <summary>
        /// The rows in seed order, or in pool order.
        /// </summary>
        public IEnumerable<LayoutPoolCompetitorViewModel> GetCompetitors(bool bySeed)
        {
            // With bySeed a new sorted list is returned; otherwise the stored list itself is
            // returned, not a copy.
            return bySeed ? m_comps.OrderBy(c => c.SeedValue).ToList() : m_comps;
        }

        public bool IsCompetitorInPool(long id)
        {
            return m_comps.Any(c => c.ID == id);
        }
    }
}
