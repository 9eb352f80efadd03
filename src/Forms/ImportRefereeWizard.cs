using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Imports a tournament's referees from a CSV file, as the registration import reads its
    /// file: the user picks the file, reads it and sees who would be added with the file's errors
    /// and warnings, then imports (ImportRefereePresenter does the work, on the caller's unit of
    /// work).
    /// </summary>
    internal partial class ImportRefereeWizard : FTForm
    {
        private readonly ImportRefereePresenter m_pres;

        public ImportRefereeWizard(IUnitOfWork uow, Authority auth)
        {
            m_pres = new ImportRefereePresenter(uow, auth);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);
            txtColumns.Text = string.Join(", ", m_pres.ColumnNames);
            lblResult.Text = "";
            butImport.Enabled = false;
        }

        /// <summary>
        /// Shows the wizard for the tournament; the referees imported (none when cancelled).
        /// </summary>
        public IEnumerable<Referee> Run(Tournament t)
        {
            m_pres.Tournament = t;
            lblTournament.Text = t.Name;
            ShowDialog();
            return m_pres.Imported;
        }

        private void butBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = openFileDialog.FileName;
                ReadFile();
            }
        }

        private void butRead_Click(object sender, EventArgs e)
        {
            ReadFile();
        }

        private void ReadFile()
        {
            lbMessages.Items.Clear();
            butImport.Enabled = false;
            lblResult.Text = "";
            string path = txtFile.Text.Trim();
            if (!File.Exists(path))
            {
                UIUtil.ShowWarning(Strings.CsvImport_FileNotFound);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                m_pres.ReadFile(path);
            }
            catch (FTValidationException ex)
            {
                UIUtil.ShowValidationError(ex);
                return;
            }
            catch (IOException ex)
            {
                UIUtil.ShowError(Strings.CsvImport_UnableToLoad + Environment.NewLine + ex.Message, "ImportReferee");
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (m_pres.Messages.Count == 0)
                lbMessages.Items.Add(Strings.CsvImport_NoErrors);
            foreach (string msg in m_pres.Messages)
                lbMessages.Items.Add(msg);
            int count = m_pres.PendingPeople.Count();
            lblResult.Text = string.Format(Strings.TournRefereeListForm_NumRefs, count);
            butImport.Enabled = count > 0;
        }

        private void butImport_Click(object sender, EventArgs e)
        {
            try
            {
                m_pres.Import();
            }
            catch (FTDatabaseException ex)
            {
                UIUtil.ShowError(ex, "ImportReferee");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
