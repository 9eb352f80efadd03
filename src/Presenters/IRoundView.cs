using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What a round presenter asks of its round's view (a tab page's control).
    /// </summary>
    public interface IRoundView
    {
        /// <summary>
        /// Shows the round as it is now.
        /// </summary>
        void UpdateRound(IUnitOfWork uow, Round r);

        void ShowDatabaseException(FTDatabaseException ex);

        /// <summary>
        /// Tells that scores from the scoring device could not be read.
        /// </summary>
        void ShowVSMImportError(FTException fex);

        /// <summary>
        /// Tells that the round shown was aborted.
        /// </summary>
        void AnnounceRoundAborted();
    }
}
