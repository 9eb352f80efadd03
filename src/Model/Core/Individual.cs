namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer entered in an individual event.
    /// </summary>
    public class Individual : Competitor
    {
        public Person Fencer { get; set; }

        public override object AcceptVisitor(ICompetitorVisitor visitor, params object[] args)
        {
            return visitor.VisitIndividual(this, args);
        }
    }
}
