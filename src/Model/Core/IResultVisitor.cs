namespace ValneTix.Model.Core
{
    /// <summary>
    /// Visits the kinds of final result.
    /// </summary>
    public interface IResultVisitor
    {
        void VisitIndividualResult(IndividualResult res);
        void VisitTeamResult(TeamResult res);
    }
}
