using System;
using System.IO;
using System.Windows.Forms;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Imports a point list's ranks in one weapon from a CSV file, in two pages: the file and the
    /// order of its columns, then what was imported and the rows skipped. Run returns true when
    /// the user finished with ranks imported into the caller's unit of work (the caller saves);
    /// Back and Cancel take the import back.
    /// </summary>
    internal partial class ImportPointRanksWizard : FTForm
    {
        public ImportPointRanksWizard(IUnitOfWork uow, Authority auth, PointList pl, Weapon weapon, GenderMix gender)
        {
            m_pres = new ImportPointRanksPresenter(uow, auth, pl, weapon, gender);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            Text = Strings.ImportPointRanksWizard_Title;
            lblTitle.Text = Strings.ImportPointRanksWizard_Title;
            lblSubtitle.Text = string.Format(Strings.ViewPointRanksForm_PointRanks, pl.Name,
                EventNameBuilder.BuildGenderName(gender) + " " + EventNameBuilder.BuildWeaponName(weapon));
            lblResults.Text = Strings.CsvImport_WarningsAndErrors;
            m_nextText = butNext.Text;
            FillColumns(0);
            ShowPage(false);
        }

        /// <summary>
        /// Shows the wizard; true when ranks were imported and kept.
        /// </summary>
        public bool Run()
        {
            return ShowDialog() == DialogResult.OK;
        }

        private void butBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = Strings.CsvImport_ImportCsv;
                dlg.Filter = Strings.MainWindow_SpreadsheetFiles;
                if (File.Exists(txtFile.Text))
                    dlg.FileName = txtFile.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        private void butUp_Click(object sender, EventArgs e)
        {
            MoveColumn(-1);
        }

        private void butDown_Click(object sender, EventArgs e)
        {
            MoveColumn(1);
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            if (m_onResults)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            string path = txtFile.Text.Trim();
            if (!File.Exists(path))
            {
                UIUtil.ShowError(Strings.CsvImport_FileNotFound, "ImportPointRanks");
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                m_pres.Import(path, chkReplace.Checked);
            }
            catch (FTValidationException ex)
            {
                UIUtil.ShowValidationError(ex);
                return;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                UIUtil.ShowError(Strings.CsvImport_UnableToLoad + Environment.NewLine + ex.Message, "ImportPointRanks");
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            lbMessages.Items.Clear();
            foreach (string msg in m_pres.Messages)
                lbMessages.Items.Add(msg);
            if (m_pres.Messages.Count == 1)
                lbMessages.Items.Insert(0, Strings.CsvImport_NoErrors);
            ShowPage(true);
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            m_pres.UndoImport();
            ShowPage(false);
        }

        private void ImportPointRanksWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                m_pres.UndoImport();
        }

        #region Helpers

        void ShowPage(bool results)
        {
            m_onResults = results;
            pnlFile.Visible = !results;
            pnlResults.Visible = results;
            butBack.Enabled = results;
            butNext.Text = results ? Strings.MatchSimilarPeopleForm_Finish : m_nextText;
        }

        void FillColumns(int selected)
        {
            lbColumns.Items.Clear();
            for (int i = 0; i < m_pres.Columns.Count; i++)
                lbColumns.Items.Add((i + 1) + ". " + StringRepository.GetString(m_pres.Columns[i]));
            lbColumns.SelectedIndex = selected;
        }

        void MoveColumn(int delta)
        {
            int i = lbColumns.SelectedIndex;
            int j = i + delta;
            if (i < 0 || j < 0 || j >= m_pres.Columns.Count)
                return;
            StringCode code = m_pres.Columns[i];
            m_pres.Columns[i] = m_pres.Columns[j];
            m_pres.Columns[j] = code;
            FillColumns(j);
        }

        #endregion

        #region Fields

        ImportPointRanksPresenter m_pres;
        bool m_onResults;
        string m_nextText;

        #endregion
    }
}
