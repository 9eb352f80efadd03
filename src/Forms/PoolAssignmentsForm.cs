/*
 * Shows a read-only grid of pool assignments for a round, filled from one of two tabular reports
 * chosen by the constructor flag. When bRefs is true, the referee variant is used. The report
 * supplies the window title, and it creates the grid's columns and rows through the GridManager.
 * The same report header is reused for printing. Column widths switch to fill mode only once the
 * form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
  /// <summary>
  /// This dialog displays the assignment of fencers to pools and pool strips
  /// </summary>
  internal class PoolAssignmentsForm : Form
  {
    GridManager           m_gridMgr;        // Manages the populating of the grids
    TabularReport         m_report;         // Report that provides the data

    private IContainer components = null;
    private Button butOk;
    private Button butPrint;
    private DataGridView gridByName;

    public PoolAssignmentsForm(PoolRound round, bool bRefs)
    {
      InitializeComponent();
      FontFixer.FixFonts(this);

      if (bRefs)
      {
        // Both report types are held as TabularReport, so the rest of the form works the same
        // whichever one was chosen.
        m_report = new RefPoolAssignmentReport(round);
      }
      else
      {
        m_report = new PoolAssignmentReport(round);
      }
      this.Text = m_report.Header.Title;

      m_gridMgr = new GridManager();
      m_gridMgr.InitialzeGrid(this.gridByName, false, false, GridManager.GridFontSize.Small);
      m_report.CreateGridColumns(m_gridMgr);
      m_report.CreateGridRows(m_gridMgr);
    }

    /// <summary>
    /// Size the grid columns to fill the grid once the form is shown
    /// </summary>
    private void PoolAssignmentsForm_Shown(object sender, EventArgs e)
    {
      this.gridByName.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      // These lines need at least four columns from the report. The weights total 150, so the
      // first column gets half the width and each of the next three gets a sixth.
      this.gridByName.Columns[0].FillWeight = 75;
      this.gridByName.Columns[1].FillWeight = 25;
      this.gridByName.Columns[2].FillWeight = 25;
      this.gridByName.Columns[3].FillWeight = 25;
    }

    /// <summary>
    /// Print the report
    /// </summary>
    private void butPrint_Click(object sender, EventArgs e)
    {
      // Printing works from the grid manager's contents and the report's header, so it matches
      // what is shown.
      m_gridMgr.Print(m_report.Header, 2, DefaultPrintSettings.PoolStripAssignments);
    }

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PoolAssignmentsForm));
      this.butOk = new Button();
      this.butPrint = new Button();
      this.gridByName = new DataGridView();
      ((ISupportInitialize)(this.gridByName)).BeginInit();
      this.SuspendLayout();
      // 
      // butOk
      // 
      resources.ApplyResources(this.butOk, "butOk");
      this.butOk.DialogResult = DialogResult.OK;
      this.butOk.Name = "butOk";
      // 
      // butPrint
      // 
      resources.ApplyResources(this.butPrint, "butPrint");
      this.butPrint.Name = "butPrint";
      this.butPrint.Click += new EventHandler(this.butPrint_Click);
      // 
      // gridByName
      // 
      resources.ApplyResources(this.gridByName, "gridByName");
      this.gridByName.BackgroundColor = SystemColors.Control;
      this.gridByName.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridByName.Name = "gridByName";
      this.gridByName.ReadOnly = true;
      // 
      // PoolAssignmentsForm
      // 
      this.AcceptButton = this.butOk;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.butOk;
      this.ControlBox = false;
      this.Controls.Add(this.gridByName);
      this.Controls.Add(this.butPrint);
      this.Controls.Add(this.butOk);
      this.Name = "PoolAssignmentsForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Show;
      this.Shown += new EventHandler(this.PoolAssignmentsForm_Shown);
      ((ISupportInitialize)(this.gridByName)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
