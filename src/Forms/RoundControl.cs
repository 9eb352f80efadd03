using System;
using System.Windows.Forms;

using ValneTix.Presenters;
using ValneTix.Common;
using ValneTix.Model.Repository;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Pools and DE should inherit from this
    /// </summary>
    internal class RoundControl : UserControl, IRoundView
    {
        #region Construction
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        protected RoundControl() { }

        /// <summary>
        /// We need to be able to pass Commands up from the children
        /// object since children objects raise Click events to the
        /// parent object.
        /// </summary>
        protected RoundControl(CommandMap parentMap, IMainView mainView)
        {
            m_mainView = mainView;
            // Built from the parent's map rather than sharing that map.
            m_commandMap = new CommandMap(parentMap);
        }
        #endregion

        #region Member Variables
        protected IMainView m_mainView;
        protected CommandMap m_commandMap;
        /// <summary>
        /// Stays true until UpdateRound first runs.
        /// </summary>
        protected bool m_bFirstUpdate = true;  
        #endregion
        #region Virtual Callback
        /// <summary>
        /// This is the main callback for the children controls to pass
        /// controls up to the parents. Some parents add their own local
        /// callback but ultimately chain to this method.
        /// </summary>
        protected virtual void OnControlCommand(object sender, EventArgs e)
        {
            // Commands raised before the first UpdateRound call are dropped, not processed.
            if( !m_bFirstUpdate )
            {
                m_commandMap.ProcessControlEvent(sender);
            }
        }

        #endregion

        #region IRoundView Members

        /// <summary>
        /// Overrides must call this base method, or m_bFirstUpdate stays true and every command
        /// from child controls is ignored.
        /// </summary>
        public virtual void UpdateRound(ValneTix.Model.Repository.IUnitOfWork uow, ValneTix.Model.Core.Round r)
        {
            m_bFirstUpdate = false;
        }

        public void ShowDatabaseException(FTDatabaseException ex)
        {
            m_mainView.ShowDatabaseException(ex);
        }

        public void ShowVSMImportError(FTException fex)
        {
            String strErrDesc = ErrorCodeStrings.Get(fex.ErrorCode);
            //Errors are usually false alarms, so don't use a dialog box.
            UIUtil.ShowError(Strings.RoundControl_Unable_to_import_VSM_scores + "\n" + strErrDesc, "VSMImport");
        }

        public void AnnounceRoundAborted()
        {
            MessageBox.Show(Strings.RoundControl_RoundAborted, Strings.RoundControl_RoundAbortedTitle);
        }

        #endregion
    }
}
