using System;
using System.Drawing;
using System.Windows.Forms;

using log4net;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
	/// <summary>
	/// User control representing one line of a table matrix.
	/// </summary>
	public partial class DualMeetBoutControl : UserControl
	{
		/// <summary>
		/// Declaration for delegate for this class.
		/// </summary>
		public delegate bool EnterPressFunc (DualMeetBoutControl sender);

		/// <summary>
		/// Declaration for the tab out delegate.
		/// </summary>
		public delegate bool TabOutFunc (int encNum);

		/// <summary>
		/// Raised when the fencer edit combobox is shown.
		/// </summary>
		public event EventHandler EditFencerShown;

		/// <summary>
		/// Raised when entry of the last score is finished.
		/// </summary>
		public event EnterPressFunc EnterPressed;

		/// <summary>
		/// Raised when tabbing out of the away score.
		/// </summary>
		public event TabOutFunc TabOut;

		// Encounter number
		private int m_encNum;

		// Weapon in m_cbWeapon
		private Weapon m_weapon;

		// Flags
		private bool m_bHiding;
		private bool m_bUpdatingFencerCombo;
		private bool m_bEditHome;

		private bool m_bReadOnly;

		// Our presenter object
		private DualMeetRoundPresenter m_pres;

		/// <summary>
		/// Constructor.  Add the needed Fonts to the Control Collection 
		/// and perform other initializations.
		/// </summary>
		public DualMeetBoutControl()
		{
			InitializeComponent();

			// add the fonts to the control collection as needed
			FontFixer.FixFonts(this);
		}
		/// <summary>
		/// Set up the control.
		/// </summary>
		/// 
		public void Initialize(DualMeetRoundPresenter pres, 
			Weapon w)
		{
			// save away presenter and set flags
			m_pres = pres;

			// The event handlers call m_pres, so Initialize must run before the user can interact.
			m_weapon = w;
			// The parent's designer sets this row's size after the row's own font fix scaled its
			// children; keep the scaled width, or the score boxes fall outside the row.
			Width = panelHome.Width;
		}

		/// <summary>
		/// Update an encounter.
		/// </summary>
		/// 
		public void UpdateBout(DualMeetEncounter enc)
		{
			// Every presenter call from this row identifies the bout by m_encNum.
			m_encNum = enc.EncounterNum;

			// update home
			lblHomeLetter.Text = enc.HomeLetter;
			lblHomeFencer.Text = NameBuilder.MakeLongName(enc.HomeFencer);
			txtHomeScore.Text = enc.HomeScore.ToString();

			// update away
			lblAwayLetter.Text = enc.AwayLetter;
			lblAwayFencer.Text = NameBuilder.MakeLongName(enc.AwayFencer);
			txtAwayScore.Text = enc.AwayScore.ToString();

			// check for bout over
			if (enc.HomeScore.Victory)
			{
				// The winner is shown in blue and the loser in red. Both stay black while neither
				// side has victory.
				txtHomeScore.ForeColor = Color.Blue;
				txtAwayScore.ForeColor = Color.Red;
			}
			else if (enc.AwayScore.Victory)
			{
				txtHomeScore.ForeColor = Color.Red;
				txtAwayScore.ForeColor = Color.Blue;
			}
			else
			{
				txtHomeScore.ForeColor = Color.Black;
				txtAwayScore.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Give focus to this control's first score text box.
		/// </summary>
		/// 
		public void SelectFirstScore()
		{
			txtHomeScore.Select();
		}

		/// <summary>
		/// Hide fencer edit combobox for any other control than us.
		/// </summary>
		/// 
		public void HideFencerEditCombos (ComboBox exceptCombo)
		{
			if (this.cbFencers != exceptCombo)
			{
				this.cbFencers.Visible = false;
			}
		}

		/// <summary>
		/// Get the indication for readonly.
		/// </summary>
		/// <returns></returns>
		public bool ReadOnly
		{
			get
			{
				return m_bReadOnly;
			}
			set
			{
				m_bReadOnly = value;
			}
		}

		/// <summary>
		/// Return the encounter number for this control.
		/// </summary>
		/// 
		public int EncounterNum
		{
			get
			{
				return m_encNum;
			}
		}

		/// <summary>
		/// Return the scores as an int[2] array.  A value 
		/// of -1 indicates there is no score in that cell.
		/// </summary>
		/// 
		public int[] GetScores()
		{
			int[] scores = new int[2];

			// home score
			if (String.IsNullOrEmpty(this.txtHomeScore.Text))
				scores[0] = -1;
            else 
				scores[0] = int.TryParse(this.txtHomeScore.Text, out scores[0]) ? scores[0] : -1;

			// away score
			if (String.IsNullOrEmpty(this.txtAwayScore.Text))
				scores[1] = -1;
			else 
				scores[1] = int.TryParse(this.txtAwayScore.Text, out scores[1]) ? scores[1] : -1;

			// return our array
			return scores;
		}
		/***************PRIVATE METHODS*********/
		private void txtScore_Leave(object sender, EventArgs e)
		{
			if (m_bReadOnly)
				return;
			// get location
			TextBox textBox = (TextBox)sender;

			int nScore;
			// TryParse leaves nScore at 0 when the text is empty or not a number, so those cases
			// pass the range check and go on to the presenter.
			if (!Int32.TryParse(textBox.Text, out nScore))
				textBox.Text = "";
            // Check for abnormal score
			if (nScore > DualMeetEncounter.kMaxScore)
			{
				// A score above 5 is cleared and focus is sent back to the same box. The method
				// returns before the presenter sees the value. The limit, DualMeetEncounter.kMaxScore, appears in both the
				// check and the message.
				UIUtil.ShowWarning(string.Format(Strings.ElimScoreControlBase_ValidScoreRange, DualMeetEncounter.kMaxScore));
				textBox.Text = "";
				textBox.Select();
				return;
			}

			// go update
			if (!m_pres.OnScoreChanged(m_weapon, m_encNum))
			{
				// If the presenter rejects the score, the box is emptied, and GetScores then
				// reports -1 for it.
				textBox.Text = "";
			}
		}

		private void txtScore_KeyUp(object sender, KeyEventArgs e)
		{
			// get location
			Control textBox = (Control)sender;

			// check for CR
			if (e.KeyCode == Keys.Return)
			{
				// see if home
				if (textBox == this.txtHomeScore)
				{
					// do pseudo-tab
					this.txtAwayScore.Select();
				}
				else
				{
					// see if there are more controls
					if (EnterPressed != null)
						EnterPressed (this);
				}

				// handle key
				e.Handled = true;
			}

			// Enter is handled above even when read-only, so navigation still works while edits
			// are blocked.
			if (m_bReadOnly)
				e.Handled = true;
		}

		private void txtScore_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (m_bReadOnly)
			{
				e.Handled = true;
				return;
			}

			// get location
			Control textBox = (Control)sender;

			// see if digit
			string strKeep = "0123456789\b";
			if (strKeep.IndexOf (e.KeyChar) == -1)
			{
				// see if we should move on
				string strMove = "/*-+.";
				if (strMove.IndexOf (e.KeyChar) != -1)
				{
					// see if home
					if (textBox == this.txtHomeScore)
					{
						// do a pseudo-tab
						this.txtAwayScore.Select();
					}
					else
					{
						// see if there are more controls
						if (EnterPressed != null)
							EnterPressed (this);
					}
				}

				// handle key
				e.Handled = true;
				return;
			}

			// reset colors
			txtHomeScore.ForeColor = Color.Black;
			txtAwayScore.ForeColor = Color.Black;
		}

		private void lblHomeFencer_Click(object sender, EventArgs e)
		{
			if (m_bReadOnly)
				return;

			EventFencer fencer;
			EventFencer[] fencers = 
				m_pres.GetTeamFencers (true, m_weapon, m_encNum, out fencer);
			if (fencers != null)
			{
				// update fencers
				m_bUpdatingFencerCombo = true;
				this.cbFencers.Items.Clear();
				this.cbFencers.Items.AddRange (fencers);
				this.cbFencers.SelectedItem = fencer;

				// position properly and show
				this.cbFencers.Location = this.lblHomeFencer.Location;
				this.cbFencers.Visible = true;
				this.cbFencers.Select();

				// note state
				m_bEditHome = true;
				m_bUpdatingFencerCombo = false;
			}
		}

		private void lblAwayFencer_Click(object sender, EventArgs e)
		{
			if (m_bReadOnly)
				return;

			EventFencer fencer;
			EventFencer[] fencers = 
				m_pres.GetTeamFencers (false, m_weapon, m_encNum, out fencer);
			if (fencers != null)
			{
				// update fencers
				m_bUpdatingFencerCombo = true;
				this.cbFencers.Items.Clear();
				this.cbFencers.Items.AddRange (fencers);
				this.cbFencers.SelectedItem = fencer;

				// position properly and show
				this.cbFencers.Location = this.lblAwayFencer.Location;
				this.cbFencers.Visible = true;
				this.cbFencers.Select();

				// note state
				m_bEditHome = false;
				m_bUpdatingFencerCombo = false;
			}
		}

		private void cbFencers_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bReadOnly)
				return;
			// if we update, forget it
			if (m_bUpdatingFencerCombo)
				return;

			EventFencer fencer = this.cbFencers.SelectedItem as EventFencer;
			if (fencer != null)
			{
				m_pres.ChangeFencer (m_weapon, m_encNum, m_bEditHome, fencer);
			}
		}

		private void cbFencers_Format(object sender, ListControlConvertEventArgs e)
		{
			EventFencer fencer = e.ListItem as EventFencer;
			if (fencer != null)
			{
				e.Value = NameBuilder.MakeLongName(fencer);
			}
		}

		private void cbFencers_VisibleChanged(object sender, EventArgs e)
		{
			// don't recurse
			if (m_bHiding)
				return;

			// tell listeners the fencer editor is shown
			if (this.cbFencers.Visible && this.EditFencerShown != null)
			{
				// The combo itself is passed as sender so listeners can hand it to
				// HideFencerEditCombos and spare this row. m_bHiding blocks re-entry if a listener
				// changes this combo's visibility while being notified.
				m_bHiding = true;
				this.EditFencerShown (this.cbFencers, null);
				m_bHiding = false;
			}
		}

		private void cbFencers_Leave(object sender, EventArgs e)
		{
			this.cbFencers.Visible = false;
		}

		private void DualMeetBoutControl_Leave(object sender, EventArgs e)
		{
			this.cbFencers.Visible = false;
		}

		private void txtAwayScore_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyData == Keys.Tab)
			{
				// see if there are more controls
				if ((TabOut != null) && (TabOut (m_encNum)))
				{
					// Marking Tab as an input key keeps the normal tab move from running after
					// TabOut has moved focus. If there is no handler, or it returns false, Tab
					// moves focus as usual.
					e.IsInputKey = true;
				}
			}
		}

	}
}
