using System;
using System.Windows.Forms;
using log4net;

namespace ValneTix.Common
{
    /// <summary>
    /// Last stop for exceptions nobody else handled: logs them and tells the user.
    /// </summary>
    public static class FTExceptionHandler
    {
        /// <summary>
        /// Logs the exception under logArea and shows it; canContinue tells the user whether the
        /// program goes on or ends.
        /// </summary>
        public static void HandleException(Exception ex, bool canContinue, string logArea)
        {
            if (ex == null)
                return;

            LogManager.GetLogger(logArea).Error("Unhandled exception", ex);

            FTException ftEx = ex as FTException;
            string msg = ftEx != null ? ftEx.ErrorCode.ToString() + ": " + ex.Message : ex.Message;
            if (!canContinue)
                msg += Environment.NewLine + Environment.NewLine + "ValneTix will now close.";

            MessageBox.Show(msg, "ValneTix", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
