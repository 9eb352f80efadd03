using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The last round of a finished event, holding its final standings in place order.
    /// </summary>
    public class ResultsRound : Round
    {
        private readonly List<FinalResult> m_results = new List<FinalResult>();

        public override RoundType RoundType
        {
            get { return RoundType.Results; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitResultsRound(this, args);
        }

        /// <summary>
        /// The final places, best first.
        /// </summary>
        public List<FinalResult> Results
        {
            get { return m_results; }
        }

        public override List<Competitor> SeededCompetitors
        {
            get { return m_results.Select(r => r.Competitor).ToList(); }
        }

        public override Seed GetSeed(Competitor c)
        {
            FinalResult fr = m_results.FirstOrDefault(r => r.Competitor == c);
            return new Seed(fr == null ? 0 : fr.FinalPlace);
        }

        /// <summary>
        /// Nobody goes on from the results.
        /// </summary>
        public override List<Competitor> GetAdvancing()
        {
            return new List<Competitor>();
        }
    }
}
