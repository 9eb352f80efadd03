/*
 * Shows a read-only grid of individual pool results drawn from three separate lists, labelled A, B
 * and C, and lets the user print or export it. The lists are stored by the constructor and turned
 * into grid rows only when the form loads. Each row gets its letter in the "Pos" column, so the
 * three groups stay distinguishable once the grid is sorted. The grid is then sorted by name. The
 * window title, built from the event's weapon, doubles as the report heading for both printing and
 * export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
	public class ABCIndividualResultsForm : Form
	{
		private GridManager m_gridMgr = new GridManager();

		/// <summary>
		/// The three lists are kept by reference and enumerated only in the Load handler, so none
		/// of them may be null by the time the form is shown.
		/// </summary>
		private List<ABCFencerPoolResult> m_aResults;
		private List<ABCFencerPoolResult> m_bResults;
		private List<ABCFencerPoolResult> m_cResults;

		private IContainer components;
		private Button butOk;
		private DataGridView gridResults;
		private Button butSave;
		private Button butPrint;
		private Label label1;

		public ABCIndividualResultsForm(FencingEvent ev, List<ABCFencerPoolResult> aResults, List<ABCFencerPoolResult> bResults, List<ABCFencerPoolResult> cResults)
		{
			m_aResults = aResults;
			m_bResults = bResults;
			m_cResults = cResults;

			InitializeComponent();
			FontFixer.FixFonts(this);

			// Print and export both reuse this title as their report heading, so changing it
			// changes their output too.
			Text = "Individual Results - " + EventNameBuilder.BuildWeaponName(ev.Weapon);
		}

		private void ABCIndividualResultsForm_Load(object sender, EventArgs e)
		{
			// This call has to come first, because every later column, row and sort call goes
			// through m_gridMgr.
			m_gridMgr.InitialzeGrid(gridResults, false, false, GridManager.GridFontSize.Small);

			m_gridMgr.AddTextColumn(GridColumnID.PoolStatus, "Pos", "");
			m_gridMgr.AddTextColumn(GridColumnID.FullName, Strings.GridColumnHeader_Name, "");
			m_gridMgr.AddTextColumn(GridColumnID.ClubName, "School", "");
			m_gridMgr.AddIntColumn(GridColumnID.PoolVictories, false, "V", "");
			m_gridMgr.AddIntColumn(GridColumnID.PoolNumber, false, "M", "");
			m_gridMgr.AddFloatColumn(GridColumnID.PoolPercentage, false, "V / M", "");
			m_gridMgr.AddIntColumn(GridColumnID.PoolTS, false, "TS", "");
			m_gridMgr.AddIntColumn(GridColumnID.PoolTR, false, "TR", "");
			m_gridMgr.AddIntColumn(GridColumnID.PoolInd, false, "Ind", "");

			m_gridMgr.SetColumnRequired(GridColumnID.PoolStatus);
			m_gridMgr.SetColumnRequired(GridColumnID.FullName);
			m_gridMgr.SetColumnRequired(GridColumnID.ClubName);
			m_gridMgr.SetColumnRequired(GridColumnID.PoolVictories);
			m_gridMgr.SetColumnRequired(GridColumnID.PoolNumber);
			m_gridMgr.SetColumnRequired(GridColumnID.PoolPercentage);
			m_gridMgr.SetColumnRequired(GridColumnID.PoolTS);
			m_gridMgr.SetColumnRequired(GridColumnID.PoolTR);
			m_gridMgr.SetColumnRequired(GridColumnID.PoolInd);

			// Rows are collected and added in one AddRange call instead of being inserted into the
			// grid one at a time.
			var rows = new List<DataGridViewRow>();

			// Rows are built in the order A, B, C. The letter passed in becomes the row's Pos
			// cell; for example, a fencer from m_bResults shows "B".
			foreach (var res in m_aResults)
			{
				var row = m_gridMgr.CreateRow(res);
				PopulateRow(m_gridMgr, row, res, "A");
				rows.Add(row);
			}

			foreach (var res in m_bResults)
			{
				var row = m_gridMgr.CreateRow(res);
				PopulateRow(m_gridMgr, row, res, "B");
				rows.Add(row);
			}

			foreach (var res in m_cResults)
			{
				var row = m_gridMgr.CreateRow(res);
				PopulateRow(m_gridMgr, row, res, "C");
				rows.Add(row);
			}

			m_gridMgr.Grid.Rows.AddRange(rows.ToArray());

			// Sizing happens after the rows are in, so column widths fit the actual data.
			m_gridMgr.ResizeColumnsToContents();
			m_gridMgr.SetSortColumn(GridColumnID.FullName);
		}

		private void PopulateRow(GridManager gridMgr, DataGridViewRow row, ABCFencerPoolResult res, string pos)
		{
			gridMgr.SetCellValue(row, GridColumnID.PoolStatus, pos);
			gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.MakeLongName(res.Fencer));
			// A fencer with no Club1 gets an empty School cell rather than a null reference.
			gridMgr.SetCellValue(row, GridColumnID.ClubName, res.Fencer.Club1 == null ? "" : res.Fencer.Club1.Name);
			gridMgr.SetCellValue(row, GridColumnID.PoolVictories, res.Victories);
			gridMgr.SetCellValue(row, GridColumnID.PoolNumber, res.BoutsFenced);
			gridMgr.SetCellValue(row, GridColumnID.PoolPercentage, res.WinPercentage);
			gridMgr.SetCellValue(row, GridColumnID.PoolTS, res.TouchesScored);
			gridMgr.SetCellValue(row, GridColumnID.PoolTR, res.TouchesReceived);
			gridMgr.SetCellValue(row, GridColumnID.PoolInd, res.Indicator);
		}

		private void butPrint_Click(object sender, EventArgs e)
		{
			var header = new ReportHeader(Text, null);

			PrintUtil.PrintReportGrid(header, gridResults, 1, null);
		}

		private void butSave_Click(object sender, EventArgs e)
		{
			var header = new ReportHeader(Text, null);

			// The null arguments are cast so the compiler can choose between Save overloads.
			m_gridMgr.Save(header, (HtmlFinalResultsWriter)null, (FFFWriter)null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.butOk = new Button();
			this.gridResults = new DataGridView();
			this.butSave = new Button();
			this.butPrint = new Button();
			this.label1 = new Label();
			((ISupportInitialize)(this.gridResults)).BeginInit();
			this.SuspendLayout();
			//
			// butOk
			//
			this.butOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.butOk.DialogResult = DialogResult.OK;
			this.butOk.Location = new Point(554, 499);
			this.butOk.Name = "butOk";
			this.butOk.Size = new Size(75, 23);
			this.butOk.TabIndex = 3;
			this.butOk.Text = "OK";
			this.butOk.UseVisualStyleBackColor = true;
			//
			// gridResults
			//
			this.gridResults.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gridResults.BackgroundColor = SystemColors.Control;
			this.gridResults.Location = new Point(12, 25);
			this.gridResults.Name = "gridResults";
			this.gridResults.ReadOnly = true;
			this.gridResults.Size = new Size(617, 467);
			this.gridResults.TabIndex = 0;
			//
			// butSave
			//
			this.butSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.butSave.FlatStyle = FlatStyle.System;
			this.butSave.ImeMode = ImeMode.NoControl;
			this.butSave.Location = new Point(96, 498);
			this.butSave.Name = "butSave";
			this.butSave.Size = new Size(80, 24);
			this.butSave.TabIndex = 2;
			this.butSave.Text = Strings.Button_Export;
			this.butSave.Click += new EventHandler(this.butSave_Click);
			//
			// butPrint
			//
			this.butPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.butPrint.FlatStyle = FlatStyle.System;
			this.butPrint.ImeMode = ImeMode.NoControl;
			this.butPrint.Location = new Point(12, 498);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new Size(80, 24);
			this.butPrint.TabIndex = 1;
			this.butPrint.Text = Strings.Button_Print;
			this.butPrint.Click += new EventHandler(this.butPrint_Click);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(230, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Click any column header to sort by that column.";
			//
			// ABCIndividualResultsForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(641, 529);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butPrint);
			this.Controls.Add(this.gridResults);
			this.Controls.Add(this.butOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "ABCIndividualResultsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Individual Results";
			this.Load += new EventHandler(this.ABCIndividualResultsForm_Load);
			((ISupportInitialize)(this.gridResults)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			// Set after the layout is scaled: Mono leaves the title bar out of the size of a form
			// without a control box while it scales it, and the bottom buttons end up cut off.
			this.ControlBox = false;
		}
    }
}
