namespace ValneTix.Model.Core
{
    /// <summary>
    /// Visits the kinds of competitor.
    /// </summary>
    public interface ICompetitorVisitor
    {
        object VisitIndividual(Individual ind, params object[] args);
        object VisitTeam(Team t, params object[] args);
    }
}
