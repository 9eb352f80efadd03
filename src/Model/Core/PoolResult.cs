using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A competitor's record in a pool or a pool round: victories over bouts fenced (V/M),
    /// touches scored and received and their difference (the indicator), and the place. Results
    /// rank by V/M, then indicator, then touches scored; equal on all three is a tie. A
    /// competitor out of the pool (withdrawn, excluded, no show) has no valid result.
    /// </summary>
    public class PoolResult : TempPoolResult
    {
        public Competitor Competitor { get; set; }
        public int Victories { get; set; }
        public int BoutsFenced { get; set; }
        public int TouchesScored { get; set; }
        public int TouchesReceived { get; set; }
        public int Place { get; set; }
        public bool Tie { get; set; }
        public bool Valid { get; set; }

        public int Indicator
        {
            get { return TouchesScored - TouchesReceived; }
        }

        public double WinPercentage
        {
            get { return BoutsFenced == 0 ? 0.0 : (double)Victories / BoutsFenced; }
        }

        /// <summary>
        /// Adds a scored bout from this competitor's side.
        /// </summary>
        public void Add(BoutScore mine, BoutScore theirs)
        {
            BoutsFenced++;
            if (mine.Victory)
                Victories++;
            TouchesScored += mine.Score;
            TouchesReceived += theirs.Score;
        }

        /// <summary>
        /// Orders the better result first: higher V/M, then indicator, then touches scored.
        /// </summary>
        public static int CompareRank(PoolResult a, PoolResult b)
        {
            int c = b.WinPercentage.CompareTo(a.WinPercentage);
            if (c == 0)
                c = b.Indicator.CompareTo(a.Indicator);
            if (c == 0)
                c = b.TouchesScored.CompareTo(a.TouchesScored);
            return c;
        }

        /// <summary>
        /// Sorts valid results by rank, equal ranks by the order given (the round's seed), and
        /// numbers the places, a shared place for a tie.
        /// </summary>
        public static List<PoolResult> Rank(IList<PoolResult> inSeedOrder)
        {
            var order = new List<PoolResult>(inSeedOrder);
            var index = new Dictionary<PoolResult, int>();
            for (int i = 0; i < order.Count; i++)
                index[order[i]] = i;
            order.Sort((a, b) =>
            {
                int c = CompareRank(a, b);
                return c != 0 ? c : index[a].CompareTo(index[b]);
            });
            for (int i = 0; i < order.Count; i++)
            {
                bool bSameAsPrev = i > 0 && CompareRank(order[i - 1], order[i]) == 0;
                bool bSameAsNext = i + 1 < order.Count && CompareRank(order[i], order[i + 1]) == 0;
                order[i].Place = bSameAsPrev ? order[i - 1].Place : i + 1;
                order[i].Tie = bSameAsPrev || bSameAsNext;
            }
            return order;
        }
    }
}
