/*
 * A modal dialog for setting up a team match: it assigns each fencer's bout position, picks the
 * referees and the strip, and hands every choice to a TeamMatchSetupPresenter. The constructor
 * creates the presenter, builds the controls, maps them into slot arrays, fills teams and
 * referees, then applies the read-only and FIE-rule locks. Team A combos list positions 1 to 3 and
 * team B combos list 4 to 6. When a team has an alternate, each of its combos also gets an N/A
 * entry and an alternate entry. SaveChanges turns the combo indices back into position numbers for
 * OnAcceptChanges, and m_bUpdatingRefs mutes referee change events while the referee lists are
 * refilled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Printing;

namespace ValneTix.UI.Forms
{
	internal class TeamMatchSetupForm : FTForm, ITeamMatchView
	{
		public TeamMatchSetupForm(IUnitOfWork uow, TeamMatch match, string matchName, bool bReadOnly)
			: base()
		{
			// The presenter must exist before InitializeComponent wires the handlers, because
			// UpdateTeams sets selected indices and the handlers it triggers read m_pres.
			m_pres = new TeamMatchSetupPresenter(this, uow, match, matchName, bReadOnly);
			SetPresenter(m_pres);

			InitializeComponent();
			FontFixer.FixFonts(this);

			// The slot arrays must be filled before UpdateTeams, which indexes them by slot 0 to
			// 3.
			m_combosA[0] = cbNumA1;
			m_combosA[1] = cbNumA2;
			m_combosA[2] = cbNumA3;
			m_combosA[3] = cbNumA4;

			m_combosB[0] = cbNumB1;
			m_combosB[1] = cbNumB2;
			m_combosB[2] = cbNumB3;
			m_combosB[3] = cbNumB4;

			m_namesA[0] = txtNameA1;
			m_namesA[1] = txtNameA2;
			m_namesA[2] = txtNameA3;
			m_namesA[3] = txtNameA4;

			m_namesB[0] = txtNameB1;
			m_namesB[1] = txtNameB2;
			m_namesB[2] = txtNameB3;
			m_namesB[3] = txtNameB4;

			UpdateTeams();

			// The bout's fourth referee slot feeds the video-referee combo.
			UpdateReferees(match.ParentBout.Referee1, match.ParentBout.Referee2, match.ParentBout.Referee3, match.ParentBout.Referee4);

			// Read-only locks only the swap button and the position combos; the referee combos and
			// the strip box stay editable.
			if (bReadOnly)
			{
				butSwap.Enabled = false;

				foreach (ComboBox cb in m_combosA)
				{
					cb.Enabled = false;
				}

				foreach (ComboBox cb in m_combosB)
				{
					cb.Enabled = false;
				}
			}

			txtStrip.Text = match.ParentBout.StripNum;

			// Under FIE rules the referee combos only display the current assignment and cannot be
			// changed here.
			if (match.ParentBout.ParentRound.ParentEvent.Authority.UseFIERules)
			{
				cbReferee1.Enabled = false;
				cbReferee2.Enabled = false;
				cbReferee3.Enabled = false;
				cbVideoRef.Enabled = false;
			}

			// Runs for both teams whatever their size; the change handlers skip this check for
			// teams with fewer than three members.
			CheckForDuplicates(m_combosA, lblErrA, imgErrA);
			CheckForDuplicates(m_combosB, lblErrB, imgErrB);
		}

		/// <summary>
		/// Rebuilds both teams from the presenter. It runs at construction and again after a swap,
		/// so the combo items are re-created to match each team's current alternate flag before
		/// positions are selected.
		/// </summary>
		private void UpdateTeams()
		{
			txtTeamA.Text = m_pres.TeamNameA;
			txtTeamB.Text = m_pres.TeamNameB;

			SetupComboA(m_pres.TeamAHasAlternate);
			for (int i = 0; i < 4; ++i)
			{
				EventFencer ef = m_pres.GetTeamAFencer(i);
				SetFencer(ef, m_pres.GetFencerPositionOnTeamA(ef), m_combosA[i], m_namesA[i]);
			}

			SetupComboB(m_pres.TeamBHasAlternate);
			for (int i = 0; i < 4; ++i)
			{
				EventFencer ef = m_pres.GetTeamBFencer(i);
				SetFencer(ef, m_pres.GetFencerPositionOnTeamB(ef), m_combosB[i], m_namesB[i]);
			}
		}

		/// <summary>
		/// Each referee combo gets the same layout: a blank row at index 0, the round's referees
		/// sorted by last name, then the New Referee entry last. A requested referee absent from
		/// the round list matches nothing, so SelectedItem is set to null and that combo shows no
		/// selection. SingleOrDefault throws if two round referees share an ID.
		/// </summary>
		public void UpdateReferees(Referee selRef1, Referee selRef2, Referee selRef3, Referee selVidRef)
		{
			// Clearing and refilling the lists raises SelectedIndexChanged; the flag keeps those
			// events from being reported to the presenter as user edits.
			m_bUpdatingRefs = true;

			Round r = m_pres.Round;

			NameBuilder nameBuilder = new NameBuilder();

			List<RefereeViewModel> refs = new List<RefereeViewModel>();

			foreach (Referee rr in r.RoundRefs.OrderBy(rr => rr.Person.LastName).ToList())
			{
				refs.Add(new RefereeViewModel(rr, r.ParentEvent.Weapon, nameBuilder));
			}

			cbReferee1.Items.Clear();
			cbReferee2.Items.Clear();
			cbReferee3.Items.Clear();
			cbVideoRef.Items.Clear();

			cbReferee1.Items.Add("");
			cbReferee2.Items.Add("");
			cbReferee3.Items.Add("");
			cbVideoRef.Items.Add("");
			foreach (RefereeViewModel rvm in refs)
			{
				cbReferee1.Items.Add(rvm);
				cbReferee2.Items.Add(rvm);
				cbReferee3.Items.Add(rvm);
				cbVideoRef.Items.Add(rvm);
			}

			cbReferee1.Items.Add(Properties.Strings.General_NewReferee);
			cbReferee2.Items.Add(Properties.Strings.General_NewReferee);
			cbReferee3.Items.Add(Properties.Strings.General_NewReferee);
			cbVideoRef.Items.Add(Properties.Strings.General_NewReferee);

			RefereeViewModel cur = (selRef1 == null) ? null : refs.SingleOrDefault(rr => rr.ID == selRef1.ID);
			if (selRef1 == null)
			{
				cbReferee1.SelectedIndex = 0;
			}
			else
			{
				cbReferee1.SelectedItem = cur;
			}

			cur = (selRef2 == null) ? null : refs.SingleOrDefault(rr => rr.ID == selRef2.ID);
			if (selRef2 == null)
			{
				cbReferee2.SelectedIndex = 0;
			}
			else
			{
				cbReferee2.SelectedItem = cur;
			}

			cur = (selRef3 == null) ? null : refs.SingleOrDefault(rr => rr.ID == selRef3.ID);
			if (selRef3 == null)
			{
				cbReferee3.SelectedIndex = 0;
			}
			else
			{
				cbReferee3.SelectedItem = cur;
			}

			cur = (selVidRef == null) ? null : refs.SingleOrDefault(rr => rr.ID == selVidRef.ID);
			if (selVidRef == null)
			{
				cbVideoRef.SelectedIndex = 0;
			}
			else
			{
				cbVideoRef.SelectedItem = cur;
			}

			m_bUpdatingRefs = false;
		}

		/// <summary>
		/// Returns null when the add-referee dialog is cancelled, otherwise its RefereesToAdd; the
		/// using block disposes the dialog after that value is read.
		/// </summary>
		public IEnumerable<Person> GetNewReferes(IUnitOfWork uow, Tournament t)
		{
			AddRefereeForm f = new AddRefereeForm(uow, t);
			using (f)
			{
				if (f.ShowDialog() == DialogResult.Cancel)
				{
					return null;
				}

				return f.RefereesToAdd;
			}
		}

		#region Event Handlers
		/// <summary>
		/// Only view-model items are reformatted; the blank row and the New Referee string keep
		/// their default text.
		/// </summary>
		private void cbReferee_Format(object sender, ListControlConvertEventArgs e)
		{
			RefereeViewModel vm = e.ListItem as RefereeViewModel;
			if (vm != null)
			{
				e.Value = RefereeFormatter.Format(vm, false, false, m_pres.UseFIERules, true);
			}
		}

		private void cbReferee_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignore selection changes caused by UpdateReferees refilling the lists.
			if (m_bUpdatingRefs)
			{
				return;
			}

			ComboBox cb = sender as ComboBox;
			if (cb == null)
			{
				return;
			}

			// The New Referee option is always the last item.
			bool bNew = false;
			long newRefID;
			// Picking the last item asks the presenter for a new referee ID. Picking the blank row
			// yields no view model, so the ID sent is 0.
			if (cb.SelectedIndex == cb.Items.Count - 1)
			{
				newRefID = m_pres.OnNewReferee();
				bNew = true;
			}
			else
			{
				RefereeViewModel vm = cb.SelectedItem as RefereeViewModel;
				newRefID = (vm == null) ? 0 : vm.ID;
			}

			if (sender == cbReferee1)
			{
				m_pres.OnChangeReferee1(newRefID, bNew);
			}
			else if (sender == cbReferee2)
			{
				m_pres.OnChangeReferee2(newRefID, bNew);
			}
			else if(sender == cbReferee3)
			{
				m_pres.OnChangeReferee3(newRefID, bNew);
			}
			else
			{
				m_pres.OnChangeVideoReferee(newRefID, bNew);
			}
		}

		private void cbNumA_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With fewer than three members there is nothing to check, so any warning for this
			// team is hidden.
			if (m_pres.Match.TeamA.NumMembers < 3)
			{
				lblErrA.Visible = false;
				imgErrA.Visible = false;
				return;
			}

			CheckForDuplicates(m_combosA, lblErrA, imgErrA);
		}

		private void cbNumB_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_pres.Match.TeamB.NumMembers < 3)
			{
				lblErrB.Visible = false;
				imgErrB.Visible = false;
				return;
			}

			CheckForDuplicates(m_combosB, lblErrB, imgErrB);
		}

		/// <summary>
		/// Accepted keys move focus to the next control. S, R or A selects index 4 (the alternate
		/// entry) and N selects index 3 (N/A); these letters are accepted only when the team has an
		/// alternate, because otherwise the combo holds just three items.
		/// </summary>
		private void cbNumA_KeyPress(object sender, KeyPressEventArgs e)
		{
			ComboBox cb = (ComboBox)sender;
			string valid;
			if (m_pres.TeamAHasAlternate)
			{
				valid = "123SsRrAaNn";
			}
			else
			{
				valid = "123";
			}

			if (valid.IndexOf(e.KeyChar) != -1)
			{
				if ("SsRrAa".IndexOf(e.KeyChar) != -1)
				{
					cb.SelectedIndex = 4;
				}
				else if ("Nn".IndexOf(e.KeyChar) != -1)
				{
					cb.SelectedIndex = 3;
				}

				SelectNextControl(cb, true, true, false, false);
			}
		}

		/// <summary>
		/// Same as the team A handler, but the accepted digits are 4 to 6 to match team B's item
		/// labels.
		/// </summary>
		private void cbNumB_KeyPress(object sender, KeyPressEventArgs e)
		{
			ComboBox cb = (ComboBox)sender;
			string valid;
			if (m_pres.TeamBHasAlternate)
			{
				valid = "456SsRrAaNn";
			}
			else
			{
				valid = "456";
			}

			if (valid.IndexOf(e.KeyChar) != -1)
			{
				if ("SsRrAa".IndexOf(e.KeyChar) != -1)
				{
					cb.SelectedIndex = 4;
				}
				else if ("Nn".IndexOf(e.KeyChar) != -1)
				{
					cb.SelectedIndex = 3;
				}

				SelectNextControl(cb, true, true, false, false);
			}
		}

		private void butSwap_Click(object sender, EventArgs e)
		{
			m_pres.SwapTeams();
			UpdateTeams();
		}

		/// <summary>
		/// Saves first so the printout reflects the current choices. It prints three copies, marks
		/// the bout as printed, then closes the dialog with OK.
		/// </summary>
		private void butPrintScoresheet_Click(object sender, System.EventArgs e)
		{
			TeamMatch m = SaveChanges();

			TeamMatchPrintDocument doc = new TeamMatchPrintDocument(m, null, null, m_pres.MatchName);
			doc.PrinterSettings.Copies = 3;
			PrintUtil.PrintDocument(doc);

			m.ParentBout.IsPrinted = true;

			this.DialogResult = DialogResult.OK;
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			SaveChanges();
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Index 0 to 2 maps to positions 1 to 3 for team A and 4 to 6 for team B; for example, a
		/// team B combo at index 1 gives 1 + 4 = 5. Index 3 (N/A) gives -1, index 4 (alternate)
		/// gives 0, and a disabled or unselected combo gives -1.
		/// </summary>
		private TeamMatch SaveChanges()
		{
			int[] teamAPos = new int[4];
			for (int p = 0; p < 4; ++p)
			{
				ComboBox cb = m_combosA[p];
				if (cb.Enabled && cb.SelectedIndex != -1)
				{
					if (cb.SelectedIndex == 4)
					{
						teamAPos[p] = 0;
					}
					else if (cb.SelectedIndex == 3)
					{
						teamAPos[p] = -1;
					}
					else
					{
						teamAPos[p] = cb.SelectedIndex + 1;
					}
				}
				else
				{
					teamAPos[p] = -1;
				}
			}

			int[] teamBPos = new int[4];
			for (int p = 0; p < 4; ++p)
			{
				ComboBox cb = m_combosB[p];
				if (cb.Enabled && cb.SelectedIndex != -1)
				{
					if (cb.SelectedIndex == 4)
					{
						teamBPos[p] = 0;
					}
					else if (cb.SelectedIndex == 3)
					{
						teamBPos[p] = -1;
					}
					else
					{
						teamBPos[p] = cb.SelectedIndex + 4;
					}
				}
				else
				{
					teamBPos[p] = -1;
				}
			}

			// The strip text is trimmed before it is passed to the presenter.
			string stripNum = txtStrip.Text.Trim();

			return m_pres.OnAcceptChanges(teamAPos, teamBPos, stripNum);
		}

		/// <summary>
		/// The item order is fixed because KeyPress, SaveChanges and SetFencer all rely on N/A at
		/// index 3 and the alternate entry at index 4.
		/// </summary>
		private void SetupComboA(bool bHasAlt)
		{
			foreach (ComboBox cb in m_combosA)
			{
				cb.Items.Clear();
				cb.Items.Add("1");
				cb.Items.Add("2");
				cb.Items.Add("3");
				if (bHasAlt)
				{
					cb.Items.Add("N/A");
					cb.Items.Add(Properties.Strings.TeamMatchSetupForm_Alt);
				}
			}
		}

		private void SetupComboB(bool bHasAlt)
		{
			foreach (ComboBox cb in m_combosB)
			{
				cb.Items.Clear();
				cb.Items.Add("4");
				cb.Items.Add("5");
				cb.Items.Add("6");
				if (bHasAlt)
				{
					cb.Items.Add("N/A");
					cb.Items.Add(Properties.Strings.TeamMatchSetupForm_Alt);
				}
			}
		}

		/// <summary>
		/// A null fencer disables the slot's combo and blanks its name box. A position of 0 selects
		/// the alternate entry, but only when the combo has at least four items. Any other position
		/// picks index (pos - 1) % 3, which serves both teams; for example, position 5 gives 4 % 3
		/// = 1, the item "5".
		/// </summary>
		private static void SetFencer(EventFencer f, int pos, ComboBox cbNum, TextBox txtName)
		{
			if (f == null)
			{
				cbNum.Enabled = false;
				txtName.Text = "";
			}
			else
			{
				cbNum.Enabled = true;
				txtName.Text = NameBuilder.MakeLongName(f);
			}

			// Selects the second-to-last item, which is the N/A entry when the alternate entries
			// are present.
			if (pos == -1)
			{
				cbNum.SelectedIndex = cbNum.Items.Count - 2;
				return;
			}

			if (pos == 0)
			{
				if (cbNum.Items.Count < 4)
				{
					cbNum.Text = "";
				}
				else
				{
					cbNum.SelectedIndex = cbNum.Items.Count - 1;
				}
				return;
			}

			cbNum.SelectedIndex = (pos - 1) % 3;
		}

		/// <summary>
		/// Compares selected indices, so two slots both set to N/A also count as a duplicate.
		/// Combos with no selection or empty text are ignored, and the label and icon are shown or
		/// hidden together.
		/// </summary>
		private static void CheckForDuplicates(ComboBox[] combos, Label lbl, PictureBox img)
		{
			bool bDup = false;
			List<int> found = new List<int>();

			foreach (ComboBox cb in combos)
			{
				if (cb.SelectedIndex != -1 && !String.IsNullOrEmpty(cb.Text))
				{
					if (found.Contains(cb.SelectedIndex))
					{
						bDup = true;
						break;
					}

					found.Add(cb.SelectedIndex);
				}
			}

			lbl.Visible = bDup;
			img.Visible = bDup;
		}
		#endregion

		#region Dispose Code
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeamMatchSetupForm));
			this.butOk = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.butPrintScoresheet = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.cbNumA1 = new System.Windows.Forms.ComboBox();
			this.cbNumA2 = new System.Windows.Forms.ComboBox();
			this.cbNumA3 = new System.Windows.Forms.ComboBox();
			this.cbNumA4 = new System.Windows.Forms.ComboBox();
			this.cbNumB1 = new System.Windows.Forms.ComboBox();
			this.cbNumB4 = new System.Windows.Forms.ComboBox();
			this.cbNumB3 = new System.Windows.Forms.ComboBox();
			this.cbNumB2 = new System.Windows.Forms.ComboBox();
			this.txtNameA1 = new System.Windows.Forms.TextBox();
			this.txtNameA2 = new System.Windows.Forms.TextBox();
			this.txtNameA3 = new System.Windows.Forms.TextBox();
			this.txtNameA4 = new System.Windows.Forms.TextBox();
			this.butSwap = new System.Windows.Forms.Button();
			this.txtTeamA = new System.Windows.Forms.TextBox();
			this.txtTeamB = new System.Windows.Forms.TextBox();
			this.txtNameB4 = new System.Windows.Forms.TextBox();
			this.txtNameB3 = new System.Windows.Forms.TextBox();
			this.txtNameB2 = new System.Windows.Forms.TextBox();
			this.txtNameB1 = new System.Windows.Forms.TextBox();
			this.lblErrA = new System.Windows.Forms.Label();
			this.imgErrA = new System.Windows.Forms.PictureBox();
			this.imgErrB = new System.Windows.Forms.PictureBox();
			this.lblErrB = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtStrip = new System.Windows.Forms.TextBox();
			this.cbReferee1 = new System.Windows.Forms.ComboBox();
			this.cbReferee2 = new System.Windows.Forms.ComboBox();
			this.cbReferee3 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbVideoRef = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.imgErrA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgErrB)).BeginInit();
			this.SuspendLayout();
			// 
			// butOk
			// 
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// butPrintScoresheet
			// 
			resources.ApplyResources(this.butPrintScoresheet, "butPrintScoresheet");
			this.butPrintScoresheet.Name = "butPrintScoresheet";
			this.butPrintScoresheet.Click += new System.EventHandler(this.butPrintScoresheet_Click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Name = "butCancel";
			// 
			// cbNumA1
			// 
			resources.ApplyResources(this.cbNumA1, "cbNumA1");
			this.cbNumA1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumA1.FormattingEnabled = true;
			this.cbNumA1.Name = "cbNumA1";
			this.cbNumA1.SelectedIndexChanged += new System.EventHandler(this.cbNumA_SelectedIndexChanged);
			this.cbNumA1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumA_KeyPress);
			// 
			// cbNumA2
			// 
			resources.ApplyResources(this.cbNumA2, "cbNumA2");
			this.cbNumA2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumA2.FormattingEnabled = true;
			this.cbNumA2.Name = "cbNumA2";
			this.cbNumA2.SelectedIndexChanged += new System.EventHandler(this.cbNumA_SelectedIndexChanged);
			this.cbNumA2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumA_KeyPress);
			// 
			// cbNumA3
			// 
			resources.ApplyResources(this.cbNumA3, "cbNumA3");
			this.cbNumA3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumA3.FormattingEnabled = true;
			this.cbNumA3.Name = "cbNumA3";
			this.cbNumA3.SelectedIndexChanged += new System.EventHandler(this.cbNumA_SelectedIndexChanged);
			this.cbNumA3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumA_KeyPress);
			// 
			// cbNumA4
			// 
			resources.ApplyResources(this.cbNumA4, "cbNumA4");
			this.cbNumA4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumA4.FormattingEnabled = true;
			this.cbNumA4.Name = "cbNumA4";
			this.cbNumA4.SelectedIndexChanged += new System.EventHandler(this.cbNumA_SelectedIndexChanged);
			this.cbNumA4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumA_KeyPress);
			// 
			// cbNumB1
			// 
			resources.ApplyResources(this.cbNumB1, "cbNumB1");
			this.cbNumB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumB1.FormattingEnabled = true;
			this.cbNumB1.Name = "cbNumB1";
			this.cbNumB1.SelectedIndexChanged += new System.EventHandler(this.cbNumB_SelectedIndexChanged);
			this.cbNumB1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumB_KeyPress);
			// 
			// cbNumB4
			// 
			resources.ApplyResources(this.cbNumB4, "cbNumB4");
			this.cbNumB4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumB4.FormattingEnabled = true;
			this.cbNumB4.Name = "cbNumB4";
			this.cbNumB4.SelectedIndexChanged += new System.EventHandler(this.cbNumB_SelectedIndexChanged);
			this.cbNumB4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumB_KeyPress);
			// 
			// cbNumB3
			// 
			resources.ApplyResources(this.cbNumB3, "cbNumB3");
			this.cbNumB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumB3.FormattingEnabled = true;
			this.cbNumB3.Name = "cbNumB3";
			this.cbNumB3.SelectedIndexChanged += new System.EventHandler(this.cbNumB_SelectedIndexChanged);
			this.cbNumB3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumB_KeyPress);
			// 
			// cbNumB2
			// 
			resources.ApplyResources(this.cbNumB2, "cbNumB2");
			this.cbNumB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumB2.FormattingEnabled = true;
			this.cbNumB2.Name = "cbNumB2";
			this.cbNumB2.SelectedIndexChanged += new System.EventHandler(this.cbNumB_SelectedIndexChanged);
			this.cbNumB2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumB_KeyPress);
			// 
			// txtNameA1
			// 
			resources.ApplyResources(this.txtNameA1, "txtNameA1");
			this.txtNameA1.Name = "txtNameA1";
			this.txtNameA1.ReadOnly = true;
			this.txtNameA1.TabStop = false;
			// 
			// txtNameA2
			// 
			resources.ApplyResources(this.txtNameA2, "txtNameA2");
			this.txtNameA2.Name = "txtNameA2";
			this.txtNameA2.ReadOnly = true;
			this.txtNameA2.TabStop = false;
			// 
			// txtNameA3
			// 
			resources.ApplyResources(this.txtNameA3, "txtNameA3");
			this.txtNameA3.Name = "txtNameA3";
			this.txtNameA3.ReadOnly = true;
			this.txtNameA3.TabStop = false;
			// 
			// txtNameA4
			// 
			resources.ApplyResources(this.txtNameA4, "txtNameA4");
			this.txtNameA4.Name = "txtNameA4";
			this.txtNameA4.ReadOnly = true;
			this.txtNameA4.TabStop = false;
			// 
			// butSwap
			// 
			resources.ApplyResources(this.butSwap, "butSwap");
			this.butSwap.Image = global::ValneTix.UI.Properties.Graphics.Swap;
			this.butSwap.Name = "butSwap";
			this.butSwap.UseVisualStyleBackColor = true;
			this.butSwap.Click += new System.EventHandler(this.butSwap_Click);
			// 
			// txtTeamA
			// 
			resources.ApplyResources(this.txtTeamA, "txtTeamA");
			this.txtTeamA.Name = "txtTeamA";
			this.txtTeamA.ReadOnly = true;
			this.txtTeamA.TabStop = false;
			// 
			// txtTeamB
			// 
			resources.ApplyResources(this.txtTeamB, "txtTeamB");
			this.txtTeamB.Name = "txtTeamB";
			this.txtTeamB.ReadOnly = true;
			this.txtTeamB.TabStop = false;
			// 
			// txtNameB4
			// 
			resources.ApplyResources(this.txtNameB4, "txtNameB4");
			this.txtNameB4.Name = "txtNameB4";
			this.txtNameB4.ReadOnly = true;
			this.txtNameB4.TabStop = false;
			// 
			// txtNameB3
			// 
			resources.ApplyResources(this.txtNameB3, "txtNameB3");
			this.txtNameB3.Name = "txtNameB3";
			this.txtNameB3.ReadOnly = true;
			this.txtNameB3.TabStop = false;
			// 
			// txtNameB2
			// 
			resources.ApplyResources(this.txtNameB2, "txtNameB2");
			this.txtNameB2.Name = "txtNameB2";
			this.txtNameB2.ReadOnly = true;
			this.txtNameB2.TabStop = false;
			// 
			// txtNameB1
			// 
			resources.ApplyResources(this.txtNameB1, "txtNameB1");
			this.txtNameB1.Name = "txtNameB1";
			this.txtNameB1.ReadOnly = true;
			this.txtNameB1.TabStop = false;
			// 
			// lblErrA
			// 
			resources.ApplyResources(this.lblErrA, "lblErrA");
			this.lblErrA.ForeColor = System.Drawing.Color.Red;
			this.lblErrA.Name = "lblErrA";
			// 
			// imgErrA
			// 
			resources.ApplyResources(this.imgErrA, "imgErrA");
			this.imgErrA.Image = global::ValneTix.UI.Properties.Graphics.Warning;
			this.imgErrA.Name = "imgErrA";
			this.imgErrA.TabStop = false;
			// 
			// imgErrB
			// 
			resources.ApplyResources(this.imgErrB, "imgErrB");
			this.imgErrB.Image = global::ValneTix.UI.Properties.Graphics.Warning;
			this.imgErrB.Name = "imgErrB";
			this.imgErrB.TabStop = false;
			// 
			// lblErrB
			// 
			resources.ApplyResources(this.lblErrB, "lblErrB");
			this.lblErrB.ForeColor = System.Drawing.Color.Red;
			this.lblErrB.Name = "lblErrB";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtStrip
			// 
			resources.ApplyResources(this.txtStrip, "txtStrip");
			this.txtStrip.Name = "txtStrip";
			// 
			// cbReferee1
			// 
			resources.ApplyResources(this.cbReferee1, "cbReferee1");
			this.cbReferee1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbReferee1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbReferee1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReferee1.FormattingEnabled = true;
			this.cbReferee1.Name = "cbReferee1";
			this.cbReferee1.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbReferee1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// cbReferee2
			// 
			resources.ApplyResources(this.cbReferee2, "cbReferee2");
			this.cbReferee2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbReferee2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbReferee2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReferee2.FormattingEnabled = true;
			this.cbReferee2.Name = "cbReferee2";
			this.cbReferee2.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbReferee2.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// cbReferee3
			// 
			resources.ApplyResources(this.cbReferee3, "cbReferee3");
			this.cbReferee3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbReferee3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbReferee3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReferee3.FormattingEnabled = true;
			this.cbReferee3.Name = "cbReferee3";
			this.cbReferee3.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbReferee3.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cbVideoRef
			// 
			resources.ApplyResources(this.cbVideoRef, "cbVideoRef");
			this.cbVideoRef.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbVideoRef.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbVideoRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVideoRef.FormattingEnabled = true;
			this.cbVideoRef.Name = "cbVideoRef";
			this.cbVideoRef.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbVideoRef.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// TeamMatchSetupForm
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.butCancel;
			this.ControlBox = false;
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cbVideoRef);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbReferee1);
			this.Controls.Add(this.cbReferee3);
			this.Controls.Add(this.txtStrip);
			this.Controls.Add(this.cbReferee2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.imgErrB);
			this.Controls.Add(this.lblErrB);
			this.Controls.Add(this.imgErrA);
			this.Controls.Add(this.lblErrA);
			this.Controls.Add(this.txtTeamB);
			this.Controls.Add(this.txtNameB4);
			this.Controls.Add(this.txtNameB3);
			this.Controls.Add(this.txtNameB2);
			this.Controls.Add(this.txtNameB1);
			this.Controls.Add(this.txtTeamA);
			this.Controls.Add(this.butSwap);
			this.Controls.Add(this.txtNameA4);
			this.Controls.Add(this.txtNameA3);
			this.Controls.Add(this.txtNameA2);
			this.Controls.Add(this.txtNameA1);
			this.Controls.Add(this.cbNumB2);
			this.Controls.Add(this.cbNumB3);
			this.Controls.Add(this.cbNumB4);
			this.Controls.Add(this.cbNumB1);
			this.Controls.Add(this.cbNumA4);
			this.Controls.Add(this.cbNumA3);
			this.Controls.Add(this.cbNumA2);
			this.Controls.Add(this.cbNumA1);
			this.Controls.Add(this.butPrintScoresheet);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.label7);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TeamMatchSetupForm";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.imgErrA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgErrB)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button butPrintScoresheet;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.ComboBox cbNumA1;
		private System.Windows.Forms.ComboBox cbNumA2;
		private System.Windows.Forms.ComboBox cbNumA3;
		private System.Windows.Forms.ComboBox cbNumA4;
		private System.Windows.Forms.ComboBox cbNumB1;
		private System.Windows.Forms.ComboBox cbNumB4;
		private System.Windows.Forms.ComboBox cbNumB3;
		private System.Windows.Forms.ComboBox cbNumB2;
		private System.Windows.Forms.TextBox txtNameA1;
		private System.Windows.Forms.TextBox txtNameA2;
		private System.Windows.Forms.TextBox txtNameA3;
		private System.Windows.Forms.TextBox txtNameA4;
		private System.Windows.Forms.Button butSwap;
		private System.Windows.Forms.TextBox txtTeamA;
		private System.Windows.Forms.TextBox txtTeamB;
		private System.Windows.Forms.TextBox txtNameB4;
		private System.Windows.Forms.TextBox txtNameB3;
		private System.Windows.Forms.TextBox txtNameB2;
		private System.Windows.Forms.TextBox txtNameB1;
		private System.Windows.Forms.Label lblErrA;
		private System.Windows.Forms.PictureBox imgErrA;
		private System.Windows.Forms.PictureBox imgErrB;
		private System.Windows.Forms.Label lblErrB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtStrip;
		private System.Windows.Forms.ComboBox cbReferee1;
		private System.Windows.Forms.ComboBox cbReferee2;
		private System.Windows.Forms.ComboBox cbReferee3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbVideoRef;

		private TeamMatchSetupPresenter m_pres;
		/// <summary>
		/// These arrays hold each team's four position combos and name boxes, filled in slot order
		/// by the constructor.
		/// </summary>
		private ComboBox[] m_combosA = new ComboBox[4];
		private ComboBox[] m_combosB = new ComboBox[4];
		private TextBox[] m_namesA = new TextBox[4];
		private TextBox[] m_namesB = new TextBox[4];

		/// <summary>
		/// Set only while UpdateReferees is rebuilding the referee lists.
		/// </summary>
		private bool m_bUpdatingRefs;
	}
}
