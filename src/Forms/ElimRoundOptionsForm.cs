/*
 * Shows a modal dialog that edits the options for a new elimination round: score sheet, the table
 * at which direct elimination ends, fence-off for third, and how many top competitors are
 * randomized. The constructor loads these from the passed NewRoundParams into the controls and
 * applies the enabling rules. The OK handler writes the control values back into that same object,
 * so the caller reads the results from its own instance. Cancel has no handler, so the object
 * stays as it was passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
	public class ElimRoundOptionsForm : Form
	{
		/// <summary>
		/// The caller's parameter object, both the initial values and the place where OK stores the
		/// result.
		/// </summary>
		private NewRoundParams m_nrp;
		/// <summary>
		/// Count of active competitors; it sets the end-table choices, the fence-off rule and the
		/// randomize maximum.
		/// </summary>
		private int m_numActive;
		private int m_numByesPastRound;

		private IContainer components;
		private Button butOk;
		private Button butCancel;
		private Label label1;
		private Label label2;
		private ComboBox cbScoresheet;
		private Label label4;
		private ComboBox cbEndTable;
		private Label label5;
		private CheckBox chkFenceOff;
		private Label label3;
		private Label lblByes2;
		private NumericUpDown numRandPairs;
		private Label label6;

		public ElimRoundOptionsForm(int numActive, bool bTeamEvent, int numByesPastRound, NewRoundParams nrp)
		{
			m_numActive = numActive;
			m_numByesPastRound = numByesPastRound;
			m_nrp = nrp;
			InitializeComponent();
			FontFixer.FixFonts(this);

			// Team events get only the relay score sheet; individual events choose between the
			// touch counts and best two of three.
			List<ItemInList<ScoreSheetType>> list = new List<ItemInList<ScoreSheetType>>();
			if (bTeamEvent)
			{
				list.Add(new ItemInList<ScoreSheetType>(ScoreSheetType.TeamRelay,
																	Properties.Strings.ScoreSheetType_TeamRelay));
			}
			else
			{
				list.Add(new ItemInList<ScoreSheetType>(ScoreSheetType.Fifteen,
																	Properties.Strings.ScoreSheetType_15Touch));
				list.Add(new ItemInList<ScoreSheetType>(ScoreSheetType.Ten,
																	Properties.Strings.ScoreSheetType_10Touch));
				list.Add(new ItemInList<ScoreSheetType>(ScoreSheetType.Eight,
																	Properties.Strings.ScoreSheetType_8Touch));
				list.Add(new ItemInList<ScoreSheetType>(ScoreSheetType.BestTwoOfThree,
																	Properties.Strings.ScoreSheetType_BestTwoOfThree));
			}
			cbScoresheet.DisplayMember = "DisplayString";
			cbScoresheet.ValueMember = "Value";
			cbScoresheet.DataSource = list;
			cbScoresheet.SelectedValue = nrp.ScoreSheet;

			foreach (int n in GetDESizes())
			{
				cbEndTable.Items.Add(n.ToString());
			}
			// The text is set before the fence-off rules below, so those rules override anything
			// the selection-change handler enabled when the item was selected.
			cbEndTable.Text = nrp.EndDETable.ToString();

			chkFenceOff.Checked = nrp.FenceOffForThird;
			// Fence-off stays possible only for direct elimination with no byes past this round;
			// every other round type also locks the end table.
			if (nrp.RoundType == NewRoundType.DirectElim)
			{
				if (numByesPastRound > 0)
				{
					chkFenceOff.Enabled = false;
					chkFenceOff.Checked = false;
				}
			}
			else
			{
				chkFenceOff.Enabled = false;
				chkFenceOff.Checked = false;
				cbEndTable.Enabled = false;
			}

			numRandPairs.Minimum = 0;
			// The maximum is rounded down to an even count, so 7 active gives 6, and steps of 2
			// keep the randomized group in whole pairs.
			numRandPairs.Maximum = (numActive % 2 == 0) ? numActive : numActive - 1;
			numRandPairs.Increment = 2;
			// The stored value is clamped so that a value above the new maximum cannot be assigned
			// to the control.
			numRandPairs.Value = Math.Min(nrp.RandomizeTopN, numRandPairs.Maximum);
		}


		private void cbEndTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((string)cbEndTable.SelectedItem == "")
				return;

			int endTableSize = Int32.Parse((string)cbEndTable.SelectedItem);
			// Fence-off is offered only when the chosen end table allows it and no byes pass the
			// round; otherwise it is unchecked as well as disabled.
			if (IsFenceOffAllowed(endTableSize) && m_numByesPastRound == 0)
			{
				chkFenceOff.Enabled = true;
			}
			else
			{
				chkFenceOff.Enabled = false;
				chkFenceOff.Checked = false;
			}
		}


		/// <summary>
		/// Runs before the button's DialogResult closes the dialog, so the values are saved only on
		/// OK.
		/// </summary>
		private void butOk_Click(object sender, EventArgs e)
		{
			m_nrp.ScoreSheet = (ScoreSheetType)cbScoresheet.SelectedValue;
			m_nrp.EndDETable = Int32.Parse(cbEndTable.Text);
			m_nrp.FenceOffForThird = chkFenceOff.Checked;
			m_nrp.RandomizeTopN = (int)numRandPairs.Value;
		}


		/// <summary>
		/// Powers of two below the active count, with 1 always included by the do-while: for 20
		/// active this gives 1, 2, 4, 8, 16, and for 16 it gives 1, 2, 4, 8.
		/// </summary>
		private IEnumerable<int> GetDESizes()
		{
			List<int> l = new List<int>();

			int i = 1;
			do
			{
				l.Add(i);
				i *= 2;
			} while (i < m_numActive);

			return l;
		}


		/// <summary>
		/// Only an end table of 1 or 2 with at least four active competitors passes.
		/// </summary>
		private bool IsFenceOffAllowed(int endTableSize)
		{
			// a fence-off for third needs the round to run to the final with at least four competitors
			if (endTableSize > 2)
				return false;

			if (m_numActive < 4)
				return false;

			return true;
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ElimRoundOptionsForm));
			butOk = new Button();
			butCancel = new Button();
			label1 = new Label();
			label2 = new Label();
			cbScoresheet = new ComboBox();
			label4 = new Label();
			cbEndTable = new ComboBox();
			label5 = new Label();
			chkFenceOff = new CheckBox();
			label3 = new Label();
			lblByes2 = new Label();
			numRandPairs = new NumericUpDown();
			label6 = new Label();
			((ISupportInitialize)numRandPairs).BeginInit();
			SuspendLayout();

			resources.ApplyResources(butOk, "butOk");
			butOk.DialogResult = DialogResult.OK;
			butOk.Name = "butOk";
			butOk.UseVisualStyleBackColor = true;
			butOk.Click += new EventHandler(butOk_Click);

			resources.ApplyResources(butCancel, "butCancel");
			butCancel.DialogResult = DialogResult.Cancel;
			butCancel.Name = "butCancel";
			butCancel.UseVisualStyleBackColor = true;

			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";

			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";

			resources.ApplyResources(cbScoresheet, "cbScoresheet");
			cbScoresheet.DropDownStyle = ComboBoxStyle.DropDownList;
			cbScoresheet.FormattingEnabled = true;
			cbScoresheet.Name = "cbScoresheet";

			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";

			resources.ApplyResources(cbEndTable, "cbEndTable");
			cbEndTable.DropDownStyle = ComboBoxStyle.DropDownList;
			cbEndTable.Name = "cbEndTable";
			cbEndTable.SelectedIndexChanged += new EventHandler(cbEndTable_SelectedIndexChanged);

			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";

			resources.ApplyResources(chkFenceOff, "chkFenceOff");
			chkFenceOff.Name = "chkFenceOff";

			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";

			resources.ApplyResources(lblByes2, "lblByes2");
			lblByes2.Name = "lblByes2";

			resources.ApplyResources(numRandPairs, "numRandPairs");
			numRandPairs.Name = "numRandPairs";

			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";

			AcceptButton = butOk;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = butCancel;
			ControlBox = false;
			Controls.Add(label6);
			Controls.Add(lblByes2);
			Controls.Add(numRandPairs);
			Controls.Add(label3);
			Controls.Add(label4);
			Controls.Add(cbEndTable);
			Controls.Add(cbScoresheet);
			Controls.Add(label5);
			Controls.Add(label2);
			Controls.Add(chkFenceOff);
			Controls.Add(label1);
			Controls.Add(butCancel);
			Controls.Add(butOk);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "ElimRoundOptionsForm";
			ShowInTaskbar = false;
			((ISupportInitialize)numRandPairs).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
