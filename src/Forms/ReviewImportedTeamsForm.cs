/*
 * Steps through a list of imported school teams one at a time, loading the current team into the
 * edit controls and writing any changes straight back into the same team objects. Previous and
 * Next save the current team before the index moves, so edits carry over. Done also saves, and the
 * button's DialogResult then closes the dialog. The fencer lineup is shown sorted by Item1, then
 * Item2, and is read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
	public class ReviewImportedTeamsForm : Form
	{
		private int m_curIndex;
		private List<ImportedSchoolTeam> m_teams;

		private IContainer components;
		private Label label1;
		private TextBox txtSchool;
		private Label label2;
		private TextBox txtCoach;
		private Label label3;
		private Label label4;
		private Label label5;
		private ListBox lbFencers;
		private Button butPrev;
		private Button butNext;
		private ComboBox cbDistrict;
		private NumericUpDown udPoints;
		private TextBox txtAbbr;
		private Label label7;
		private Button butDone;
		private Label label6;

		/// <summary>
		/// startIndex must be a valid index into teams; UpdateTeam indexes the list directly, so an
		/// empty list or an out-of-range value throws.
		/// </summary>
		public ReviewImportedTeamsForm(List<ImportedSchoolTeam> teams, int startIndex, bool bHasPoints)
		{
			m_curIndex = startIndex;
			m_teams = teams;

			InitializeComponent();
			FontFixer.FixFonts(this);

			// This only hides the points controls. SaveTeam still writes udPoints back, as 0
			// unless the team already had a value.
			label3.Visible = bHasPoints;
			udPoints.Visible = bHasPoints;

			UpdateTeam();
		}

		private void UpdateTeam()
		{
			var team = m_teams[m_curIndex];

			Text = string.Format("Team {0} of {1}", m_curIndex + 1, m_teams.Count);
			txtSchool.Text = team.SchoolName;
			txtAbbr.Text = team.SchoolAbbr;
			cbDistrict.Text = team.District;
			txtCoach.Text = team.CoachName;
			// SeedingPoints must lie within the control's range of 0 to 24, otherwise setting
			// Value throws.
			udPoints.Value = team.SeedingPoints;

			lbFencers.Items.Clear();

			foreach (var fencer in team.Fencers.OrderBy(f => f.Item1).ThenBy(f => f.Item2))
			{
				lbFencers.Items.Add(string.Format("{0}, {1}", fencer.Item1, fencer.Item2));
			}

			butPrev.Enabled = (m_curIndex > 0);
			// For example, with 3 teams at index 2, Next is disabled and Previous is enabled.
			butNext.Enabled = (m_curIndex < m_teams.Count - 1);
		}

		private void butPrev_Click(object sender, EventArgs e)
		{
			// Saving must come first, because UpdateTeam overwrites the controls with the next
			// team's data.
			SaveTeam();

			m_curIndex--;
			UpdateTeam();
		}

		private void butNext_Click(object sender, EventArgs e)
		{
			SaveTeam();

			if (m_curIndex == m_teams.Count - 1)
			{
				this.DialogResult = DialogResult.OK;
				return;
			}

			m_curIndex++;
			UpdateTeam();
		}

		private void butDone_Click(object sender, EventArgs e)
		{
			SaveTeam();
		}

		/// <summary>
		/// Edits go into the caller's objects, so the caller sees them without any copy being
		/// returned.
		/// </summary>
		private void SaveTeam()
		{
			m_teams[m_curIndex].SchoolName = txtSchool.Text;
			m_teams[m_curIndex].SchoolAbbr = txtAbbr.Text;
			m_teams[m_curIndex].District = cbDistrict.Text;
			m_teams[m_curIndex].CoachName = txtCoach.Text;
			m_teams[m_curIndex].SeedingPoints = (int)udPoints.Value;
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
			this.label1 = new Label();
			this.txtSchool = new TextBox();
			this.label2 = new Label();
			this.txtCoach = new TextBox();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.lbFencers = new ListBox();
			this.butPrev = new Button();
			this.butNext = new Button();
			this.cbDistrict = new ComboBox();
			this.udPoints = new NumericUpDown();
			this.txtAbbr = new TextBox();
			this.label7 = new Label();
			this.butDone = new Button();
			this.label6 = new Label();
			((ISupportInitialize)(this.udPoints)).BeginInit();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(13, 46);
			this.label1.Name = "label1";
			this.label1.Size = new Size(43, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "School:";
			//
			// txtSchool
			//
			this.txtSchool.Location = new Point(105, 43);
			this.txtSchool.Name = "txtSchool";
			this.txtSchool.Size = new Size(136, 20);
			this.txtSchool.TabIndex = 2;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point(13, 124);
			this.label2.Name = "label2";
			this.label2.Size = new Size(41, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Coach:";
			//
			// txtCoach
			//
			this.txtCoach.Location = new Point(105, 122);
			this.txtCoach.Name = "txtCoach";
			this.txtCoach.Size = new Size(136, 20);
			this.txtCoach.TabIndex = 8;
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new Point(13, 150);
			this.label3.Name = "label3";
			this.label3.Size = new Size(80, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Seeding points:";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new Point(13, 98);
			this.label4.Name = "label4";
			this.label4.Size = new Size(52, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "District #:";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new Point(252, 9);
			this.label5.Name = "label5";
			this.label5.Size = new Size(111, 13);
			this.label5.TabIndex = 13;
			this.label5.Text = "Complete team lineup:";
			//
			// lbFencers
			//
			this.lbFencers.FormattingEnabled = true;
			this.lbFencers.Location = new Point(255, 25);
			this.lbFencers.Name = "lbFencers";
			this.lbFencers.Size = new Size(222, 173);
			this.lbFencers.TabIndex = 14;
			//
			// butPrev
			//
			this.butPrev.Location = new Point(12, 210);
			this.butPrev.Name = "butPrev";
			this.butPrev.Size = new Size(100, 23);
			this.butPrev.TabIndex = 15;
			this.butPrev.Text = "< Previous Team";
			this.butPrev.UseVisualStyleBackColor = true;
			this.butPrev.Click += new EventHandler(this.butPrev_Click);
			//
			// butNext
			//
			this.butNext.Location = new Point(118, 210);
			this.butNext.Name = "butNext";
			this.butNext.Size = new Size(100, 23);
			this.butNext.TabIndex = 16;
			this.butNext.Text = "Next Team >";
			this.butNext.UseVisualStyleBackColor = true;
			this.butNext.Click += new EventHandler(this.butNext_Click);
			//
			// cbDistrict
			//
			this.cbDistrict.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDistrict.FormattingEnabled = true;
			this.cbDistrict.Items.AddRange(new object[] {
				"",
				"D1",
				"D2",
				"D3",
				"D4",
				"D5",
				"D6",
				"D7",
				"D8",
				"D9",
				"PP"});
			this.cbDistrict.Location = new Point(105, 95);
			this.cbDistrict.Name = "cbDistrict";
			this.cbDistrict.Size = new Size(68, 21);
			this.cbDistrict.TabIndex = 6;
			//
			// udPoints
			//
			this.udPoints.Location = new Point(105, 148);
			this.udPoints.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
			this.udPoints.Name = "udPoints";
			this.udPoints.Size = new Size(55, 20);
			this.udPoints.TabIndex = 10;
			//
			// txtAbbr
			//
			this.txtAbbr.Location = new Point(105, 69);
			this.txtAbbr.Name = "txtAbbr";
			this.txtAbbr.Size = new Size(68, 20);
			this.txtAbbr.TabIndex = 4;
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new Point(13, 72);
			this.label7.Name = "label7";
			this.label7.Size = new Size(69, 13);
			this.label7.TabIndex = 3;
			this.label7.Text = "Abbreviation:";
			//
			// butDone
			//
			this.butDone.DialogResult = DialogResult.OK;
			this.butDone.Location = new Point(402, 210);
			this.butDone.Name = "butDone";
			this.butDone.Size = new Size(75, 23);
			this.butDone.TabIndex = 17;
			this.butDone.Text = "Done";
			this.butDone.UseVisualStyleBackColor = true;
			this.butDone.Click += new EventHandler(this.butDone_Click);
			//
			// label6
			//
			this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new Point(9, 9);
			this.label6.Name = "label6";
			this.label6.Size = new Size(237, 30);
			this.label6.TabIndex = 0;
			this.label6.Text = "Review and edit (if necessary) the team information below:";
			//
			// ReviewImportedTeamsForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(488, 242);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.butDone);
			this.Controls.Add(this.txtAbbr);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.udPoints);
			this.Controls.Add(this.cbDistrict);
			this.Controls.Add(this.butNext);
			this.Controls.Add(this.butPrev);
			this.Controls.Add(this.lbFencers);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtCoach);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtSchool);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "ReviewImportedTeamsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Team 00 of 00";
			((ISupportInitialize)(this.udPoints)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			// Set after the layout is scaled: Mono leaves the title bar out of the size of a form
			// without a control box while it scales it, and the bottom buttons end up cut off.
			this.ControlBox = false;
		}
	}
}
