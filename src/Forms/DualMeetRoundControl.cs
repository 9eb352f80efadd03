using System;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The round control of a dual meet: the matches of the weapons fenced (saber, foil, epee,
    /// as the score sheet has them), the meet's score, the teams' timeouts and the score sheets.
    /// </summary>
    internal partial class DualMeetRoundControl : RoundControl, IDualMeetRoundView
    {
        private static readonly NameBuilder s_nameBuilder = new NameBuilder();

        private readonly DualMeetRoundPresenter m_pres;
        private readonly DualMeetMatchControl[] m_matchCtls;
        private bool m_bUpdating;

        public DualMeetRoundControl(long roundID, EventPresenter evPres, CommandMap parentMap, IMainView mainView)
            : base(parentMap, mainView)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            butPrintScoreSheet.Text = Strings.DualMeetRoundControl_PrintScoreSheet;
            butPrintWeaponSheets.Text = Strings.DualMeetRoundControl_PrintWeaponSheets;
            lblHomeTimeouts.Text = Strings.DualMeetRoundControl_HomeTimeouts;
            lblAwayTimeouts.Text = Strings.DualMeetRoundControl_AwayTimeouts;
            // Set before any value is assigned, because NumericUpDown throws when Value goes past
            // Maximum. A round holding more than kMaxTimeouts timeouts would make UpdateRound
            // throw.
            nudHomeTimeouts.Maximum = DualMeetRound.kMaxTimeouts;
            nudAwayTimeouts.Maximum = DualMeetRound.kMaxTimeouts;

            m_pres = new DualMeetRoundPresenter(evPres.UnitOfWork, evPres.EventID, roundID, this);
            m_pres.RoundStateChanged += (s, e) => evPres.UpdateEventViewCommand();

            // This order fixes both the order of the controls in the flow panel and the order
            // OnTabToNextWeapon moves through.
            m_matchCtls = new[] { Weapon.Saber, Weapon.Foil, Weapon.Epee }.Select(w => new DualMeetMatchControl(w, m_pres)).ToArray();
            foreach (DualMeetMatchControl ctl in m_matchCtls)
            {
                ctl.TabToNextWeapon += OnTabToNextWeapon;
                ctl.EditFencerShown += OnEditFencerShown;
                flowMatches.Controls.Add(ctl);
            }
        }

        public override void UpdateRound(IUnitOfWork uow, Round r)
        {
            base.UpdateRound(uow, r);
            DualMeetRound dmr = r as DualMeetRound;
            if (dmr == null)
                return;

            // Setting the timeout values below raises ValueChanged; the flag keeps those changes
            // from going back to the presenter as if the user made them.
            m_bUpdating = true;
            foreach (DualMeetMatchControl ctl in m_matchCtls)
            {
                DualMeetMatch match = dmr.GetMatch(ctl.Weapon);
                // A weapon with no match is hidden, and hidden controls are skipped when tabbing.
                ctl.Visible = match != null;
                if (match == null)
                    continue;
                ctl.UpdateMatch(match, m_pres.GetRefereeViewModels(ctl.Weapon, s_nameBuilder));
                ctl.ReadOnly = dmr.Finished;
            }
            lblMeetScore.Text = string.Format("{0}  {1} - {2}  {3}", dmr.HomeTeam.Name, dmr.NumHomeVictories, dmr.NumAwayVictories, dmr.AwayTeam.Name);
            nudHomeTimeouts.Value = dmr.HomeTimeouts;
            nudAwayTimeouts.Value = dmr.AwayTimeouts;
            nudHomeTimeouts.Enabled = !dmr.Finished;
            nudAwayTimeouts.Enabled = !dmr.Finished;
            m_bUpdating = false;
        }

        public int[] GetScores(Weapon w, int encNum)
        {
            // First throws if no control has the weapon; only saber, foil and epee have one.
            return m_matchCtls.First(c => c.Weapon == w).GetScores(encNum);
        }

        /// <summary>
        /// The last bout of a round hands on to the same round of the next weapon shown, or from
        /// the last weapon to the next round of the first.
        /// </summary>
        private void OnTabToNextWeapon(Weapon w, int encNum)
        {
            DualMeetMatchControl[] shown = m_matchCtls.Where(c => c.Visible).ToArray();
            int i = Array.FindIndex(shown, c => c.Weapon == w);
            if (i < 0)
                return;
            // Example: from encounter 4 of the last shown weapon, focus goes to encounter 7 of the
            // first; from 7 on, encNum + 3 passes 9 and focus stays put.
            if (i + 1 < shown.Length)
                shown[i + 1].SelectEncounter(encNum);
            else if (encNum + 3 <= 9)
                shown[0].SelectEncounter(encNum + 3);
        }

        /// <summary>
        /// One fencer list open at a time: the others close.
        /// </summary>
        private void OnEditFencerShown(object sender, EventArgs e)
        {
            foreach (DualMeetMatchControl ctl in m_matchCtls)
                ctl.HideFencerEditCombos(sender as ComboBox);
        }

        private void nudTimeouts_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdating)
                return;
            // Any sender other than nudHomeTimeouts counts as away, so this handler must serve
            // only the two timeout boxes.
            m_pres.SetTimeouts(sender == nudHomeTimeouts, (int)((NumericUpDown)sender).Value);
        }

        private void butPrintScoreSheet_Click(object sender, EventArgs e)
        {
            DualMeetRound dmr = m_pres.Round;
            if (dmr != null)
                PrintUtil.PrintDocument(new DualMeetCombinedPrintDoc(dmr));
        }

        private void butPrintWeaponSheets_Click(object sender, EventArgs e)
        {
            DualMeetRound dmr = m_pres.Round;
            if (dmr != null)
                PrintUtil.PrintDocument(new DualMeetSingleWeaponPrintDocument(dmr));
        }
    }
}
