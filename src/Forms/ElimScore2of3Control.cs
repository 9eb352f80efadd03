/*
 * Score entry for a bout decided over up to three parts, with one box per fencer for each part.
 * The boxes are held in two arrays indexed by part, and every box shares the base class's Enter
 * handling and maximum check. SetScores and ClearScores fill or empty the boxes, then let the base
 * class show names, withdraw boxes and referees. The form calls ValidateScores before GetScores,
 * which reads parts up to the first empty top box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Score entry for a best-of-three bout: a score box per fencer for each of the three parts.
    /// The winner of two parts wins; a third part is entered only after one part each.
    /// </summary>
    internal partial class ElimScore2of3Control : ElimScoreControlBase
    {
        private readonly TextBox[] m_top;
        private readonly TextBox[] m_bot;

        public ElimScore2of3Control(EditElimBoutScorePresenter pres, Button butNext) : base(pres, butNext)
        {
            InitializeLayout();
            FontFixer.FixFonts(this);
            // Built only after InitializeLayout, which creates the boxes.
            m_top = new[] { txtTop1, txtTop2, txtTop3 };
            m_bot = new[] { txtBot1, txtBot2, txtBot3 };
            // The base class starts score entry from this box.
            m_firstScoreBox = txtTop1;
            foreach (TextBox box in m_top.Concat(m_bot))
            {
                box.KeyUp += txtScore_KeyUp;
                box.KeyPress += txtScore_KeyPress;
                // Leaving a box checks it against the round's maximum and empties it when over.
                box.Leave += (s, e) => CheckScoreOverMax((TextBox)s);
            }
        }

        public override bool ScoreEntryEnabled
        {
            // All six boxes are switched together, so the first stands for the rest.
            get { return txtTop1.Enabled; }
            set
            {
                foreach (TextBox box in m_top.Concat(m_bot))
                {
                    // Turning entry off also erases the text, so stale scores stay out of a
                    // withdrawn bout.
                    if (!value)
                        box.Text = "";
                    box.Enabled = value;
                }
            }
        }

        public override void SetScores(IEnumerable<BoutScore> topScores, IEnumerable<BoutScore> botScores)
        {
            List<BoutScore> top = topScores.ToList();
            List<BoutScore> bot = botScores.ToList();
            for (int i = 0; i < 3; i++)
            {
                // Fewer stored parts leave the later boxes empty; a 2-0 result leaves part three
                // blank.
                m_top[i].Text = i < top.Count ? top[i].ToString() : "";
                m_bot[i].Text = i < bot.Count ? bot[i].ToString() : "";
            }
            // The base call comes last because its ShowBout may turn entry off, and erase these
            // boxes, when a withdraw reason is stored.
            base.SetScores(topScores, botScores);
        }

        public override void ClearScores()
        {
            foreach (TextBox box in m_top.Concat(m_bot))
                box.Text = "";
            base.ClearScores();
        }

        /// <summary>
        /// The parts entered, top then bottom score of each.
        /// </summary>
        public override IEnumerable<BoutScore> GetScores()
        {
            List<BoutScore> scores = new List<BoutScore>();
            // Bottom boxes are parsed without a check, so this depends on ValidateScores having
            // passed.
            for (int i = 0; i < 3 && m_top[i].Text.Trim().Length > 0; i++)
            {
                int t = int.Parse(m_top[i].Text.Trim());
                int b = int.Parse(m_bot[i].Text.Trim());
                // Each part adds top then bottom with its win flag; parts 15-10 and 8-15 give 15
                // won, 10, 8, 15 won.
                scores.Add(new BoutScore(t, t > b));
                scores.Add(new BoutScore(b, b > t));
            }
            return scores;
        }

        /// <summary>
        /// Each part fenced has two different scores; two parts won decide, and a third part is
        /// there exactly when the first two were split.
        /// </summary>
        public override bool ValidateScores()
        {
            int topWins = 0, botWins = 0;
            for (int i = 0; i < 3; i++)
            {
                string t = m_top[i].Text.Trim(), b = m_bot[i].Text.Trim();
                // Parts one and two are always needed; part three only after a 1-1 split.
                bool needed = i < 2 || topWins == botWins;
                if (t.Length == 0 && b.Length == 0)
                {
                    if (needed)
                        return Refuse(Strings.ElimScore2of3Control_MissingScore, m_top[i]);
                    continue;
                }
                // A third part after a 2-0 start is refused.
                if (!needed)
                    return Refuse(Strings.ElimScore2of3Control_InvalidScore4, m_top[i]);
                int ts, bs;
                // A non-number or a tied part is refused with the message for that part's
                // position.
                if (!int.TryParse(t, out ts) || !int.TryParse(b, out bs) || ts == bs)
                    return Refuse(new[] { Strings.ElimScore2of3Control_InvalidScore1, Strings.ElimScore2of3Control_InvalidScore2, Strings.ElimScore2of3Control_InvalidScore3 }[i], m_top[i]);
                if (ts > bs)
                    topWins++;
                else
                    botWins++;
            }
            if (topWins == botWins)
                return Refuse(Strings.ElimScore2of3Control_InvalidScore5, m_top[2]);
            return true;
        }

        private static bool Refuse(string msg, TextBox box)
        {
            MessageBox.Show(msg, Strings.ElimScore2of3Control_InvalidScoreTitle);
            // Focus moves to the top box of the refused part.
            box.Select();
            return false;
        }

        /// <summary>
        /// Only digits reach the boxes.
        /// </summary>
        private void txtScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace passes so a digit can be erased.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }
    }
}
