using System;
using System.Collections.Generic;
using System.Globalization;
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
    internal partial class ElimBoutOptionsForm : Form
    {
        readonly IUnitOfWork m_uow;
        readonly EliminationBout m_bout;
        readonly Round m_round;
        readonly Tournament m_tourn;

        readonly String m_origStrip;
        readonly DateTime? m_origTime;
        readonly Referee m_origRef1;
        readonly bool m_bOrigNoSig1;
        readonly Referee m_origRef2;
        readonly bool m_bOrigNoSig2;
        readonly Referee m_origRef3;
        readonly bool m_bOrigNoSig3;
        readonly Referee m_origRef4;
        readonly bool m_bOrigNoSig4;

        Boolean m_bUpdatingRefs;


        public ElimBoutOptionsForm(IUnitOfWork uow, EliminationBout bout)
        {
            m_uow = uow;
            m_bout = bout;
            m_round = bout.ParentRound;
            m_tourn = m_round.ParentEvent.ParentTournament;
            // Snapshot every field this dialog can change, because referee choices are written to
            // the bout as soon as they are picked, and Cancel must put them all back.
            m_origStrip = bout.StripNum;
            m_origTime = bout.StartTime;
            m_origRef1 = bout.Referee1;
            m_origRef2 = bout.Referee2;
            m_origRef3 = bout.Referee3;
            m_origRef4 = bout.Referee4;
            m_bOrigNoSig1 = bout.NoSignature1;
            m_bOrigNoSig2 = bout.NoSignature2;
            m_bOrigNoSig3 = bout.NoSignature3;
            m_bOrigNoSig4 = bout.NoSignature4;

            InitializeComponent();
            FontFixer.FixFonts(this);

            CultureInfo currentCulture = Application.CurrentCulture;

            dtTime.CustomFormat = currentCulture.DateTimeFormat.ShortTimePattern;
            // DateTimePicker throws if Value is set outside MinDate..MaxDate, so a missing or
            // out-of-range time is shown unchecked with the current time instead.
            if (bout.StartTime == null || bout.StartTime < dtTime.MinDate || bout.StartTime > dtTime.MaxDate)
            {
                dtTime.Checked = false;
                dtTime.Value = DateTime.Now;
            }
            else
            {
                dtTime.Checked = true;
                dtTime.Value = (DateTime)bout.StartTime;
            }

            txtStrip.Text = m_bout.StripNum;

            if (bout.ParentRound.ParentEvent.Type == EventType.Team)
            {
                // No Print button for team matches
                butPrint.Visible = false;
                butTeamMatch.Visible = true;

                // A team match can only be opened once it exists and both competitors are known.
                if (bout.TeamMatch == null || bout.Competitor1 == null || bout.Competitor2 == null)
                    butTeamMatch.Enabled = false;
                
                if (bout.ParentRound.Finished)
                    butTeamMatch.Text = Strings.ElimBoutOptionsForm_ViewMatchScores;
            }
            else // Individual elimination bout
            {
                panelRef3.Visible = false;
                panelVideo.Visible = false;
                // Shrink the group box and the form by the hidden panels' height so no empty gap
                // is left.
                gbReferees.Height -= panelRef3.Height + panelVideo.Height;
                Height -= panelRef3.Height + panelVideo.Height;

                // For individual bouts the second slot is the video referee, since lblRefVideo
                // sits in panelRef2.
                lblRef1.Text = Strings.General_Referee + ":";
                lblRefVideo.Text = Strings.General_Video + ":";

                // No TeamMatch button for individual bouts
                butPrint.Visible = true;
                butTeamMatch.Visible = false;
            }
            // Fill the combos before the FIE check, so FIE users still see the assigned referees
            // in the disabled group.
            UpdateReferees(bout);
            if (m_tourn.Authority.UseFIERules)
            {
                gbReferees.Enabled = false; // FIE requires system-assigned refs
            }
        }

        private void UpdateReferees(EliminationBout bout)
        {
            // make sure this method isn't called from SelectedIndexChanged event
            m_bUpdatingRefs = true;

            // Create ref ViewModel list
            NameBuilder nameBuilder = new NameBuilder();
            List<RefereeViewModel> roundRefs = new List<RefereeViewModel>();
            // Referees are listed by last name. SingleOrDefault on IDs later assumes each ID
            // appears once in RoundRefs.
            foreach (Referee rr in m_round.RoundRefs.OrderBy(rr => rr.Person.LastName).ToList())
            {
                roundRefs.Add(new RefereeViewModel(rr, m_round.ParentEvent.Weapon, nameBuilder));
            }

            SetupRefCombo(cbReferee1, roundRefs, bout.Referee1, bout.NoSignature1);
            SetupRefCombo(cbReferee2, roundRefs, bout.Referee2, bout.NoSignature2);
            SetupRefCombo(cbReferee3, roundRefs, bout.Referee3, bout.NoSignature3);
            SetupRefCombo(cbReferee4, roundRefs, bout.Referee4, bout.NoSignature4);

            m_bUpdatingRefs = false;
        }

        private static void SetupRefCombo(ComboBox cb, List<RefereeViewModel> roundRefs, Referee selRef, bool bNoSig)
        {
            cb.Items.Clear();

            // The item layout is fixed: index 0 is the empty choice, the round's referees follow,
            // and the no-signature text is always last. cbReferee_SelectedIndexChanged relies on
            // that last position.
            cb.Items.Add("");
            foreach (RefereeViewModel rr in roundRefs)
                cb.Items.Add(rr);
            cb.Items.Add(Strings.ElimScoreControlBase_NoSignature);

            // Find the RR view model for the ref passed into the function
            RefereeViewModel rrVM = selRef == null
                                        ? null
                                        : roundRefs.SingleOrDefault(rr => rr.ID == selRef.ID);
            
            // A selected referee takes precedence over the no-signature flag; the flag only
            // matters when no referee is set.
            if (selRef == null) 
            {
                // Select the "Have No Signature" item if that's set, else select empty item
                if (bNoSig)
                    cb.SelectedIndex = cb.Items.Count - 1;
                else
                    cb.SelectedIndex = 0;
            }
            else
            {
                // Select the item in the combo box, will be index -1 if it can't be found among the round's referees
                cb.SelectedItem = rrVM;
            }
        }

        /// <summary>
        /// Writes the choice straight to the bout. Any combo other than the first three is treated
        /// as referee 4. When no signature is chosen, only the flag changes and the current referee
        /// is left as it is.
        /// </summary>
        private void OnChangeReferee(ComboBox cb, Int64 refID, Boolean bNoSig)
        {
            if (cb == cbReferee1)
            {
                if (!bNoSig)
                    m_bout.Referee1 = m_round.RoundRefs.SingleOrDefault(rr => rr.ID == refID);
                m_bout.NoSignature1 = bNoSig;
            }
            else if (cb == cbReferee2)
            {
                if (!bNoSig)
                    m_bout.Referee2 = m_round.RoundRefs.SingleOrDefault(rr => rr.ID == refID);
                m_bout.NoSignature2 = bNoSig;
            }
            else if (cb == cbReferee3)
            {
                if (!bNoSig)
                    m_bout.Referee3 = m_round.RoundRefs.SingleOrDefault(rr => rr.ID == refID);
                m_bout.NoSignature3 = bNoSig;
            }
            else
            {
                if (!bNoSig)
                    m_bout.Referee4 = m_round.RoundRefs.SingleOrDefault(rr => rr.ID == refID);
                m_bout.NoSignature4 = bNoSig;
            }
        }

        // For efficiency's sake, we can make the same call for each referee combo box
        private void cbReferee_Format(object sender, ListControlConvertEventArgs e)
        {
            // The e.Value is the existing element
            // We replace it with the formatted referee text
            var rr = e.ListItem as RefereeViewModel;
            if (rr != null)
                e.Value = RefereeFormatter.Format(rr, false, false, m_tourn.Authority.UseFIERules, true);
        }

        private void cbReferee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bUpdatingRefs) return; // we update the combo boxes we don't want to update the internal state

            var cb = sender as ComboBox;
            if (cb == null) return;

            Int64 newRefID;
            Boolean bNoSig = false;
            // The last item is the no-signature entry.
            if (cb.SelectedIndex == cb.Items.Count - 1)
            {
                // No signature needed
                newRefID = 0;
                bNoSig = true;
            }
            else
            {
                var selRef = cb.SelectedItem as RefereeViewModel;
                // The empty item has no view model, so ID 0 is passed and the lookup finds no
                // referee unless one has ID 0.
                newRefID = (selRef == null ? 0 : selRef.ID);
            }

            // Call common updating function
            OnChangeReferee(cb, newRefID, bNoSig);
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            if (m_bout == null) return;

            // Need to convert values so we can store the settings and restore on cancel
            String oldStrip = m_bout.StripNum;
            // The text box values are applied only for printing, so the sheet shows what is on
            // screen. They are restored afterwards, but IsPrinted stays set even if the dialog is
            // cancelled.
            m_bout.StripNum = txtStrip.Text.Trim();
            DateTime? oldTime = m_bout.StartTime;
            m_bout.StartTime = dtTime.Checked ? (DateTime?)dtTime.Value : null;

            List<EliminationBout> selBouts = new List<EliminationBout> { m_bout };
            ScoreSheetType sheetType = m_bout.ParentTable.ParentTree.ParentRound.ScoreSheet;
            PrintUtil.PrintDocument(new ElimBoutScoreSheetPrintDoc(m_bout.ParentTable.ParentTree.ParentRound, selBouts, sheetType, false));

            m_bout.IsPrinted = true;

            // When they hit print we don't save strip, time automatically because we always should restore if they
            // cancel the dialog, they must close the dialog with ok for that to happen
            m_bout.StripNum = oldStrip;
            m_bout.StartTime = oldTime;
        }

        private void butTeamMatch_Click(object sender, EventArgs e)
        {
            if (m_bout == null) return;

            String originalFullName = TreeTableNameBuilder.BuildLongName(m_bout.ParentTable.ParentTree, m_bout.ParentTable.TableNum, m_bout.ParentTable.ParentTree.ParentRound.NumByes == 0);
            // BoutIndex is zero-based. For example, BoutIndex 0 in a table of 4 bouts is passed as
            // 1 and 4.
            String matchFullName = String.Format(Strings.ElimBoutOptionsForm_TeamMatchName, originalFullName, m_bout.BoutIndex + 1, m_bout.ParentTable.NumBouts);

            // Need to convert values so we can store the settings and restore on cancel
            String oldStrip = m_bout.StripNum;
            // Apply the edited strip first so the team match form starts from it.
            m_bout.StripNum = txtStrip.Text.Trim();

            Form matchForm;
            if (m_bout.ParentRound.Finished)
            {
                matchForm = new TeamMatchScoreForm(m_uow, m_bout.TeamMatch, matchFullName, true);
            }
            else
            {
                matchForm = new TeamMatchSetupForm(m_uow, m_bout.TeamMatch, matchFullName, m_bout.Completed);
            }

            using (matchForm)
            {
                DialogResult result = matchForm.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                    m_bout.StripNum = oldStrip;
                    // Don't need to restore time since it isn't edited in this dialog and not part of TM settings
                }
                else
                {
                    // Update strip from the TM settings
                    txtStrip.Text = m_bout.StripNum;
                }
            }
        }

        /// <summary>
        /// Referees were already applied on selection; only strip and time wait for OK.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            m_bout.StartTime = dtTime.Checked ? (DateTime?)dtTime.Value : null;
            m_bout.StripNum = txtStrip.Text.Trim();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // This also undoes referee changes made live. IsPrinted is not restored.
            m_bout.StripNum = m_origStrip;
            m_bout.StartTime = m_origTime;
            m_bout.Referee1 = m_origRef1;
            m_bout.Referee2 = m_origRef2;
            m_bout.Referee3 = m_origRef3;
            m_bout.Referee4 = m_origRef4;
            m_bout.NoSignature1 = m_bOrigNoSig1;
            m_bout.NoSignature2 = m_bOrigNoSig2;
            m_bout.NoSignature3 = m_bOrigNoSig3;
            m_bout.NoSignature4 = m_bOrigNoSig4;
        }
    }
}
