/*
 * Starts the installer on a background thread once the dialog is shown, and marshals progress and
 * the final close back to the UI thread with BeginInvoke. Any failure is left in ThreadException
 * for the caller to check after the dialog returns.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ValneTix.Service;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Installs the updates on a worker thread while showing their progress; closes when done.
    /// </summary>
    public partial class AppUpdateProgressDialog : Form
    {
        private readonly AppUpdater m_updater;
        private Exception m_threadException;

        public AppUpdateProgressDialog(AppUpdater updater)
        {
            m_updater = updater;
            InitializeComponent();
            FontFixer.FixFonts(this);
            lblStatus.Text = Strings.AppUpdateProgressDialog_InstallingUpdate;
        }

        /// <summary>
        /// The exception that stopped the update, or null when it went through.
        /// </summary>
        public Exception ThreadException
        {
            get { return m_threadException; }
        }

        private void AppUpdateProgressDialog_Shown(object sender, EventArgs e)
        {
            Thread worker = new Thread(RunUpdate);
            // A background thread does not keep the process alive if the application exits first.
            worker.IsBackground = true;
            worker.Start();
        }

        private void RunUpdate()
        {
            try
            {
                m_updater.InstallUpdates(ReportProgress);
            }
            catch (Exception ex)
            {
                m_threadException = ex;
            }
            BeginInvoke((MethodInvoker)Close);
        }

        private void ReportProgress(int done, int total)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                // Maximum is set before Value, so a report such as done 7 of total 9 never sets a
                // Value above the old Maximum.
                progressBar.Maximum = total;
                progressBar.Value = done;
            });
        }
    }
}
