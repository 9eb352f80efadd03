/*
 * Shows three ranked result lists, labelled A, B and C, each in its own grid, and lets the user
 * pick how many entries from the top of each list to promote and reorder entries with up and down
 * buttons. Every spinner change or move calls RefreshGrid for that list only: it rebuilds all
 * rows, shades the rows below the cut, and shows a tie warning when the cut falls between equal
 * seeds. The form keeps the caller's list objects, and the move buttons call Swap on them.
 * PromotedResults reads the current order and counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;

namespace ValneTix.UI.Forms
{
	public class PromoteABCFencersForm : Form
	{
		/// <summary>
		/// List order is both the display order and the promotion order: the first N entries of
		/// each list, N taken from its spinner, are the promoted ones.
		/// </summary>
		List<ABCFencerPoolResult> m_aResults;
		List<ABCFencerPoolResult> m_bResults;
		List<ABCFencerPoolResult> m_cResults;

		IContainer components;
		Button butOk;
		Button butCancel;
		DataGridView gridAResults;
		Label label1;
		Label label2;
		Label label3;
		NumericUpDown udNumA;
		NumericUpDown udNumB;
		Label label4;
		Label label5;
		DataGridView gridBResults;
		NumericUpDown udNumC;
		Label label6;
		Label label7;
		DataGridView gridCResults;
		PictureBox bmpWarnA;
		Label lblBarrageA;
		Label lblBarrageB;
		PictureBox bmpWarnB;
		Label lblBarrageC;
		PictureBox bmpWarnC;
		Button butDownA;
		Button butUpA;
		Button butDownB;
		Button butUpB;
		Button butDownC;
		Button butUpC;

		/// <summary>
		/// One manager per grid; each must be initialized in Load before any RefreshGrid uses it.
		/// </summary>
		GridManager m_gridMgrA = new GridManager();
		GridManager m_gridMgrB = new GridManager();
		GridManager m_gridMgrC = new GridManager();

		/// <summary>
		/// Maximum is set after InitializeComponent, since the spinners don't exist before it, and
		/// equals the list size so a count can never exceed its list; an empty list gives a maximum
		/// of 0.
		/// </summary>
		public PromoteABCFencersForm(List<ABCFencerPoolResult> aResults, List<ABCFencerPoolResult> bResults, List<ABCFencerPoolResult> cResults)
		{
			m_aResults = aResults;
			m_bResults = bResults;
			m_cResults = cResults;

			InitializeComponent();
			FontFixer.FixFonts(this);

			udNumA.Maximum = aResults.Count;
			udNumB.Maximum = bResults.Count;
			udNumC.Maximum = cResults.Count;
		}

		/// <summary>
		/// The grids are set up before the values are assigned because assigning a new Value fires
		/// ValueChanged, which fills the grid. Defaults of 5, 3 and 1 are clamped to the list size,
		/// so a B list of 2 gets 2; an empty list leaves Value at 0, no event fires and that grid
		/// stays empty.
		/// </summary>
		void PromoteABCFencersForm_Load(object sender, EventArgs e)
		{
			InitializeGrid(m_gridMgrA, gridAResults);
			InitializeGrid(m_gridMgrB, gridBResults);
			InitializeGrid(m_gridMgrC, gridCResults);

			udNumA.Value = Math.Min(5, m_aResults.Count);
			udNumB.Value = Math.Min(3, m_bResults.Count);
			udNumC.Value = Math.Min(1, m_cResults.Count);
		}

		/// <summary>
		/// The grid is made unsortable so row indexes keep matching list indexes, which MoveUp and
		/// MoveDown rely on when they swap list entries by the selected row's Index.
		/// </summary>
		void InitializeGrid(GridManager gridMgr, DataGridView grid)
		{
			gridMgr.InitialzeGrid(grid, false, false, GridManager.GridFontSize.Small);
			gridMgr.AddTextColumn(GridColumnID.Seed, Properties.Strings.GridColumnHeader_Seed, "");
			gridMgr.AddTextColumn(GridColumnID.FullName, Properties.Strings.GridColumnHeader_Name, "");
			gridMgr.AddTextColumn(GridColumnID.ClubName, "School", "");
			gridMgr.AddTextColumn(GridColumnID.PoolVictories, "V", "");
			gridMgr.AddTextColumn(GridColumnID.PoolPercentage, "V / M", "");
			gridMgr.AddTextColumn(GridColumnID.PoolTS, "TS", "");
			gridMgr.AddTextColumn(GridColumnID.PoolTR, "TR", "");
			gridMgr.AddTextColumn(GridColumnID.PoolInd, "Ind", "");
			gridMgr.AddTextColumn(GridColumnID.PoolStatus, Properties.Strings.GridColumnHeader_Status, "");

			gridMgr.SetColumnAlignment(GridColumnID.PoolPercentage, DataGridViewContentAlignment.MiddleRight);
			gridMgr.SetColumnAlignment(GridColumnID.PoolTS, DataGridViewContentAlignment.MiddleRight);
			gridMgr.SetColumnAlignment(GridColumnID.PoolTR, DataGridViewContentAlignment.MiddleRight);
			gridMgr.SetColumnAlignment(GridColumnID.PoolInd, DataGridViewContentAlignment.MiddleRight);
			gridMgr.SetColumnAlignment(GridColumnID.PoolStatus, DataGridViewContentAlignment.MiddleRight);

			gridMgr.SetColumnRequired(GridColumnID.Seed);
			gridMgr.SetColumnRequired(GridColumnID.FullName);
			gridMgr.SetColumnRequired(GridColumnID.ClubName);
			gridMgr.SetColumnRequired(GridColumnID.PoolVictories);
			gridMgr.SetColumnRequired(GridColumnID.PoolPercentage);
			gridMgr.SetColumnRequired(GridColumnID.PoolTS);
			gridMgr.SetColumnRequired(GridColumnID.PoolTR);
			gridMgr.SetColumnRequired(GridColumnID.PoolInd);
			gridMgr.SetColumnRequired(GridColumnID.PoolStatus);
			gridMgr.SetGridUnsortable();
		}

		/// <summary>
		/// Rows are built into a separate list first, then the grid is cleared and filled with one
		/// AddRange call.
		/// </summary>
		void RefreshGrid(GridManager gridMgr, List<ABCFencerPoolResult> results, int numPromoted, PictureBox warnIcon, Label barrageLabel)
		{
			var rowsToAdd = new List<DataGridViewRow>();

			foreach (var res in results.Take(numPromoted))
			{
				var row = gridMgr.CreateRow(res);
				UpdateRow(gridMgr, row, res);
				gridMgr.SetCellValue(row, GridColumnID.PoolStatus, ValneTix.UI.Properties.Strings.PoolRoundResultsForm_Advance);
				rowsToAdd.Add(row);
			}

			foreach (var res in results.Skip(numPromoted))
			{
				var row = gridMgr.CreateRow(res);
				UpdateRow(gridMgr, row, res);
				gridMgr.SetCellValue(row, GridColumnID.PoolStatus, Properties.Strings.PoolRoundResultsForm_Eliminated);
				rowsToAdd.Add(row);
				SetRowColor(gridMgr, row, Color.LightCoral);
			}

			// ElementAtOrDefault returns null for an index of -1 or past the end, so a count of 0
			// or of the whole list never shows the warning. With seeds 1, 2, 3, 3, 5 and a count
			// of 3, the last promoted and first eliminated both have seed 3, so the warning and
			// label appear.
			var lastPromoted = results.ElementAtOrDefault(numPromoted - 1);
			var firstElim = results.ElementAtOrDefault(numPromoted);
			warnIcon.Visible = lastPromoted != null && firstElim != null && lastPromoted.SeedOut.Value == firstElim.SeedOut.Value;
			barrageLabel.Visible = lastPromoted != null && firstElim != null && lastPromoted.SeedOut.Value == firstElim.SeedOut.Value;

			gridMgr.Grid.Rows.Clear();
			gridMgr.Grid.Rows.AddRange(rowsToAdd.ToArray());
			gridMgr.ResizeColumnsToContents();
		}

		/// <summary>
		/// Indicator format "+#;-#;0" turns 7 into "+7", -3 into "-3" and 0 into "0"; WinPercentage
		/// 0.6667 shows as "0.67". A fencer with no Club1 gets a blank school cell.
		/// </summary>
		void UpdateRow(GridManager gridMgr, DataGridViewRow row, ABCFencerPoolResult res)
		{
			var seed = new Seed(res.SeedOut.Value, res.SeedOut.Tie);
			gridMgr.SetCellValue(row, GridColumnID.Seed, seed.ToString());

			gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.MakeLongName(res.Fencer));
			gridMgr.SetCellValue(row, GridColumnID.ClubName, res.Fencer.Club1 == null ? "" : res.Fencer.Club1.Name);
			gridMgr.SetCellValue(row, GridColumnID.PoolVictories, res.Victories.ToString());
			gridMgr.SetCellValue(row, GridColumnID.PoolPercentage, res.WinPercentage.ToString("0.00"));
			gridMgr.SetCellValue(row, GridColumnID.PoolTS, res.TouchesScored.ToString());
			gridMgr.SetCellValue(row, GridColumnID.PoolTR, res.TouchesReceived.ToString());
			gridMgr.SetCellValue(row, GridColumnID.PoolInd, res.Indicator.ToString("+#;-#;0"));
		}

		/// <summary>
		/// Colors the nine columns one by one, so a column added in InitializeGrid must be added
		/// here too or its cells keep the default background.
		/// </summary>
		void SetRowColor(GridManager gridMgr, DataGridViewRow row, Color c)
		{
			gridMgr.SetCellBackgroundColor(row, GridColumnID.Seed, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.FullName, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.ClubName, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolVictories, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolPercentage, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolTS, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolTR, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolInd, c);
			gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolStatus, c);
		}

		/// <summary>
		/// Order is all chosen A entries, then B, then C, using the list order after any moves;
		/// counts of 5, 3 and 1 give 9 entries.
		/// </summary>
		public List<ABCFencerPoolResult> PromotedResults
		{
			get
			{
				return m_aResults.Take((int)udNumA.Value).Concat(m_bResults.Take((int)udNumB.Value)).Concat(m_cResults.Take((int)udNumC.Value)).ToList();
			}
		}

		void udNumA_ValueChanged(object sender, EventArgs e)
		{
			RefreshGrid(m_gridMgrA, m_aResults, (int)udNumA.Value, bmpWarnA, lblBarrageA);
		}

		void udNumB_ValueChanged(object sender, EventArgs e)
		{
			RefreshGrid(m_gridMgrB, m_bResults, (int)udNumB.Value, bmpWarnB, lblBarrageB);
		}

		void udNumC_ValueChanged(object sender, EventArgs e)
		{
			RefreshGrid(m_gridMgrC, m_cResults, (int)udNumC.Value, bmpWarnC, lblBarrageC);
		}

		/// <summary>
		/// RefreshGrid replaces every row, so the earlier selection is gone; the handler selects
		/// the row at the moved entry's new index, unless MoveUp returned -1.
		/// </summary>
		void butUpA_Click(object sender, EventArgs e)
		{
			int newIndex = MoveUp(gridAResults, m_aResults);
			RefreshGrid(m_gridMgrA, m_aResults, (int)udNumA.Value, bmpWarnA, lblBarrageA);
			if (newIndex != -1) gridAResults.Rows[newIndex].Selected = true;
		}

		void butDownA_Click(object sender, EventArgs e)
		{
			int newIndex = MoveDown(gridAResults, m_aResults);
			RefreshGrid(m_gridMgrA, m_aResults, (int)udNumA.Value, bmpWarnA, lblBarrageA);
			if (newIndex != -1) gridAResults.Rows[newIndex].Selected = true;
		}

		void butUpB_Click(object sender, EventArgs e)
		{
			int newIndex = MoveUp(gridBResults, m_bResults);
			RefreshGrid(m_gridMgrB, m_bResults, (int)udNumB.Value, bmpWarnB, lblBarrageB);
			if (newIndex != -1) gridBResults.Rows[newIndex].Selected = true;
		}

		void butDownB_Click(object sender, EventArgs e)
		{
			int newIndex = MoveDown(gridBResults, m_bResults);
			RefreshGrid(m_gridMgrB, m_bResults, (int)udNumB.Value, bmpWarnB, lblBarrageB);
			if (newIndex != -1) gridBResults.Rows[newIndex].Selected = true;
		}

		void butUpC_Click(object sender, EventArgs e)
		{
			int newIndex = MoveUp(gridCResults, m_cResults);
			RefreshGrid(m_gridMgrC, m_cResults, (int)udNumC.Value, bmpWarnC, lblBarrageC);
			if (newIndex != -1) gridCResults.Rows[newIndex].Selected = true;
		}

		void butDownC_Click(object sender, EventArgs e)
		{
			int newIndex = MoveDown(gridCResults, m_cResults);
			RefreshGrid(m_gridMgrC, m_cResults, (int)udNumC.Value, bmpWarnC, lblBarrageC);
			if (newIndex != -1) gridCResults.Rows[newIndex].Selected = true;
		}

		/// <summary>
		/// Returns -1 unless exactly one row is selected. At the top row the index comes back
		/// unchanged, so the caller reselects the same row. A move across the cut changes which
		/// fencer is promoted.
		/// </summary>
		static int MoveUp(DataGridView grid, List<ABCFencerPoolResult> results)
		{
			if (grid.SelectedRows.Count != 1) return -1;
			int index = grid.SelectedRows[0].Index;
			if (index < 1) return index;

			results.Swap(index, index - 1);
			return index - 1;
		}

		/// <summary>
		/// Uses the grid's row count, which equals the list count because RefreshGrid adds one row
		/// per entry; with 5 rows, index 4 is past 3 and stays put.
		/// </summary>
		static int MoveDown(DataGridView grid, List<ABCFencerPoolResult> results)
		{
			if (grid.SelectedRows.Count != 1) return -1;
			int index = grid.SelectedRows[0].Index;
			if (index > grid.Rows.Count - 2) return index;

			results.Swap(index, index + 1);
			return index + 1;
		}

		/// <summary>
		/// Disposes the designer component container, if any, before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires ValueChanged on the spinners, Click on the arrow buttons and the form's Load; OK
		/// and Cancel close the modal dialog through their DialogResult alone.
		/// </summary>
		void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PromoteABCFencersForm));
			this.butOk = new Button();
			this.butCancel = new Button();
			this.gridAResults = new DataGridView();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.udNumA = new NumericUpDown();
			this.udNumB = new NumericUpDown();
			this.label4 = new Label();
			this.label5 = new Label();
			this.gridBResults = new DataGridView();
			this.udNumC = new NumericUpDown();
			this.label6 = new Label();
			this.label7 = new Label();
			this.gridCResults = new DataGridView();
			this.bmpWarnA = new PictureBox();
			this.lblBarrageA = new Label();
			this.lblBarrageB = new Label();
			this.bmpWarnB = new PictureBox();
			this.lblBarrageC = new Label();
			this.bmpWarnC = new PictureBox();
			this.butDownA = new Button();
			this.butUpA = new Button();
			this.butDownB = new Button();
			this.butUpB = new Button();
			this.butDownC = new Button();
			this.butUpC = new Button();
			((ISupportInitialize)(this.gridAResults)).BeginInit();
			((ISupportInitialize)(this.udNumA)).BeginInit();
			((ISupportInitialize)(this.udNumB)).BeginInit();
			((ISupportInitialize)(this.gridBResults)).BeginInit();
			((ISupportInitialize)(this.udNumC)).BeginInit();
			((ISupportInitialize)(this.gridCResults)).BeginInit();
			((ISupportInitialize)(this.bmpWarnA)).BeginInit();
			((ISupportInitialize)(this.bmpWarnB)).BeginInit();
			((ISupportInitialize)(this.bmpWarnC)).BeginInit();
			this.SuspendLayout();
			// 
			// butOk
			// 
			this.butOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.butOk.DialogResult = DialogResult.OK;
			this.butOk.Location = new Point(473, 498);
			this.butOk.Name = "butOk";
			this.butOk.Size = new Size(75, 23);
			this.butOk.TabIndex = 22;
			this.butOk.Text = "OK";
			this.butOk.UseVisualStyleBackColor = true;
			// 
			// butCancel
			// 
			this.butCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.butCancel.DialogResult = DialogResult.Cancel;
			this.butCancel.Location = new Point(554, 498);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new Size(75, 23);
			this.butCancel.TabIndex = 23;
			this.butCancel.Text = "Cancel";
			this.butCancel.UseVisualStyleBackColor = true;
			// 
			// gridAResults
			// 
			this.gridAResults.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gridAResults.BackgroundColor = SystemColors.Control;
			this.gridAResults.Location = new Point(12, 79);
			this.gridAResults.Name = "gridAResults";
			this.gridAResults.ReadOnly = true;
			this.gridAResults.Size = new Size(586, 114);
			this.gridAResults.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(611, 42);
			this.label1.TabIndex = 0;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(9, 60);
			this.label2.Name = "label2";
			this.label2.Size = new Size(82, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Promote the top";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(148, 60);
			this.label3.Name = "label3";
			this.label3.Size = new Size(55, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "A fencers:";
			// 
			// udNumA
			// 
			this.udNumA.Location = new Point(97, 58);
			this.udNumA.Name = "udNumA";
			this.udNumA.Size = new Size(45, 20);
			this.udNumA.TabIndex = 2;
			this.udNumA.ValueChanged += new EventHandler(this.udNumA_ValueChanged);
			// 
			// udNumB
			// 
			this.udNumB.Location = new Point(97, 205);
			this.udNumB.Name = "udNumB";
			this.udNumB.Size = new Size(45, 20);
			this.udNumB.TabIndex = 9;
			this.udNumB.ValueChanged += new EventHandler(this.udNumB_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(148, 207);
			this.label4.Name = "label4";
			this.label4.Size = new Size(55, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "B fencers:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(9, 207);
			this.label5.Name = "label5";
			this.label5.Size = new Size(82, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Promote the top";
			// 
			// gridBResults
			// 
			this.gridBResults.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gridBResults.BackgroundColor = SystemColors.Control;
			this.gridBResults.Location = new Point(12, 226);
			this.gridBResults.Name = "gridBResults";
			this.gridBResults.ReadOnly = true;
			this.gridBResults.Size = new Size(586, 114);
			this.gridBResults.TabIndex = 12;
			// 
			// udNumC
			// 
			this.udNumC.Location = new Point(97, 352);
			this.udNumC.Name = "udNumC";
			this.udNumC.Size = new Size(45, 20);
			this.udNumC.TabIndex = 16;
			this.udNumC.ValueChanged += new EventHandler(this.udNumC_ValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(148, 354);
			this.label6.Name = "label6";
			this.label6.Size = new Size(55, 13);
			this.label6.TabIndex = 17;
			this.label6.Text = "C fencers:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(9, 354);
			this.label7.Name = "label7";
			this.label7.Size = new Size(82, 13);
			this.label7.TabIndex = 15;
			this.label7.Text = "Promote the top";
			// 
			// gridCResults
			// 
			this.gridCResults.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gridCResults.BackgroundColor = SystemColors.Control;
			this.gridCResults.Location = new Point(12, 373);
			this.gridCResults.Name = "gridCResults";
			this.gridCResults.ReadOnly = true;
			this.gridCResults.Size = new Size(586, 114);
			this.gridCResults.TabIndex = 19;
			// 
			// bmpWarnA
			// 
			this.bmpWarnA.Image = Properties.Graphics.Warning;
			this.bmpWarnA.Location = new Point(357, 58);
			this.bmpWarnA.Name = "bmpWarnA";
			this.bmpWarnA.Size = new Size(16, 16);
			this.bmpWarnA.TabIndex = 15;
			this.bmpWarnA.TabStop = false;
			this.bmpWarnA.Visible = false;
			// 
			// lblBarrageA
			// 
			this.lblBarrageA.AutoSize = true;
			this.lblBarrageA.ForeColor = Color.Red;
			this.lblBarrageA.Location = new Point(379, 60);
			this.lblBarrageA.Name = "lblBarrageA";
			this.lblBarrageA.Size = new Size(213, 13);
			this.lblBarrageA.TabIndex = 4;
			this.lblBarrageA.Text = "Fencers are tied, a barrage must be fenced.";
			this.lblBarrageA.Visible = false;
			// 
			// lblBarrageB
			// 
			this.lblBarrageB.AutoSize = true;
			this.lblBarrageB.ForeColor = Color.Red;
			this.lblBarrageB.Location = new Point(379, 207);
			this.lblBarrageB.Name = "lblBarrageB";
			this.lblBarrageB.Size = new Size(213, 13);
			this.lblBarrageB.TabIndex = 11;
			this.lblBarrageB.Text = "Fencers are tied, a barrage must be fenced.";
			this.lblBarrageB.Visible = false;
			// 
			// bmpWarnB
			// 
			this.bmpWarnB.Image = Properties.Graphics.Warning;
			this.bmpWarnB.Location = new Point(357, 205);
			this.bmpWarnB.Name = "bmpWarnB";
			this.bmpWarnB.Size = new Size(16, 16);
			this.bmpWarnB.TabIndex = 17;
			this.bmpWarnB.TabStop = false;
			this.bmpWarnB.Visible = false;
			// 
			// lblBarrageC
			// 
			this.lblBarrageC.AutoSize = true;
			this.lblBarrageC.ForeColor = Color.Red;
			this.lblBarrageC.Location = new Point(379, 354);
			this.lblBarrageC.Name = "lblBarrageC";
			this.lblBarrageC.Size = new Size(213, 13);
			this.lblBarrageC.TabIndex = 18;
			this.lblBarrageC.Text = "Fencers are tied, a barrage must be fenced.";
			this.lblBarrageC.Visible = false;
			// 
			// bmpWarnC
			// 
			this.bmpWarnC.Image = Properties.Graphics.Warning;
			this.bmpWarnC.Location = new Point(357, 352);
			this.bmpWarnC.Name = "bmpWarnC";
			this.bmpWarnC.Size = new Size(16, 16);
			this.bmpWarnC.TabIndex = 19;
			this.bmpWarnC.TabStop = false;
			this.bmpWarnC.Visible = false;
			// 
			// butDownA
			// 
			this.butDownA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.butDownA.Image = Properties.Graphics.DownArrow;
			this.butDownA.ImeMode = ImeMode.NoControl;
			this.butDownA.Location = new Point(604, 107);
			this.butDownA.Name = "butDownA";
			this.butDownA.Size = new Size(24, 24);
			this.butDownA.TabIndex = 7;
			this.butDownA.Click += new EventHandler(this.butDownA_Click);
			// 
			// butUpA
			// 
			this.butUpA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.butUpA.Image = Properties.Graphics.UpArrow;
			this.butUpA.ImeMode = ImeMode.NoControl;
			this.butUpA.Location = new Point(604, 79);
			this.butUpA.Name = "butUpA";
			this.butUpA.Size = new Size(24, 24);
			this.butUpA.TabIndex = 6;
			this.butUpA.Click += new EventHandler(this.butUpA_Click);
			// 
			// butDownB
			// 
			this.butDownB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.butDownB.Image = Properties.Graphics.DownArrow;
			this.butDownB.ImeMode = ImeMode.NoControl;
			this.butDownB.Location = new Point(604, 254);
			this.butDownB.Name = "butDownB";
			this.butDownB.Size = new Size(24, 24);
			this.butDownB.TabIndex = 14;
			this.butDownB.Click += new EventHandler(this.butDownB_Click);
			// 
			// butUpB
			// 
			this.butUpB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.butUpB.Image = Properties.Graphics.UpArrow;
			this.butUpB.ImeMode = ImeMode.NoControl;
			this.butUpB.Location = new Point(604, 226);
			this.butUpB.Name = "butUpB";
			this.butUpB.Size = new Size(24, 24);
			this.butUpB.TabIndex = 13;
			this.butUpB.Click += new EventHandler(this.butUpB_Click);
			// 
			// butDownC
			// 
			this.butDownC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.butDownC.Image = Properties.Graphics.DownArrow;
			this.butDownC.ImeMode = ImeMode.NoControl;
			this.butDownC.Location = new Point(604, 401);
			this.butDownC.Name = "butDownC";
			this.butDownC.Size = new Size(24, 24);
			this.butDownC.TabIndex = 21;
			this.butDownC.Click += new EventHandler(this.butDownC_Click);
			// 
			// butUpC
			// 
			this.butUpC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.butUpC.Image = Properties.Graphics.UpArrow;
			this.butUpC.ImeMode = ImeMode.NoControl;
			this.butUpC.Location = new Point(604, 373);
			this.butUpC.Name = "butUpC";
			this.butUpC.Size = new Size(24, 24);
			this.butUpC.TabIndex = 20;
			this.butUpC.Click += new EventHandler(this.butUpC_Click);
			// 
			// PromoteABCFencersForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(641, 529);
			this.Controls.Add(this.butDownC);
			this.Controls.Add(this.butUpC);
			this.Controls.Add(this.butDownB);
			this.Controls.Add(this.butUpB);
			this.Controls.Add(this.butDownA);
			this.Controls.Add(this.butUpA);
			this.Controls.Add(this.lblBarrageC);
			this.Controls.Add(this.bmpWarnC);
			this.Controls.Add(this.lblBarrageB);
			this.Controls.Add(this.bmpWarnB);
			this.Controls.Add(this.lblBarrageA);
			this.Controls.Add(this.bmpWarnA);
			this.Controls.Add(this.udNumC);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.gridCResults);
			this.Controls.Add(this.udNumB);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.gridBResults);
			this.Controls.Add(this.udNumA);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gridAResults);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "PromoteABCFencersForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Promote Fencers to Individual Event";
			this.Load += new EventHandler(this.PromoteABCFencersForm_Load);
			((ISupportInitialize)(this.gridAResults)).EndInit();
			((ISupportInitialize)(this.udNumA)).EndInit();
			((ISupportInitialize)(this.udNumB)).EndInit();
			((ISupportInitialize)(this.gridBResults)).EndInit();
			((ISupportInitialize)(this.udNumC)).EndInit();
			((ISupportInitialize)(this.gridCResults)).EndInit();
			((ISupportInitialize)(this.bmpWarnA)).EndInit();
			((ISupportInitialize)(this.bmpWarnB)).EndInit();
			((ISupportInitialize)(this.bmpWarnC)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			// Set after the layout is scaled: Mono leaves the title bar out of the size of a form
			// without a control box while it scales it, and the bottom buttons end up cut off.
			this.ControlBox = false;
		}
	}
}
