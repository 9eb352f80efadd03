using System;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Asks for the database server and the login to it; OK only once the connection answers.
    /// </summary>
    public partial class LoginForm : Form
    {
        private readonly TestConnectionFunc m_testConnection;

        /// <summary>
        /// checkInOnly marks a check-in station, which logs in only to register competitors.
        /// </summary>
        public LoginForm(bool checkInOnly, TestConnectionFunc testConnection)
        {
            m_testConnection = testConnection;
            InitializeComponent();
            FontFixer.FixFonts(this);
            Text = checkInOnly ? Strings.LoginForm_Login + " (check-in station)" : Strings.LoginForm_Login;
        }

        public string ServerName
        {
            get { return txtServer.Text.Trim(); }
        }

        public string UserName
        {
            get { return txtUser.Text.Trim(); }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // The test raises FTDatabaseException with DbLogonFailure for a wrong login and
            // DbServerConnection when the server does not answer; the form stays open.
            FTErrorCode error = FTErrorCode.DbServerConnection;
            bool connected = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                connected = m_testConnection(ServerName, UserName, Password);
            }
            catch (FTDatabaseException ex)
            {
                error = ex.ErrorCode;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (!connected)
            {
                UIUtil.ShowError(error, "Login");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
