namespace ValneTix.Model.Core
{
    /// <summary>
    /// The registration round of an event, round 0: the entries, check-in and initial seeding, made with the event.
    /// </summary>
    public class RegRound : Round
    {
        public override RoundType RoundType
        {
            get { return RoundType.Regular; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitRegRound(this, args);
        }
    }
}
