/*
 * Splits a seeded list of competitors into pools and writes the new pools into the round's pool
 * list, building a text log of each step. LayOut first fills the working lists in m_pools (shark
 * or grouped blocks, then a serpentine over the remaining pools) and records each competitor's
 * seed row in m_row. When there are no shark pools, ResolveConflicts then swaps competitors of the
 * same row between pools to lower a weighted count of affiliation excess. Only after that does
 * LayOut turn the working lists into PoolData objects. The state is rebuilt on each LayOut call,
 * and every step appends to the same log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Lays a pool round's competitors out in pools: by seed in serpentine order (or in seed
    /// blocks for grouped and shark pools), then, while a pool holds more of one club (division,
    /// country, as the options choose) than its fair share, swaps competitors of the same seed
    /// row between pools when that lowers the conflicts. Each step goes to the layout log.
    /// </summary>
    internal class PoolLayout
    {
        /// <summary>
        /// Caps how many swaps ResolveConflicts makes. Each swap it makes strictly lowers the
        /// integer cost, so this only bounds the running time.
        /// </summary>
        private const int kMaxSwaps = 1000;

        private readonly PoolRound m_round;
        private readonly StringBuilder m_log = new StringBuilder();
        /// <summary>
        /// Working pools, indexed from 0. Swaps exchange entries in place, so each pool keeps its
        /// size.
        /// </summary>
        private List<Competitor>[] m_pools;
        /// <summary>
        /// Seed row of each competitor: 0, 1, ... for serpentine rows, and -1 - p for everyone in
        /// shark pool p. Shark pools therefore never share a row with each other or with serpentine
        /// pools.
        /// </summary>
        private Dictionary<Competitor, int> m_row;

        public PoolLayout(PoolRound pr)
        {
            m_round = pr;
        }

        /// <summary>
        /// Fills the round's pools with its competitors; returns the layout log.
        /// </summary>
        public string LayOut(List<Competitor> comps, int numPools)
        {
            PoolOptions po = m_round.Options;
            // Keeps at least one pool and no more pools than competitors; with no competitors this
            // gives one empty pool.
            numPools = Math.Max(1, Math.Min(numPools, comps.Count));
            if (po.RandomizeInPool)
                comps = ShuffleEquals(comps);
            m_pools = new List<Competitor>[numPools];
            for (int i = 0; i < numPools; i++)
                m_pools[i] = new List<Competitor>();
            m_row = new Dictionary<Competitor, int>();

            Log(StringCode.Seed_Initial_Layout);
            // Grouped pools make every pool a shark block, so no serpentine pools are left.
            int numShark = po.UseGroupedPools ? numPools : Math.Min(po.NumSharkPools, numPools);
            int next = 0;
            if (numShark > 0)
            {
                // Shark pools take the best seeds in blocks, each the size of an even pool.
                for (int p = 0; p < numShark; p++)
                {
                    // Even split with the remainder going to the first pools. For example, 17
                    // competitors in 3 pools gives blocks of 6, 6 and 5.
                    int size = comps.Count / numPools + (p < comps.Count % numPools ? 1 : 0);
                    for (int i = 0; i < size; i++, next++)
                    {
                        m_pools[p].Add(comps[next]);
                        m_row[comps[next]] = -1 - p;
                    }
                    Log(StringCode.Seed_Sharking_Size, p + 1, size);
                }
                if (numShark < numPools)
                    Log(StringCode.Seed_Num_Remaining, comps.Count - next, numPools - numShark);
            }

            // Zero when every pool is a shark pool. In that case the shark blocks have already
            // taken all competitors, so the loop below never divides by it.
            int numSerp = numPools - numShark;
            for (int i = 0; next < comps.Count; i++, next++)
            {
                int row = i / numSerp;
                int col = i % numSerp;
                // Even rows run left to right and odd rows right to left. With 3 serpentine pools,
                // seeds 1–3 go to pools 0,1,2, seeds 4–6 to 2,1,0, and seed 7 to pool 0.
                int p = numShark + (row % 2 == 0 ? col : numSerp - 1 - col);
                m_pools[p].Add(comps[next]);
                m_row[comps[next]] = row;
            }
            if (numSerp > 0)
                Log(StringCode.Seed_Initial_Placement, comps.Count - CountShark(numShark), numSerp, comps.Count / numPools);

            // Conflict swaps run only for a plain serpentine layout; shark and grouped blocks are
            // left as seeded.
            if (numShark == 0)
                ResolveConflicts();

            // The round's previous pools are replaced outright. Entry order follows the working
            // list, with swapped competitors taking their partner's place.
            m_round.PoolList.Clear();
            for (int p = 0; p < numPools; p++)
            {
                var pd = new PoolData { ParentRound = m_round, PoolNum = p + 1 };
                foreach (Competitor c in m_pools[p])
                    pd.Entries.Add(new PoolEntry { Competitor = c });
                m_round.PoolList.Add(pd);
            }
            return m_log.ToString();
        }

        /// <summary>
        /// The seeding with the runs of competitors the event's seeding can't tell apart (same
        /// rating and ranks) each put in a random order.
        /// </summary>
        private List<Competitor> ShuffleEquals(List<Competitor> comps)
        {
            FencingEvent ev = m_round.ParentEvent;
            SeedStrategyType type = ev.SeedStrategy == null ? SeedStrategyType.Rating : ev.SeedStrategy.SeedStratType;
            var rnd = new Random();
            var result = new List<Competitor>();
            var run = new List<Competitor>();
            foreach (Competitor c in comps)
            {
                // A run is broken as soon as a competitor differs from the run's first member.
                // Only neighbours in comps are grouped, so equal competitors are found only when
                // the list is already in seed order.
                if (run.Count > 0 && SeedOrder.Compare(type, run[0], c) != 0)
                {
                    // Ordering by a fresh random key shuffles the run; runs of one are unchanged.
                    result.AddRange(run.OrderBy(x => rnd.Next()));
                    run.Clear();
                }
                run.Add(c);
            }
            result.AddRange(run.OrderBy(x => rnd.Next()));
            return result;
        }

        private int CountShark(int numShark)
        {
            return m_pools.Take(numShark).Sum(p => p.Count);
        }

        /// <summary>
        /// The kinds of affiliation kept apart, most important first, with their weights.
        /// </summary>
        private List<Tuple<AffiliationType, int>> Kinds()
        {
            PoolOptions po = m_round.Options;
            var kinds = new List<Tuple<AffiliationType, int>>();
            // The weights rank the kinds: one competitor over a club share costs as much as 100
            // over a division share, or 10000 over a country share.
            if (po.MinimizeClubConflicts)
                kinds.Add(Tuple.Create(AffiliationType.atClub, 10000));
            if (po.MinimizeDivisionConflicts)
                kinds.Add(Tuple.Create(AffiliationType.atDivision, 100));
            if (po.MinimizeCountryConflicts)
                kinds.Add(Tuple.Create(AffiliationType.atCountry, 1));
            return kinds;
        }

        /// <summary>
        /// How far the pools are from the fair share of each affiliation: for each pool and
        /// affiliation, the competitors over ⌈n/P⌉, weighted by kind.
        /// </summary>
        private int Cost(List<Tuple<AffiliationType, int>> kinds, Dictionary<AffiliationType, Dictionary<object, int>> totals)
        {
            int cost = 0;
            foreach (var kind in kinds)
            {
                Dictionary<object, int> total = totals[kind.Item1];
                foreach (List<Competitor> pool in m_pools)
                {
                    // The keys found here also exist in totals, because totals counts every
                    // competitor with the same Club2 flag and swaps never add or drop anyone.
                    foreach (var pair in AffiliationCounter.GetCounts(pool, kind.Item1, IncludeClub2(kind.Item1)))
                    {
                        // Fair share is the ceiling of total over pool count. For example, 7
                        // fencers of one club in 3 pools gives (7+2)/3 = 3, so a pool holding 4
                        // adds 1 × 10000.
                        int max = (total[pair.Key] + m_pools.Length - 1) / m_pools.Length;
                        if (pair.Value > max)
                            cost += (pair.Value - max) * kind.Item2;
                    }
                }
            }
            return cost;
        }

        private bool IncludeClub2(AffiliationType at)
        {
            return at == AffiliationType.atClub && m_round.Options.MinimizeIncludeClub2;
        }

        private void ResolveConflicts()
        {
            List<Tuple<AffiliationType, int>> kinds = Kinds();
            // With no kinds chosen, or a single pool, there is nothing to balance.
            if (kinds.Count == 0 || m_pools.Length < 2)
                return;

            // Totals per affiliation are computed once. Swaps only move competitors between pools,
            // so these totals stay valid for every Cost call.
            var totals = new Dictionary<AffiliationType, Dictionary<object, int>>();
            List<Competitor> all = m_pools.SelectMany(p => p).ToList();
            foreach (var kind in kinds)
            {
                totals[kind.Item1] = AffiliationCounter.GetCounts(all, kind.Item1, IncludeClub2(kind.Item1));
                Log(StringCode.Seed_X_counts, Kind(kind.Item1));
                foreach (var pair in totals[kind.Item1].OrderByDescending(x => x.Value))
                {
                    // Logs the floor and ceiling of the even share for each affiliation, largest
                    // affiliations first.
                    int min = pair.Value / m_pools.Length;
                    int max = (pair.Value + m_pools.Length - 1) / m_pools.Length;
                    Log(StringCode.Seed_X_of_Y_for_Z_min_max_T_U, AffilName(pair.Key), pair.Value, min, max);
                }
            }

            Log(StringCode.Seed_Post_Placement);
            int cost = Cost(kinds, totals);
            int swaps = 0;
            // Each pass looks at every candidate swap and applies the one that lowers the cost
            // most. The loop stops at zero cost, when no swap improves it, or at the cap.
            while (cost > 0 && swaps < kMaxSwaps)
            {
                int bestCost = cost;
                Tuple<int, int, int, int> best = null;
                for (int p = 0; p < m_pools.Length; p++)
                {
                    for (int q = p + 1; q < m_pools.Length; q++)
                    {
                        for (int i = 0; i < m_pools[p].Count; i++)
                        {
                            for (int j = 0; j < m_pools[q].Count; j++)
                            {
                                // Only competitors from the same seed row may trade places, so
                                // each pool keeps the seed strength the serpentine gave it.
                                if (m_row[m_pools[p][i]] != m_row[m_pools[q][j]])
                                    continue;
                                // The swap is tried, costed over all pools, then undone by
                                // swapping again, which leaves the pools as they were.
                                Swap(p, i, q, j);
                                int c = Cost(kinds, totals);
                                Swap(p, i, q, j);
                                // Strict comparison keeps the first best swap found, in the order
                                // of p, q, i, j.
                                if (c < bestCost)
                                {
                                    bestCost = c;
                                    best = Tuple.Create(p, i, q, j);
                                }
                            }
                        }
                    }
                }
                if (best == null)
                    break;

                Competitor a = m_pools[best.Item1][best.Item2];
                Competitor b = m_pools[best.Item3][best.Item4];
                // Finds the reason for the log before the swap, taking the most important kind
                // first. It looks for an over-share affiliation that a holds in its pool and b
                // lacks, then the same for b in its pool.
                var why = kinds.SelectMany(k => new[] { Tuple.Create(k.Item1, ConflictIn(best.Item1, a, b, k.Item1, totals)),
                                                        Tuple.Create(k.Item1, ConflictIn(best.Item3, b, a, k.Item1, totals)) }).First(t => t.Item2 != null);
                Swap(best.Item1, best.Item2, best.Item3, best.Item4);
                swaps++;
                cost = bestCost;
                // Pool numbers are logged from 1; seeds come from the round.
                Log(StringCode.Seed_Conflict_Resolution, m_round.GetSeed(a), Name(a), best.Item1 + 1,
                    m_round.GetSeed(b), Name(b), best.Item3 + 1, Kind(why.Item1), AffilName(why.Item2));
            }
            Log(StringCode.Seed_Swaps_Made, swaps);
            Log(StringCode.Seed_Accuracy, cost);
        }

        /// <summary>
        /// The affiliation of c over its share in pool p that a swap with other lowers (one other
        /// doesn't share), or null.
        /// </summary>
        private object ConflictIn(int p, Competitor c, Competitor other, AffiliationType at, Dictionary<AffiliationType, Dictionary<object, int>> totals)
        {
            Dictionary<object, int> counts = AffiliationCounter.GetCounts(m_pools[p], at, IncludeClub2(at));
            // Only affiliations c holds and other lacks count, since a swap with other leaves the
            // shared ones unchanged. Because c is in pool p, every such key has a count there.
            foreach (object k in AffiliationCounter.Keys(c, at, IncludeClub2(at)).Except(AffiliationCounter.Keys(other, at, IncludeClub2(at))))
            {
                if (counts[k] > (totals[at][k] + m_pools.Length - 1) / m_pools.Length)
                    return k;
            }
            return null;
        }

        /// <summary>
        /// Exchanges the two competitors in place. Doing it twice restores the original pools,
        /// which the cost trial relies on.
        /// </summary>
        private void Swap(int p, int i, int q, int j)
        {
            Competitor t = m_pools[p][i];
            m_pools[p][i] = m_pools[q][j];
            m_pools[q][j] = t;
        }

        private static string Kind(AffiliationType at)
        {
            switch (at)
            {
                case AffiliationType.atDivision:
                    return StringRepository.GetString(StringCode.HeaderColumn_Division);
                case AffiliationType.atCountry:
                    return StringRepository.GetString(StringCode.HeaderColumn_Country);
                default:
                    // Any kind other than division or country is labelled as a club.
                    return StringRepository.GetString(StringCode.HeaderColumn_Club);
            }
        }

        private static string AffilName(object affil)
        {
            var club = affil as FencingClub;
            if (club != null)
                return club.ShortName;
            var div = affil as Division;
            if (div != null)
                return div.Abbreviation;
            var ctry = affil as Country;
            // Anything that is not a club, division or country gets an empty name.
            return ctry != null ? ctry.Abbreviation : "";
        }

        internal static string Name(Competitor c)
        {
            var ind = c as Individual;
            if (ind != null && ind.Fencer != null)
                return ind.Fencer.LastName + ", " + ind.Fencer.FirstName;
            var team = c as Team;
            return team != null ? team.Name : "";
        }

        private void Log(StringCode code, params object[] args)
        {
            // Each entry is the repository's format string for the code, filled with args, on its
            // own line.
            m_log.AppendLine(string.Format(StringRepository.GetString(code), args));
        }
    }
}
