/*
 * Shows the lines of a change report and collects a reason for them before the caller continues.
 * In editable mode OK stays disabled until the reason holds non-blank text, and the reason is
 * copied into the report on OK or print. In read-only mode the stored reason is shown, Cancel is
 * hidden and OK moves into Cancel's place.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    internal class FIEChangeReportForm : Form
    {
        private FIEChangeReport m_report;

        private IContainer components;
        private Label lblTitle;
        private TextBox txtChanges;
        private Label label2;
        private TextBox txtReason;
        private Label label3;
        private Button butCancel;
        private Button butPrint;
        private Button butOk;

        public FIEChangeReportForm(FIEChangeReport report)
        {
            m_report = report;

            InitializeComponent();

            FontFixer.FixFonts(this);
        }

        private void FIEChangeReportForm_Load(object sender, EventArgs e)
        {
            txtChanges.Lines = m_report.Changes;

            // OK is disabled first. The read-only branch re-enables it only after filling the
            // reason, because assigning Lines fires TextChanged, which would otherwise leave OK
            // disabled when the stored reason is blank.
            butOk.Enabled = false;
            txtChanges.Select(0, 0);

            if (m_report.ReadOnly)
            {
                lblTitle.Text = Properties.Strings.FIEChangeReportForm_ChangesMade;

                txtReason.Lines = m_report.Reason;
                txtReason.ReadOnly = true;

                butCancel.Visible = false;
                butOk.Location = butCancel.Location;
                butOk.Enabled = true;
            }
            else
            {
                txtReason.Select();
            }
        }

        private void txtReason_TextChanged(object sender, EventArgs e)
        {
            string s = txtReason.Text.Trim();
            butOk.Enabled = s.Length > 0;
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            // The reason is copied before printing so the printout carries the text as currently
            // typed, even if the dialog is cancelled afterwards.
            m_report.Reason = txtReason.Lines;
            PrintUtil.PrintDocument(new FIEChangeReportPrintDocument(m_report));
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            if (!m_report.ReadOnly)
            {
                m_report.Reason = txtReason.Lines;
            }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIEChangeReportForm));
            this.lblTitle = new Label();
            this.txtChanges = new TextBox();
            this.label2 = new Label();
            this.txtReason = new TextBox();
            this.label3 = new Label();
            this.butCancel = new Button();
            this.butPrint = new Button();
            this.butOk = new Button();
            this.SuspendLayout();

            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";

            resources.ApplyResources(this.txtChanges, "txtChanges");
            this.txtChanges.Name = "txtChanges";
            this.txtChanges.ReadOnly = true;

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            this.txtReason.AcceptsReturn = true;
            resources.ApplyResources(this.txtReason, "txtReason");
            this.txtReason.Name = "txtReason";
            this.txtReason.TextChanged += new EventHandler(this.txtReason_TextChanged);

            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new EventHandler(this.butPrint_Click);

            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new EventHandler(this.butOk_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtChanges);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FIEChangeReportForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FIEChangeReportForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
