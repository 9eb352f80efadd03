/*
 * One Visit method per kind of round: each gets the concrete round plus the args passed along, and
 * returns an object the visitor computes.
 */
namespace ValneTix.Model.Core
{
    /// <summary>
    /// Visits the kinds of round.
    /// </summary>
    public interface IRoundVisitor
    {
        object VisitRegRound(RegRound rr, params object[] args);
        object VisitPoolRound(PoolRound pr, params object[] args);
        object VisitEliminationRound(EliminationRound er, params object[] args);
        object VisitResultsRound(ResultsRound rr, params object[] args);
        object VisitDualMeetRound(DualMeetRound dmr, params object[] args);
    }
}
