/*
 * A tab page for one round whose body is an EventResultsControl; it hands that control and the
 * round ID to the RoundTabPage base.
 */
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.Common;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    internal class ResultsRoundTabPage: RoundTabPage
    {
        public ResultsRoundTabPage(long roundID, EventPresenter evPres, 
            CommandMap parentMap, IMainView mainView)
            : base( roundID, new EventResultsControl(roundID, evPres, parentMap, mainView) ) 
        {
        }
    }
}
