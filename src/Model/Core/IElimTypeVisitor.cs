/*
 * One Visit method per kind of elimination: each receives the concrete elimination and the args
 * passed along, and returns whatever object the visitor computes.
 */
namespace ValneTix.Model.Core
{
    /// <summary>
    /// Visits the kinds of elimination (IEliminationBehavior.AcceptVisitor).
    /// </summary>
    public interface IElimTypeVisitor
    {
        object VisitSingleElim(SingleElimination elim, params object[] args);
        object VisitRep16(Repechage16 elim, params object[] args);
        object VisitRep32(Repechage32 elim, params object[] args);
        object VisitAPF8(AllPlacesFenced8 elim, params object[] args);
        object VisitAPF16(AllPlacesFenced16 elim, params object[] args);
    }
}
