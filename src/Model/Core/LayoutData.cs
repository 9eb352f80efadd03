using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A pool round's layout as setup shows it: the pools being laid out, the allowed pool
    /// sizes, the separation options and the layout log.
    /// </summary>
    public class LayoutData
    {
        private readonly PoolRound m_round;

        public LayoutData(PoolRound pr)
        {
            m_round = pr;
        }

        public IPool[] TempPools
        {
            get { return m_round.Pools.Cast<IPool>().ToArray(); }
        }

        public int MinPoolSize
        {
            get { return m_round.MinPoolSize; }
        }

        public int MaxPoolSize
        {
            get { return m_round.MaxPoolSize; }
        }

        public bool UseClub2
        {
            get { return m_round.Options.MinimizeIncludeClub2; }
        }

        public string LayoutLog
        {
            get { return m_round.LayoutLog; }
        }

        /// <summary>
        /// Every competitor laid out, pool by pool.
        /// </summary>
        public IEnumerable<Competitor> AllPoolCompetitors
        {
            get { return m_round.Pools.SelectMany(p => p.AllCompetitors); }
        }
    }
}
