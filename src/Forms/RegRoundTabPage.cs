/*
 * Tab page for a registration round: builds a RegRoundControl and hands it to the base, which
 * docks it to fill the page.
 */
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
	/// <summary>
	/// Summary description for RegRoundTabPage.
	/// </summary>
	internal class RegRoundTabPage : RoundTabPage
	{
		public RegRoundTabPage (long roundID, EventPresenter evPres, CommandMap parentMap, IMainView mainView)
			: base (roundID, new RegRoundControl(evPres, mainView, parentMap))
		{
		}
	}

}
