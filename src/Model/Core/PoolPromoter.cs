using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Who goes on from a finished pool round: the best NumToPromote results (and those tied
    /// with the last of them); the other valid results are eliminated, and the competitors out
    /// of their pools are listed last.
    /// </summary>
    public class PoolPromoter
    {
        private readonly IList<PoolResult> m_results;

        public PoolPromoter(PoolRound pr)
        {
            PoolRound = pr;
            m_results = pr.GetPoolResults();
        }

        public PoolRound PoolRound { get; private set; }

        public int NumByes
        {
            get { return PoolRound.NumByes; }
        }

        /// <summary>
        /// The competitors who may be promoted (those with a valid result).
        /// </summary>
        public int NumCompetitors
        {
            get { return m_results.Count(r => r.Valid); }
        }

        public IEnumerable<TempPoolResult> Promoted
        {
            get { return m_results.Where(r => r.Valid).Take(PoolRound.NumPromoted); }
        }

        public IEnumerable<TempPoolResult> Eliminated
        {
            get { return m_results.Where(r => r.Valid).Skip(PoolRound.NumPromoted); }
        }

        public IEnumerable<TempPoolResult> WDXCompetitors
        {
            get { return m_results.Where(r => !r.Valid); }
        }

        public void PromoteNumber(int num)
        {
            PoolRound.NumToPromote = Math.Max(0, num);
            PoolRound.PromotePercent = 0;
        }

        /// <summary>
        /// How many of numComps to promote: the percent rounded up when not 0, else the count;
        /// never more than the field.
        /// </summary>
        public static int CountToPromote(int numComps, int percent, int count)
        {
            int n = percent > 0 ? (int)Math.Ceiling(numComps * percent / 100.0) : count;
            return Math.Min(n, numComps);
        }
    }
}
