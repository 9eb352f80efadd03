namespace ValneTix.Model.Core
{
    /// <summary>
    /// The round of a dual meet: the matches between two teams in each weapon.
    /// </summary>
    public class DualMeetRound : Round
    {
        public override RoundType RoundType
        {
            get { return RoundType.DualMeet; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitDualMeetRound(this, args);
        }
    }
}
