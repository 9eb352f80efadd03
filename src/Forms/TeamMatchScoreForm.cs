/*
 * Builds one row of controls per leg, fills them from the match, and writes each edit straight
 * back into the match's encounters. Before that, the constructor copies every encounter into
 * m_saved, and FormClosed writes those copies back unless the form closed with OK. A fencer change
 * calls Substitute, and a score box losing focus calls SetLegScores. After either, the whole grid
 * is redrawn from the match, because a change to one leg can alter the others. UpdateLegs sets
 * m_bUpdating while it writes into the controls, so that its own selections are not taken as
 * substitutions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The legs of a relay team match: who fenced each leg (a fencer chosen for a leg also
    /// fences the later legs of that place not yet fenced: a substitution) and the running
    /// totals after it, with each leg's touches. Changes go to the match as they are made; Cancel
    /// puts the legs back as they were; OK gives a finished match's result to its bout. The caller
    /// saves.
    /// </summary>
    public partial class TeamMatchScoreForm : Form
    {
        private readonly TeamMatch m_match;
        private readonly bool m_bReadOnly;
        /// <summary>
        /// Separate TeamEncounter copies of each leg's fencers, places and totals, taken before any
        /// edit; FormClosed restores fencers and totals from them.
        /// </summary>
        private readonly List<TeamEncounter> m_saved;
        /// <summary>
        /// Each array is indexed by leg, so m_fencersA[i], m_scoresA[i] and m_touchesA[i] all
        /// belong to leg i.
        /// </summary>
        private readonly ComboBox[] m_fencersA = new ComboBox[TeamMatch.kNumLegs];
        private readonly ComboBox[] m_fencersB = new ComboBox[TeamMatch.kNumLegs];
        private readonly TextBox[] m_scoresA = new TextBox[TeamMatch.kNumLegs];
        private readonly TextBox[] m_scoresB = new TextBox[TeamMatch.kNumLegs];
        private readonly Label[] m_touchesA = new Label[TeamMatch.kNumLegs];
        private readonly Label[] m_touchesB = new Label[TeamMatch.kNumLegs];
        /// <summary>
        /// True while UpdateLegs sets SelectedItem, which raises SelectedIndexChanged; the handler
        /// must then do nothing.
        /// </summary>
        private bool m_bUpdating;

        public TeamMatchScoreForm(IUnitOfWork uow, TeamMatch match, string matchName, bool bReadOnly)
        {
            m_match = match;
            m_bReadOnly = bReadOnly;
            m_saved = match.Encounters.Select(e => new TeamEncounter
            {
                FencerA = e.FencerA, FencerB = e.FencerB, ANum = e.ANum, BNum = e.BNum, AScore = e.AScore, BScore = e.BScore
            }).ToList();

            InitializeComponent();
            FontFixer.FixFonts(this);

            Text = matchName;
            lblMatch.Text = matchName;
            lblTeamA.Text = match.TeamA.Name;
            lblTeamB.Text = match.TeamB.Name;
            lblFencerA.Text = lblFencerB.Text = Strings.TeamMatchPrintDocument_Fencer;
            lblScoreA.Text = lblScoreB.Text = Strings.TeamMatchPrintDocument_Score;
            lblTouchesA.Text = lblTouchesB.Text = Strings.TeamMatchPrintDocument_Touches;
            butClear.Text = Strings.TeamMatchScoreForm_ClearScores;
            butOK.Text = Strings.Button_OK;
            butCancel.Text = Strings.Button_Cancel;
            // In read-only mode the combos are also disabled and the score boxes read-only,
            // through m_bReadOnly in the control factories.
            butClear.Enabled = !bReadOnly;

            for (int i = 0; i < TeamMatch.kNumLegs; i++)
                AddLegRow(i);
            UpdateLegs();
        }

        /// <summary>
        /// The controls of leg i: its places, each side's fencer, total and touches.
        /// </summary>
        private void AddLegRow(int i)
        {
            TeamEncounter enc = m_match.GetEncounter(i);
            // Leg i goes in table row i + 1, and column 0 shows its places. The other six columns
            // mirror the two sides: fencer, total and touches for A, then touches, total and
            // fencer for B.
            tableLegs.Controls.Add(new Label { Text = enc.ANum + "-" + enc.BNum, AutoSize = true, Anchor = AnchorStyles.Left }, 0, i + 1);
            m_fencersA[i] = NewFencerCombo(m_match.TeamA, m_match.AlternateA);
            m_scoresA[i] = NewScoreBox();
            m_touchesA[i] = new Label { AutoSize = true, Anchor = AnchorStyles.None };
            m_touchesB[i] = new Label { AutoSize = true, Anchor = AnchorStyles.None };
            m_scoresB[i] = NewScoreBox();
            m_fencersB[i] = NewFencerCombo(m_match.TeamB, m_match.AlternateB);
            Control[] row = { m_fencersA[i], m_scoresA[i], m_touchesA[i], m_touchesB[i], m_scoresB[i], m_fencersB[i] };
            for (int c = 0; c < row.Length; c++)
                tableLegs.Controls.Add(row[c], c + 1, i + 1);
        }

        private ComboBox NewFencerCombo(Team team, EventFencer alt)
        {
            // DropDownList allows only the team's own fencers, and FormattingEnabled lets the
            // Format handler name them, adding the alternate marker for alt.
            ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 170, Enabled = !m_bReadOnly, FormattingEnabled = true };
            cb.Items.AddRange(team.EventFencers.Cast<object>().ToArray());
            cb.Format += (s, e) =>
            {
                EventFencer ef = e.ListItem as EventFencer;
                if (ef != null)
                    e.Value = NameBuilder.MakeLongName(ef) + (ef == alt ? " (" + Strings.TeamMatchScoreControl_Alt + ")" : "");
            };
            cb.SelectedIndexChanged += cbFencer_SelectedIndexChanged;
            return cb;
        }

        private TextBox NewScoreBox()
        {
            // MaxLength 2 limits a typed total to two digits, and the total is checked on Leave,
            // not on every keystroke.
            TextBox tb = new TextBox { Width = 40, MaxLength = 2, ReadOnly = m_bReadOnly, TextAlign = HorizontalAlignment.Center };
            tb.Leave += txtScore_Leave;
            return tb;
        }

        /// <summary>
        /// Shows the legs as the match has them.
        /// </summary>
        private void UpdateLegs()
        {
            m_bUpdating = true;
            for (int i = 0; i < TeamMatch.kNumLegs; i++)
            {
                TeamEncounter enc = m_match.GetEncounter(i);
                // The first leg has no previous leg, so its touches count from 0.
                TeamEncounter prev = i == 0 ? null : m_match.GetEncounter(i - 1);
                m_fencersA[i].SelectedItem = enc.FencerA;
                m_fencersB[i].SelectedItem = enc.FencerB;
                // A negative total marks a leg not yet scored and shows blank.
                m_scoresA[i].Text = enc.AScore < 0 ? "" : enc.AScore.ToString();
                m_scoresB[i].Text = enc.BScore < 0 ? "" : enc.BScore.ToString();
                m_touchesA[i].Text = Touches(enc.AScore, prev == null ? 0 : prev.AScore);
                m_touchesB[i].Text = Touches(enc.BScore, prev == null ? 0 : prev.BScore);
            }
            m_bUpdating = false;
        }

        /// <summary>
        /// A leg's touches: its total less the leg before's; blank when either is missing.
        /// </summary>
        private static string Touches(int total, int prevTotal)
        {
            // For example, Touches(15, 10) gives "5", and Touches(15, -1) gives "" because the leg
            // before is unscored.
            return total < 0 || prevTotal < 0 ? "" : (total - prevTotal).ToString();
        }

        private void cbFencer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bUpdating)
                return;
            ComboBox cb = (ComboBox)sender;
            // The combo belongs to exactly one side array, and its position in that array is the
            // leg.
            bool sideA = m_fencersA.Contains(cb);
            int leg = Array.IndexOf(sideA ? m_fencersA : m_fencersB, cb);
            EventFencer ef = cb.SelectedItem as EventFencer;
            // A cleared selection substitutes nobody, but the grid is still redrawn.
            if (ef != null)
                m_match.Substitute(leg, sideA, ef);
            UpdateLegs();
        }

        /// <summary>
        /// Takes a leg's totals once both are typed (or both cleared); totals that don't run up
        /// to 45 are refused.
        /// </summary>
        private void txtScore_Leave(object sender, EventArgs e)
        {
            if (m_bReadOnly)
                return;
            TextBox tb = (TextBox)sender;
            // The box is in only one array, where IndexOf gives the leg; the other array gives -1,
            // so Max picks the leg.
            int leg = Math.Max(Array.IndexOf(m_scoresA, tb), Array.IndexOf(m_scoresB, tb));
            int a, b;
            // Blank reads as -1; text that is not a non-negative number refuses the edit.
            if (!ReadScore(m_scoresA[leg], out a) || !ReadScore(m_scoresB[leg], out b))
            {
                Refuse();
                return;
            }
            // With one total typed and the other blank (for example a = 12, b = -1), nothing is
            // stored yet, so the user can fill the second box.
            if ((a < 0) != (b < 0))
                return;
            // Both blank arrive as -1 and -1 and are passed on as well; a false return from the
            // match refuses the totals.
            if (!m_match.SetLegScores(leg, a, b))
                Refuse();
            UpdateLegs();
        }

        private static bool ReadScore(TextBox tb, out int score)
        {
            score = -1;
            // && binds tighter than ||, so a blank box succeeds with -1. Otherwise the text must
            // parse and be 0 or more.
            return tb.Text.Trim().Length == 0 || int.TryParse(tb.Text.Trim(), out score) && score >= 0;
        }

        private void Refuse()
        {
            UIUtil.ShowWarning(Strings.PoolGrid_InvalidScore + "\n" + string.Format(Strings.ElimScoreControlBase_ValidScoreRange, TeamMatch.kMaxScore));
            // Redrawing from the match throws away the refused text.
            UpdateLegs();
        }

        private void butClear_Click(object sender, EventArgs e)
        {
            if (!UIUtil.ShowYesNoPrompt(Strings.TeamMatchScoreForm_ConfirmClear, Strings.TeamMatchScoreForm_ClearScores, true))
                return;
            m_match.ClearScores();
            UpdateLegs();
        }

        /// <summary>
        /// A match fenced to its end gives its result to the bout.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            // A read-only form changes nothing, so no result is applied.
            if (!m_bReadOnly)
                m_match.ApplyResult();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel puts the legs back as they were.
        /// </summary>
        private void TeamMatchScoreForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close other than OK, including the window's close box, restores the legs.
            if (DialogResult == DialogResult.OK)
                return;
            // Only fencers and totals are written back; ANum and BNum stay as the match has them.
            for (int i = 0; i < m_saved.Count; i++)
            {
                TeamEncounter enc = m_match.GetEncounter(i);
                enc.FencerA = m_saved[i].FencerA;
                enc.FencerB = m_saved[i].FencerB;
                enc.AScore = m_saved[i].AScore;
                enc.BScore = m_saved[i].BScore;
            }
        }
    }
}
