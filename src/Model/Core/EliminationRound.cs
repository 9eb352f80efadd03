namespace ValneTix.Model.Core
{
    /// <summary>
    /// A direct elimination round: a plain DE table, a repechage or an all-places-fenced table.
    /// </summary>
    public class EliminationRound : Round
    {
        public EliminationType ElimType { get; set; } = EliminationType.DE;

        public override RoundType RoundType
        {
            get { return RoundType.Elimination; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitEliminationRound(this, args);
        }
    }
}
