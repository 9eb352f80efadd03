using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// One way to split a round's competitors into pools: NumPoolSize1 pools of PoolSize1 and
    /// NumPoolSize2 pools of PoolSize2 (one less), PoolSize1 being the larger.
    /// </summary>
    public class PoolSizeSet
    {
        public const int kMinPoolSize = 3;
        public const int kMaxPoolSize = 12;

        public int NumPools { get; set; }
        public int PoolSize1 { get; set; }
        public int NumPoolSize1 { get; set; }
        public int PoolSize2 { get; set; }
        public int NumPoolSize2 { get; set; }

        public int MinPoolSize
        {
            get { return NumPoolSize2 > 0 ? PoolSize2 : PoolSize1; }
        }

        public int MaxPoolSize
        {
            get { return PoolSize1; }
        }

        /// <summary>
        /// The split of numComps into numPools pools as even as can be.
        /// </summary>
        public static PoolSizeSet ForNumPools(int numComps, int numPools)
        {
            int small = numComps / numPools;
            int extra = numComps % numPools;
            if (extra == 0)
                return new PoolSizeSet { NumPools = numPools, PoolSize1 = small, NumPoolSize1 = numPools };
            return new PoolSizeSet
            {
                NumPools = numPools,
                PoolSize1 = small + 1,
                NumPoolSize1 = extra,
                PoolSize2 = small,
                NumPoolSize2 = numPools - extra
            };
        }

        /// <summary>
        /// Every split of numComps whose pools all hold kMinPoolSize..kMaxPoolSize, fewest pools
        /// first.
        /// </summary>
        public static List<PoolSizeSet> GetSizeSets(int numComps)
        {
            var sets = new List<PoolSizeSet>();
            for (int p = 1; p * kMinPoolSize <= numComps; p++)
            {
                PoolSizeSet s = ForNumPools(numComps, p);
                if (s.MaxPoolSize <= kMaxPoolSize)
                    sets.Add(s);
            }
            return sets;
        }
    }
}
