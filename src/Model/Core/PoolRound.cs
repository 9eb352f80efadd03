namespace ValneTix.Model.Core
{
    /// <summary>
    /// A round of pools.
    /// </summary>
    public class PoolRound : Round
    {
        public override RoundType RoundType
        {
            get { return RoundType.Pool; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitPoolRound(this, args);
        }
    }
}
