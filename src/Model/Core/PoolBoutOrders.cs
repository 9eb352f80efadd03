using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The bout orders of pools by size. Pools of 4 to 7 take the usual published orders; other
    /// sizes an order built so that each bout goes to the pair that has rested longest.
    /// </summary>
    public static class PoolBoutOrders
    {
        private static readonly Dictionary<int, int[]> s_tables = new Dictionary<int, int[]>
        {
            { 4, new[] { 1, 4, 2, 3, 1, 3, 2, 4, 3, 4, 1, 2 } },
            { 5, new[] { 1, 2, 3, 4, 5, 1, 2, 3, 5, 4, 1, 3, 2, 5, 4, 1, 3, 5, 4, 2 } },
            { 6, new[] { 1, 2, 4, 5, 2, 3, 5, 6, 3, 1, 6, 4, 2, 5, 1, 4, 5, 3, 1, 6, 4, 2, 3, 6, 5, 1, 3, 4, 6, 2 } },
            { 7, new[] { 1, 4, 2, 5, 3, 6, 7, 1, 5, 4, 2, 3, 6, 7, 5, 1, 4, 3, 6, 2, 5, 7, 3, 1, 4, 6, 7, 2, 3, 5, 1, 6, 2, 4, 7, 3, 6, 5, 1, 2, 4, 7 } }
        };

        public static BoutOrder GetStandardBoutOrder(int poolSize)
        {
            return new BoutOrder(StandardPairs(poolSize), false, false);
        }

        /// <summary>
        /// The standard order with the bouts between teammates moved to the front. teams gives
        /// each position's team key (null: no team).
        /// </summary>
        public static BoutOrder GetTeammateBoutOrder(int poolSize, IList<object> teams)
        {
            List<PoolBoutPair> pairs = StandardPairs(poolSize);
            var mates = pairs.Where(p => IsTeammates(teams, p)).ToList();
            return new BoutOrder(mates.Concat(pairs.Except(mates)), true, false);
        }

        /// <summary>
        /// Each fencer meets all those after it in turn, so one fencer stays on the strip.
        /// </summary>
        public static BoutOrder GetWheelchairBoutOrder(int poolSize)
        {
            var pairs = new List<PoolBoutPair>();
            for (int i = 1; i <= poolSize; i++)
                for (int j = i + 1; j <= poolSize; j++)
                    pairs.Add(new PoolBoutPair(i, j));
            return new BoutOrder(pairs, false, true);
        }

        private static bool IsTeammates(IList<object> teams, PoolBoutPair p)
        {
            object a = teams[p.CompetitorNum1 - 1];
            object b = teams[p.CompetitorNum2 - 1];
            return a != null && a.Equals(b);
        }

        private static List<PoolBoutPair> StandardPairs(int poolSize)
        {
            var pairs = new List<PoolBoutPair>();
            int[] table;
            if (s_tables.TryGetValue(poolSize, out table))
            {
                for (int i = 0; i < table.Length; i += 2)
                    pairs.Add(new PoolBoutPair(table[i], table[i + 1]));
                return pairs;
            }

            // Greedy: the next bout is the unfenced pair whose fencers last fenced longest ago
            // (ties to the lower positions).
            var lastBout = new int[poolSize + 1];
            for (int i = 0; i <= poolSize; i++)
                lastBout[i] = -poolSize;
            var left = new List<PoolBoutPair>();
            for (int i = 1; i <= poolSize; i++)
                for (int j = i + 1; j <= poolSize; j++)
                    left.Add(new PoolBoutPair(i, j));
            for (int n = 0; left.Count > 0; n++)
            {
                PoolBoutPair best = left.OrderBy(p => System.Math.Max(lastBout[p.CompetitorNum1], lastBout[p.CompetitorNum2]))
                                        .ThenBy(p => lastBout[p.CompetitorNum1] + lastBout[p.CompetitorNum2]).First();
                left.Remove(best);
                pairs.Add(best);
                lastBout[best.CompetitorNum1] = n;
                lastBout[best.CompetitorNum2] = n;
            }
            return pairs;
        }
    }
}
