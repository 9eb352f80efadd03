using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A round of pools: pools no larger than MaxPoolSize, differing by one fencer at most, and
    /// a share (PercentToPromote) or a number (NumToPromote) promoted to the next round.
    /// </summary>
    public class PoolRoundFormat : RoundFormat
    {
        public int MaxPoolSize { get; set; } = 7;

        /// <summary>
        /// The share of the pool fencers promoted, 0 when NumToPromote is fixed instead.
        /// </summary>
        public int PercentToPromote { get; set; }

        /// <summary>
        /// True when the share is cut exactly (rounded); otherwise at least that share goes on.
        /// </summary>
        public bool ExactPercent { get; set; }

        public int NumToPromote { get; set; }

        /// <summary>
        /// The fencers in the pools (the competitors less the byes).
        /// </summary>
        public int NumFencers { get; set; }

        public int NumPools { get; set; }

        /// <summary>
        /// The larger pool size and how many pools have it.
        /// </summary>
        public int PoolSize1 { get; set; }
        public int NumPoolSize1 { get; set; }

        /// <summary>
        /// The smaller pool size and how many pools have it (0 when all pools are the same).
        /// </summary>
        public int PoolSize2 { get; set; }
        public int NumPoolSize2 { get; set; }

        public override RoundFormat Apply(int roundNum, int numIn, out int numOut)
        {
            PoolRoundFormat f = new PoolRoundFormat
            {
                RoundNum = roundNum,
                NumByes = NumByes,
                MaxPoolSize = MaxPoolSize,
                PercentToPromote = PercentToPromote,
                ExactPercent = ExactPercent
            };

            int byes = Math.Min(NumByes, Math.Max(numIn, 0));
            int n = Math.Max(numIn, 0) - byes;
            f.NumFencers = n;
            if (n > 0)
            {
                f.NumPools = (n + MaxPoolSize - 1) / MaxPoolSize;
                int small = n / f.NumPools;
                int extra = n % f.NumPools;
                if (extra == 0)
                {
                    f.PoolSize1 = small;
                    f.NumPoolSize1 = f.NumPools;
                }
                else
                {
                    f.PoolSize1 = small + 1;
                    f.NumPoolSize1 = extra;
                    f.PoolSize2 = small;
                    f.NumPoolSize2 = f.NumPools - extra;
                }
            }

            if (PercentToPromote > 0)
            {
                double share = n * PercentToPromote / 100.0;
                f.NumToPromote = ExactPercent ? (int)Math.Round(share, MidpointRounding.AwayFromZero) : (int)Math.Ceiling(share);
            }
            else
            {
                f.NumToPromote = NumToPromote;
            }
            f.NumToPromote = Math.Min(f.NumToPromote, n);
            numOut = f.NumToPromote + byes;
            return f;
        }
    }
}
