/*
 * Collects a dual meet setup for a round: which team is home, whether fencers are shown as letters
 * or numbers, the bout order, and three fencers per team for each weapon that is checked. The
 * constructor fills every team A combo with Team1's fencers and every team B combo with Team2's,
 * each list headed by a blank entry. UpdateAll relabels the slots whenever the labelling or the
 * home side changes. OK checks the entries, builds a DualMeetMatch for each checked weapon and
 * hands all three, with null for unchecked ones, to the round.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using System.Linq;
namespace ValneTix.UI.Forms
{
    public partial class DualMeetMatchSetupForm : Form
    {
        /// <summary>
        /// The round being set up; OK writes its home flag and its matches.
        /// </summary>
        DualMeetRound m_round;
        /// <summary>
        /// Foil, epee, then saber, slots A, B, C; used only to fill the item lists.
        /// </summary>
        ComboBox[] m_aCombos;
        ComboBox[] m_bCombos;
        public DualMeetMatchSetupForm(DualMeetRound dmr)
        {
            m_round = dmr;
            InitializeComponent();

            FontFixer.FixFonts(this);

            txtTeamA.Text = dmr.Team1.Name;
            txtTeamB.Text = dmr.Team2.Name;

            // Setting these raises the home/away handlers, which run UpdateAll before the combos
            // are filled; that works because UpdateAll touches only labels and radio text.
            rbHomeA.Checked = dmr.Team1IsHome;
            rbHomeB.Checked = !dmr.Team1IsHome;

            m_aCombos = new ComboBox[] { cbFoilAA, cbFoilAB, cbFoilAC, cbEpeeAA, cbEpeeAB, cbEpeeAC, cbSaberAA, cbSaberAB, cbSaberAC };
            m_bCombos = new ComboBox[] { cbFoilBA, cbFoilBB, cbFoilBC, cbEpeeBA, cbEpeeBB, cbEpeeBC, cbSaberBA, cbSaberBB, cbSaberBC };

            var aFencers = dmr.Team1.EventFencers.ToArray();
            var bFencers = dmr.Team2.EventFencers.ToArray();

            foreach (var cs in m_aCombos)
            {
                // The leading blank string lets a slot be empty; it casts to null as an
                // EventFencer, so OK treats it as unspecified.
                cs.Items.Add("");
                cs.Items.AddRange(aFencers);
            }

            foreach (var cs in m_bCombos)
            {
                cs.Items.Add("");
                cs.Items.AddRange(bFencers);
            }

            // The designer checks the NJIFA order by default; an NCAA authority switches the
            // default.
            if (dmr.ParentEvent.Authority.Abbreviation == "NCAA")
            {
                rbNCAAOrder.Checked = true;
            }
            UpdateAll();
        }

        /// <summary>
        /// In letter mode both teams read A, B, C whatever the home side. In number mode the home
        /// team gets 1 to 3 and the away team 4 to 6. For example, with team B home, B's slots read
        /// 1, 2, 3 and A's read 4, 5, 6. Only the text changes: selections stay, and OK still
        /// passes team A's combos as the first array.
        /// </summary>
        private void UpdateAll()
        {
            if (rbLetter.Checked)
            {
                rbNJOrder.Text = "NJIFA order:  A-A, B-B, C-C, B-A, C-B, A-C, C-A, A-B, B-C";
                rbNCAAOrder.Text = "NCAA order:  C-C, A-B, B-A, A-C, C-A, B-B, A-A, B-C, C-B";

                lblFoilAA.Text = "A"; lblFoilAB.Text = "B"; lblFoilAC.Text = "C";
                lblEpeeAA.Text = "A"; lblEpeeAB.Text = "B"; lblEpeeAC.Text = "C";
                lblSaberAA.Text = "A"; lblSaberAB.Text = "B"; lblSaberAC.Text = "C";

                lblFoilBA.Text = "A"; lblFoilBB.Text = "B"; lblFoilBC.Text = "C";
                lblEpeeBA.Text = "A"; lblEpeeBB.Text = "B"; lblEpeeBC.Text = "C";
                lblSaberBA.Text = "A"; lblSaberBB.Text = "B"; lblSaberBC.Text = "C";
            }
            else
            {
                rbNJOrder.Text = "NJIFA order:  1-4, 2-5, 3-6, 2-4, 3-5, 1-6, 3-4, 1-5, 2-6";
                rbNCAAOrder.Text = "NCAA order:  3-6, 1-5, 2-4, 1-6, 3-4, 2-5, 1-4, 2-6, 3-5";

                if (rbHomeA.Checked)
                {
                    lblFoilAA.Text = "1"; lblFoilAB.Text = "2"; lblFoilAC.Text = "3";
                    lblEpeeAA.Text = "1"; lblEpeeAB.Text = "2"; lblEpeeAC.Text = "3";
                    lblSaberAA.Text = "1"; lblSaberAB.Text = "2"; lblSaberAC.Text = "3";

                    lblFoilBA.Text = "4"; lblFoilBB.Text = "5"; lblFoilBC.Text = "6";
                    lblEpeeBA.Text = "4"; lblEpeeBB.Text = "5"; lblEpeeBC.Text = "6";
                    lblSaberBA.Text = "4"; lblSaberBB.Text = "5"; lblSaberBC.Text = "6";
                }
                else
                {
                    lblFoilAA.Text = "4"; lblFoilAB.Text = "5"; lblFoilAC.Text = "6";
                    lblEpeeAA.Text = "4"; lblEpeeAB.Text = "5"; lblEpeeAC.Text = "6";
                    lblSaberAA.Text = "4"; lblSaberAB.Text = "5"; lblSaberAC.Text = "6";

                    lblFoilBA.Text = "1"; lblFoilBB.Text = "2"; lblFoilBC.Text = "3";
                    lblEpeeBA.Text = "1"; lblEpeeBB.Text = "2"; lblEpeeBC.Text = "3";
                    lblSaberBA.Text = "1"; lblSaberBB.Text = "2"; lblSaberBC.Text = "3";
                }
            }
        }

        /// <summary>
        /// Shows fencers by their long name; the blank string entry is not an EventFencer and keeps
        /// its own text.
        /// </summary>
        private void FormatEventFencer(object sender, ListControlConvertEventArgs e)
        {
            EventFencer ef = e.ListItem as EventFencer;
            if (ef != null)
            {
                e.Value = NameBuilder.MakeLongName(ef);
            }
        }

        /// <summary>
        /// Both rbLetter and rbNumber raise this, so one switch runs UpdateAll twice, which gives
        /// the same labels each time.
        /// </summary>
        private void LetterNumberChanged(object sender, EventArgs e)
        {
            UpdateAll();
        }

        /// <summary>
        /// Disabling the group box locks its combos; their selections stay but OK ignores them
        /// while the weapon is unchecked.
        /// </summary>
        private void chkFoil_CheckedChanged(object sender, EventArgs e)
        {
            gbFoil.Enabled = chkFoil.Checked;
        }

        private void chkEpee_CheckedChanged(object sender, EventArgs e)
        {
            gbEpee.Enabled = chkEpee.Checked;
        }

        private void chkSaber_CheckedChanged(object sender, EventArgs e)
        {
            gbSaber.Enabled = chkSaber.Checked;
        }

        /// <summary>
        /// The two teams' radios sit in separate panels, so they are not one group; this keeps the
        /// teams opposite. Checking rbHomeA sets rbAwayB, whose handler sets rbAwayA's partner
        /// rbHomeA, already checked, so the chain stops there.
        /// </summary>
        private void A_HomeAwayCheckChanged(object sender, EventArgs e)
        {
            if (rbHomeA.Checked) rbAwayB.Checked = true;
            else if (rbAwayA.Checked) rbHomeB.Checked = true;

            UpdateAll();
        }
        private void B_HomeAwayCheckChanged(object sender, EventArgs e)
        {
            if (rbHomeB.Checked) rbAwayA.Checked = true;
            else if (rbAwayB.Checked) rbHomeA.Checked = true;

            UpdateAll();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // Each failed check warns and returns without setting DialogResult, so the dialog
            // stays open for correction.
            if (!chkFoil.Checked && !chkEpee.Checked && !chkSaber.Checked)
            {
                UIUtil.ShowWarning("At least one weapon must be selected to be fenced!");
                return;
            }

            m_round.Team1IsHome = rbHomeA.Checked;

            DualMeetMatch foil = null;
            if (chkFoil.Checked)
            {
                var A = cbFoilAA.SelectedItem as EventFencer;
                var B = cbFoilAB.SelectedItem as EventFencer;
                var C = cbFoilAC.SelectedItem as EventFencer;
                var X = cbFoilBA.SelectedItem as EventFencer;
                var Y = cbFoilBB.SelectedItem as EventFencer;
                var Z = cbFoilBC.SelectedItem as EventFencer;
                // Null here means the blank entry or no selection at all.
                if (A == null || B == null || C == null || X == null || Y == null || Z == null)
                {
                    UIUtil.ShowWarning("One or more foil fencers are not specified.");
                    return;
                }

                foil = new DualMeetMatch(m_round, Weapon.Foil);
                // The first flag picks letter labelling and the second the NJIFA order over NCAA;
                // team A's fencers are always passed first.
                foil.CreateEncounters(rbLetter.Checked, rbNJOrder.Checked, new[] { A, B, C }, new[] { X, Y, Z });
            }

            DualMeetMatch epee = null;
            if (chkEpee.Checked)
            {
                var A = cbEpeeAA.SelectedItem as EventFencer;
                var B = cbEpeeAB.SelectedItem as EventFencer;
                var C = cbEpeeAC.SelectedItem as EventFencer;
                var X = cbEpeeBA.SelectedItem as EventFencer;
                var Y = cbEpeeBB.SelectedItem as EventFencer;
                var Z = cbEpeeBC.SelectedItem as EventFencer;
                if (A == null || B == null || C == null || X == null || Y == null || Z == null)
                {
                    UIUtil.ShowWarning("One or more epee fencers are not specified.");
                    return;
                }

                epee = new DualMeetMatch(m_round, Weapon.Epee);
                epee.CreateEncounters(rbLetter.Checked, rbNJOrder.Checked, new[] { A, B, C }, new[] { X, Y, Z });
            }

            DualMeetMatch saber = null;
            if (chkSaber.Checked)
            {
                var A = cbSaberAA.SelectedItem as EventFencer;
                var B = cbSaberAB.SelectedItem as EventFencer;
                var C = cbSaberAC.SelectedItem as EventFencer;
                var X = cbSaberBA.SelectedItem as EventFencer;
                var Y = cbSaberBB.SelectedItem as EventFencer;
                var Z = cbSaberBC.SelectedItem as EventFencer;
                if (A == null || B == null || C == null || X == null || Y == null || Z == null)
                {
                    UIUtil.ShowWarning("One or more saber fencers are not specified.");
                    return;
                }

                saber = new DualMeetMatch(m_round, Weapon.Saber);
                saber.CreateEncounters(rbLetter.Checked, rbNJOrder.Checked, new[] { A, B, C }, new[] { X, Y, Z });
            }

            m_round.SetMatches(foil, epee, saber);
            // Reached only when every checked weapon has all six fencers; setting the result
            // closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
