using System;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Enters the three bouts of an ABC team pool bout, A against A, B against B and C against
    /// C; side A is the pool bout's Competitor1, as labelled. Each bout needs a winner (unequal
    /// scores). OK means the match was saved in the model (the caller saves the unit of work).
    /// </summary>
    public partial class EditABCTeamMatchForm : Form
    {
        private readonly ABCTeamMatch m_match;

        public EditABCTeamMatchForm(ABCTeamMatch match)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            m_match = match;
            Bout b = match.ParentBout;
            lblSideA.Text = b == null || b.Competitor1 == null ? "A" : NameBuilder.BuildName(b.Competitor1, false);
            lblSideB.Text = b == null || b.Competitor2 == null ? "B" : NameBuilder.BuildName(b.Competitor2, false);
            Show(udAA, match.ScoreAA);
            Show(udAB, match.ScoreAB);
            Show(udAC, match.ScoreAC);
            Show(udBA, match.ScoreBA);
            Show(udBB, match.ScoreBB);
            Show(udBC, match.ScoreBC);
            chkEntered.Checked = !match.ScoreAA.Undetermined;
            butOk.Click += butOk_Click;
        }

        private static void Show(NumericUpDown ud, BoutScore s)
        {
            ud.Value = s.Undetermined ? 0 : Math.Min(ud.Maximum, s.Score);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            if (!chkEntered.Checked)
            {
                m_match.ScoreAA = m_match.ScoreAB = m_match.ScoreAC = new BoutScore();
                m_match.ScoreBA = m_match.ScoreBB = m_match.ScoreBC = new BoutScore();
                DialogResult = DialogResult.OK;
                return;
            }
            if (udAA.Value == udBA.Value || udAB.Value == udBB.Value || udAC.Value == udBC.Value)
            {
                // The form stays open with the scores typed: only a valid entry sets its result.
                MessageBox.Show(Strings.PoolGrid_InvalidScore, Strings.PoolGrid_InvalidScoreTitle);
                return;
            }
            m_match.ScoreAA = new BoutScore((int)udAA.Value, udAA.Value > udBA.Value);
            m_match.ScoreBA = new BoutScore((int)udBA.Value, udBA.Value > udAA.Value);
            m_match.ScoreAB = new BoutScore((int)udAB.Value, udAB.Value > udBB.Value);
            m_match.ScoreBB = new BoutScore((int)udBB.Value, udBB.Value > udAB.Value);
            m_match.ScoreAC = new BoutScore((int)udAC.Value, udAC.Value > udBC.Value);
            m_match.ScoreBC = new BoutScore((int)udBC.Value, udBC.Value > udAC.Value);
            DialogResult = DialogResult.OK;
        }
    }
}
