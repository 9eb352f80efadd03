namespace ValneTix.Model.Core
{
    /// <summary>
    /// The last round of a finished event, holding its final standings.
    /// </summary>
    public class ResultsRound : Round
    {
        public override RoundType RoundType
        {
            get { return RoundType.Results; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitResultsRound(this, args);
        }
    }
}
