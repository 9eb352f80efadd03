using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Tab page for one elimination round; its round control is an EliminationControl.
    /// </summary>
    class ElimRoundTabPage : RoundTabPage
    {
        public ElimRoundTabPage(long roundID, EventPresenter evPres, CommandMap parentMap, IMainView mainView)
            : base(roundID, new EliminationControl(roundID, evPres, parentMap, mainView))
        {
        }
    }
}
