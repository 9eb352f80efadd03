/*
 * Shows a TabularReport in a read-only grid and lets the user print or save it. The constructor
 * builds the grid through a GridManager and then has the report add its columns and then its rows.
 * The second constructor also stores print settings that the Print button passes on. The window
 * title comes from the report once the form is shown.
 */
using System;
using System.Windows.Forms;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    using ValneTix.UI.Properties;

    class ReportForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        protected Button butPrint;
        protected Button butSave;
        protected Button butOk;
        protected DataGridView gridReport;
        private GridManager m_gridMgr = new GridManager();
        private TabularReport m_report;
        /// <summary>
        /// Stays null when the one-argument constructor is used, and is then passed to Print as
        /// null.
        /// </summary>
        private ReportPrintSettings m_rps;

        public ReportForm(TabularReport report)
        {
            m_report = report;

            // Must run before the grid setup below, because gridReport is only created inside
            // InitializeComponent.
            InitializeComponent();
            FontFixer.FixFonts(this);

            m_gridMgr.InitialzeGrid(gridReport, true, report.ShowRowNumbers, ValneTix.UI.Controls.GridManager.GridFontSize.Small);
            // Columns are created before rows so that each row has cells to fill.
            report.CreateGridColumns(m_gridMgr);
            report.CreateGridRows(m_gridMgr);
        }

        /// <summary>
        /// Chains to the first constructor, so the grid is fully built before the print settings
        /// are stored.
        /// </summary>
        public ReportForm(TabularReport report, ReportPrintSettings rps) :
            this(report)
        {
            m_rps = rps;
        }
        private void ReportForm_Shown(object sender, EventArgs e)
        {
            if (!DesignMode && m_report != null)
                this.Text = m_report.Title;
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            m_gridMgr.Print(m_report.Header, m_report.NumPrintMajorColumns, m_rps);
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // Unlike printing, saving does not use m_rps.
            m_gridMgr.Save(m_report.Header, null, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.butPrint = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.gridReport = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).BeginInit();
            this.SuspendLayout();
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butSave
            // 
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Name = "butOk";
            // 
            // gridReport
            // 
            resources.ApplyResources(this.gridReport, "gridReport");
            this.gridReport.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridReport.Name = "gridReport";
            this.gridReport.ReadOnly = true;
            // 
            // ReportForm
            // 
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butOk;
            this.ControlBox = false;
            this.Controls.Add(this.gridReport);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butPrint);
            this.Name = "ReportForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Shown += new System.EventHandler(this.ReportForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
