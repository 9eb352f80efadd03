using System;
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
    /// Imports an event's registrations from a CSV file: the user picks the file, reads it and
    /// sees what would be entered with the file's errors and warnings, then imports
    /// (ImportEventRegPresenter does the work, on the caller's unit of work). The referee and
    /// point rank imports run in the same wizard with their own presenters.
    /// </summary>
    public partial class ImportEventRegWizard : FTForm
    {
        private readonly ICsvImportPresenter m_pres;
        private readonly string m_resultFormat;
        private int m_numImported;

        public ImportEventRegWizard(IUnitOfWork uow, FencingEvent ev)
            : this(new ImportEventRegPresenter(uow, ev), Strings.ImportEventRegWizard_Title, Strings.ImportEventRegWizard_NumToImport)
        {
            lblEvent.Text = EventNameBuilder.Build(ev);
        }

        /// <summary>
        /// The wizard on an import presenter, with its title and the text of the number of rows
        /// to import.
        /// </summary>
        protected ImportEventRegWizard(UowPresenter pres, string title, string resultFormat)
        {
            m_pres = (ICsvImportPresenter)pres;
            m_resultFormat = resultFormat;
            SetPresenter(pres);
            InitializeComponent();
            FontFixer.FixFonts(this);
            Text = title;
            txtColumns.Text = string.Join(", ", m_pres.ColumnNames);
            lblResult.Text = "";
            butImport.Enabled = false;
        }

        /// <summary>
        /// Shows the wizard; true when rows were imported.
        /// </summary>
        public bool Run()
        {
            return ShowDialog() == DialogResult.OK && m_numImported > 0;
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
                UIUtil.ShowError(Strings.CsvImport_UnableToLoad + Environment.NewLine + ex.Message, "ImportEventReg");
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
            int count = m_pres.NumPending;
            lblResult.Text = string.Format(m_resultFormat, count);
            butImport.Enabled = count > 0;
        }

        private void butImport_Click(object sender, EventArgs e)
        {
            try
            {
                m_numImported = m_pres.Import();
            }
            catch (FTDatabaseException ex)
            {
                UIUtil.ShowError(ex, "ImportEventReg");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
