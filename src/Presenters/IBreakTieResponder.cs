using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Asks the operator who goes first of two competitors tied on a score.
    /// </summary>
    public interface IBreakTieResponder
    {
        /// <summary>
        /// True when c1 goes first; bCancel is set (and false returned) when the operator cancels.
        /// </summary>
        bool OnTieScore(Competitor c1, Competitor c2, int score, out bool bCancel);
    }
}
