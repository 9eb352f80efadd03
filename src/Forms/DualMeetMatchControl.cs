/*
 * Shows one weapon's part of a dual meet: nine bout controls, three per round, plus strip, referee
 * and victory totals. UpdateMatch fills everything from a match, and strip or referee edits go to
 * the presenter keyed by this control's weapon. Encounter numbers run from 1 to 9 and map to
 * m_boutCtls indices 0 to 8. Tab and Enter keys move focus between bouts, or out to the next
 * weapon through TabToNextWeapon.
 */
namespace ValneTix.UI.Forms
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using ValneTix.Model.Core;
    using ValneTix.Presenters;
    using ValneTix.UI.Properties;

    public partial class DualMeetMatchControl : UserControl
    {
        public DualMeetMatchControl(Weapon w, DualMeetRoundPresenter pres)
        {
            // The fields are set before InitializeComponent because the designer hooks up
            // txtStrip_TextChanged and cbReferee_SelectedIndexChanged, and both read m_pres and
            // m_weapon.
            m_weapon = w;
            m_pres = pres;

            InitializeComponent();

            FontFixer.FixFonts(this);

            // Any weapon outside the three cases keeps an empty name, so a header reads " Round
            // 1".
            string weaponName = "";
            switch(w)
            {
                case Weapon.FoilWeapon: weaponName = Strings.General_Foil; break;
                case Weapon.EpeeWeapon:  weaponName = Strings.General_Epee; break;
                case Weapon.SaberWeapon: weaponName = Strings.General_Saber; break;
            }
            lblRound1.Text = String.Format("{0} Round 1", weaponName);
            lblRound2.Text = String.Format("{0} Round 2", weaponName);
            lblRound3.Text = String.Format("{0} Round 3", weaponName);
            lblTotals.Text = String.Format("{0} Victories", weaponName);

            // The order here fixes the index of each encounter. GetScores, SelectEncounter and
            // OnEnterPressed all rely on round-major order, where encounter n sits at index n-1.
            m_boutCtls = new DualMeetBoutControl[] {boutCtlR1B1, boutCtlR1B2, boutCtlR1B3,
                                                    boutCtlR2B1, boutCtlR2B2, boutCtlR2B3,
                                                    boutCtlR3B1, boutCtlR3B2, boutCtlR3B3 };

            foreach (DualMeetBoutControl boutCtl in m_boutCtls)
            {
                boutCtl.Initialize(pres, w);

                boutCtl.TabOut += OnEncounterTabOut;
            }
        }

        private bool OnEncounterTabOut(int encNum)
        {
            // Encounters 3, 6 and 9 close their rounds. The event gets the round's first
            // encounter, for example 6 - 2 = 4, and returning true marks the tab as handled here.
            if (encNum % 3 == 0)
            {
                if (this.TabToNextWeapon != null)
                {
                    this.TabToNextWeapon(m_weapon, (encNum - 2));
                }
                return true;
            }
            return false;
        }

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set 
            { 
                m_bReadOnly = value;
                foreach (DualMeetBoutControl boutCtl in m_boutCtls)
                {
                    boutCtl.ReadOnly = value;
                }
            }
        }

        public delegate void TabOutFunc(Weapon w, int encNum);
        public event TabOutFunc TabToNextWeapon;
        public event EventHandler EditFencerShown;

        public Weapon Weapon { get { return m_weapon; } }

        public void UpdateMatch(DualMeetMatch match, List<RefereeViewModel> roundRefs)
        {
            // While the flag is set, the change handlers return early, so filling the fields in
            // code does not echo back to the presenter.
            m_bUpdating = true;

            int i = 0;
            // Each encounter fills the bout control at the same position in enumeration order.
            foreach( DualMeetEncounter en in match.Encounters)
            {
                m_boutCtls[i].UpdateBout(en);
                i++;
            }
            txtStrip.Text = match.StripNum;


            lblHomeTeam.Text = match.ParentRound.HomeTeam.Name;
            lblAwayTeam.Text = match.ParentRound.AwayTeam.Name;
            lblHomeScore.Text = match.NumHomeVictories.ToString();
            lblAwayScore.Text = match.NumAwayVictories.ToString();

            // The empty first item stands for "no referee". Choosing it makes SelectedItem a
            // string, so the "as" cast passes null to SetReferee.
            cbReferee.Items.Clear();
            cbReferee.Items.Add("");
            foreach (var rr in roundRefs)
            {
                cbReferee.Items.Add(rr);
            }

            // SingleOrDefault throws if two referees in roundRefs share the match referee's ID. A
            // referee missing from the list falls back to the empty entry.
            RefereeViewModel r = (match.Referee == null) ? null : roundRefs.SingleOrDefault(x => x.ID == match.Referee.ID);
            if (r == null)
            {
                cbReferee.SelectedIndex = 0;
            }
            else
            {
                cbReferee.SelectedItem = r;
            }

            m_bUpdating = false;
        }

        public void HideFencerEditCombos(ComboBox exceptCombo)
        {
            foreach (DualMeetBoutControl boutCtl in m_boutCtls)
            {
                boutCtl.HideFencerEditCombos(exceptCombo);
            }
        }

        public int[] GetScores(int encNum)
        {
            // encNum is 1-based.
            return m_boutCtls[encNum - 1].GetScores();
        }

        private bool OnEnterPressed(DualMeetBoutControl sender)
        {
            // If EncounterNum is 1-based, m_boutCtls[EncounterNum] is the next bout. Encounter 9
            // has no next bout, so Enter there does nothing but still reports true.
            if (sender.EncounterNum < 9)
            {
                m_boutCtls[sender.EncounterNum].SelectFirstScore();
            }
            return true;
        }

        private void OnEditFencerShown(object sender, EventArgs e)
        {
            if (this.EditFencerShown != null)
            {
                this.EditFencerShown(sender, e);
            }
        }

        private void txtStrip_TextChanged(object sender, EventArgs e)
        {
            if (m_bUpdating)
            {
                return;
            }

            m_pres.SetStripNum(m_weapon, txtStrip.Text);
        }

        private void cbReferee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bUpdating)
            {
                return;
            }

            m_pres.SetReferee(m_weapon, cbReferee.SelectedItem as RefereeViewModel);
        }

        public void SelectEncounter(int encNum)
        {
            int idx = encNum - 1;
            // Only the upper bound is checked. An encNum of 0 or less gives a negative index.
            if (idx < m_boutCtls.Length)
            {
                m_boutCtls[idx].Focus();
                m_boutCtls[idx].SelectFirstScore();
            }
        }
    }
}
