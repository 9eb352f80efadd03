using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Tab page for a dual-meet round; its round control is a DualMeetRoundControl.
    /// </summary>
    internal class DualMeetRoundTabPage : RoundTabPage
    {
        public DualMeetRoundTabPage(long roundID, EventPresenter evPres, CommandMap parentMap, IMainView mainView)
            : base(roundID, new DualMeetRoundControl(roundID, evPres, parentMap, mainView))
        {
        }
    }
}
