using ValneTix.Common;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What the event and round views ask of the main window.
    /// </summary>
    public interface IMainView
    {
        /// <summary>
        /// Saves the tournament file after a round finishes, when the user's preference asks for it.
        /// </summary>
        void SaveAfterRoundFinished();

        void ShowDatabaseException(FTDatabaseException ex);
    }
}
