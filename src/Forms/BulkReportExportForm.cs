/*
 * Asks for an output folder and a file format for a bulk report export, offering four extensions.
 * The last accepted folder and format are kept in static fields, so each new instance opens with
 * them already filled in. They change only when OK passes the folder check, and callers read
 * FileFormat and OutputPath after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValneTix.Common;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    class BulkReportExportForm : Form
    {
        /// <summary>
        /// Static fields outlive the form, and the attribute tags each one with a section and key
        /// name.
        /// </summary>
        [FTPreference("BulkReportExport", "OutputFolder")]
        private static string s_outFolder = "";

        [FTPreference("BulkReportExport", "OutputFormat")]
        private static string s_defaultExtension = "xls";

        private IContainer components;
        private Button butOk;
        private Button butCancel;
        private Button butBrowse;
        private TextBox txtOutPath;
        private Label label9;
        private Label label1;
        private ComboBox cbFormat;
        private FolderBrowserDialog folderBrowserDialog;

        public BulkReportExportForm()
        {
            InitializeComponent();

            FontFixer.FixFonts(this);

            cbFormat.Items.Add("xls");
            cbFormat.Items.Add("csv");
            cbFormat.Items.Add("txt");
            cbFormat.Items.Add("htm");

            // The entry is selected by matching the stored extension string, so only a value equal
            // to one of the four items above selects an entry.
            cbFormat.SelectedItem = s_defaultExtension;
            txtOutPath.Text = s_outFolder;
        }

        public string FileFormat
        {
            get { return cbFormat.SelectedItem as string; }
        }

        public string OutputPath
        {
            // Trimmed so that spaces around the typed path do not reach the existence check or the
            // caller.
            get { return txtOutPath.Text.Trim(); }
        }

        private void butBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() != DialogResult.Cancel)
            {
                txtOutPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Shows a description for each extension code, while the items themselves stay the bare
        /// codes that FileFormat returns. Any other item keeps its default text.
        /// </summary>
        private void cbFormat_Format(object sender, ListControlConvertEventArgs e)
        {
            string format = e.ListItem as string;

            if (format == "csv")
            {
                e.Value = "Comma Separated Value (*.csv)";
            }
            else if (format == "xls")
            {
                e.Value = "Excel Spreadsheet (*.xls)";
            }
            else if (format == "txt")
            {
                e.Value = "Text (*.txt)";
            }
            else if (format == "htm")
            {
                e.Value = "HTML (*.htm)";
            }
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            string outputPath = OutputPath;

            if (!System.IO.Directory.Exists(outputPath))
            {
                UIUtil.ShowWarning(Strings.BulkReportExportForm_InvalidFolder);
                return;
            }

            s_outFolder = outputPath;
            // Falls back to xls when nothing is selected, so the next instance still has a format
            // to select.
            s_defaultExtension = cbFormat.SelectedItem as string ?? "xls";

            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BulkReportExportForm));
            this.butOk = new Button();
            this.butCancel = new Button();
            this.butBrowse = new Button();
            this.txtOutPath = new TextBox();
            this.label9 = new Label();
            this.label1 = new Label();
            this.cbFormat = new ComboBox();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.SuspendLayout();

            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new EventHandler(this.butOk_Click);

            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.butBrowse, "butBrowse");
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.UseVisualStyleBackColor = true;
            this.butBrowse.Click += new EventHandler(this.butBrowse_Click);

            resources.ApplyResources(this.txtOutPath, "txtOutPath");
            this.txtOutPath.Name = "txtOutPath";

            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            resources.ApplyResources(this.cbFormat, "cbFormat");
            this.cbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Format += new ListControlConvertEventHandler(this.cbFormat_Format);

            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");

            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.cbFormat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butBrowse);
            this.Controls.Add(this.txtOutPath);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "BulkReportExportForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
