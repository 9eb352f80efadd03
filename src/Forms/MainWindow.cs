using System;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Db;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The program's main window: the menu bar and the open tournament with a tab per event.
    /// </summary>
    public partial class MainWindow : FTForm, IMainView
    {
        private readonly MainWindowPresenter m_pres;
        private readonly string m_startFile;
        private readonly bool m_newFile;

        /// <summary>
        /// filename is a tournament file to load at start (or empty); newFile tells that the
        /// database file was just made.
        /// </summary>
        public MainWindow(string filename, bool newFile)
        {
            m_startFile = filename;
            m_newFile = newFile;
            InitializeComponent();
            FontFixer.FixFonts(this);
            m_pres = new MainWindowPresenter(this);
            SetPresenter(m_pres);
            lblDatabase.Text = Database.Current != null ? Database.Current.FileName : "";
        }

        public void SaveAfterRoundFinished()
        {
        }

        public void ShowDatabaseException(FTDatabaseException ex)
        {
            UIUtil.ShowError(ex, "Database");
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
