/*
 * Collects and saves the result of one elimination bout, moving on to later bouts when asked. The
 * constructor builds a presenter for the bout and picks a score control by the round's score
 * sheet. The control reads and checks the boxes, while the presenter holds the bout being shown
 * and writes the result. OK and Next both save through SaveResult, which raises OnBoutScoreChanged
 * only after a successful write. Next then asks the presenter for the next bout and shows it. A
 * database failure shows the main view's error and keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Enters the result of an elimination bout: the bout (table, bout X of Y, where the winner
    /// and loser go), the scores or who withdrew, was excluded or did not show up, and the
    /// referees. OK saves and closes, Next saves and shows the next bout to be fenced, Clear
    /// Scores takes the result back. OnBoutScoreChanged tells the round's view after each save.
    /// </summary>
    internal partial class EditElimBoutScoreForm : Form
    {
        /// <summary>
        /// Holds the bout being shown; MoveToNextBout replaces it, so ShowBout always reads the
        /// bout from here rather than keeping its own copy.
        /// </summary>
        private readonly EditElimBoutScorePresenter m_pres;
        private readonly IMainView m_mainView;
        private ElimScoreControlBase m_scoreControl;

        public event Action<IUnitOfWork, long> OnBoutScoreChanged;

        public EditElimBoutScoreForm(IUnitOfWork uow, long boutID, Tournament t, IMainView mainView)
        {
            // Made first because the score sheet chosen below comes from the presenter's round.
            m_pres = new EditElimBoutScorePresenter(uow, boutID);
            m_mainView = mainView;
            InitializeComponent();
            FontFixer.FixFonts(this);
            butOk.Text = Strings.General_OK;
            butNext.Text = Strings.Wizard_Next;
            butCancel.Text = Strings.General_Cancel;
            butClear.Text = Strings.EditElimBoutScoreForm_ClearScoresCaption;
            Text = Strings.EditElimBoutScoreForm_ChangeScoresCaption;

            // A best-of-three sheet has three parts to enter, the others one score a side.
            if (m_pres.Round.ScoreSheet == ScoreSheetType.BestTwoOfThree)
                m_scoreControl = new ElimScore2of3Control(m_pres, butNext);
            else
                m_scoreControl = new ElimScoreSingleControl(m_pres, butNext);
            // Placed at the panel's top-left corner.
            m_scoreControl.Location = new System.Drawing.Point(0, 0);
            panelScore.Controls.Add(m_scoreControl);
            // Runs only after the score control is in the panel, since ShowBout fills that
            // control.
            ShowBout();
        }

        private void ShowBout()
        {
            EliminationBout b = m_pres.Bout;
            TreeTable table = b.ParentTable;
            // BoutIndex counts from zero, so the first bout of an 8-bout table is passed as 1 and
            // 8.
            lblBout.Text = TreeTableNameBuilder.BuildLongName(table, b.Round.NumByes == 0) + "   "
                           + string.Format(Strings.EditElimBoutScoreForm_BoutXofY, b.BoutIndex + 1, table.NumBouts)
                           + "   ID#" + b.QuickID;
            lblWinnerTo.Text = NextText(Strings.EditElimBoutScoreForm_WinnerTo, b, true);
            lblLoserTo.Text = NextText(Strings.EditElimBoutScoreForm_LoserTo, b, false);

            // An undetermined score on either side means no result yet, so the boxes are emptied
            // instead of showing partial numbers.
            if (b.Score1.Undetermined || b.Score2.Undetermined)
                m_scoreControl.ClearScores();
            else
                m_scoreControl.SetScores(b.TopScores, b.BottomScores);
            m_scoreControl.ShowBout();
            // Clearing is offered only for a completed bout.
            butClear.Enabled = b.Completed;
        }

        private static string NextText(string title, EliminationBout b, bool winner)
        {
            bool top;
            // The round's behavior gives the following bout and, through top, which slot of it the
            // competitor fills.
            EliminationBout next = winner ? b.Round.Behavior.GetWinnerNextBout(b, out top) : b.Round.Behavior.GetLoserNextBout(b, out top);
            // No following bout leaves the label blank.
            if (next == null)
                return "";
            return title + " " + next.QuickID + " (" + (top ? Strings.EditElimBoutScoreForm_Top : Strings.EditElimBoutScoreForm_Bottom) + ")";
        }

        /// <summary>
        /// Saves what was entered; false when the scores don't make a result.
        /// </summary>
        private bool SaveResult()
        {
            WDXReason? topWDX = m_scoreControl.TopWDX;
            WDXReason? botWDX = m_scoreControl.BottomWDX;
            List<BoutScore> top = new List<BoutScore>();
            List<BoutScore> bot = new List<BoutScore>();
            // When either side has a withdraw, exclusion or no-show reason, no scores are read and
            // both lists go to the presenter empty.
            if (!topWDX.HasValue && !botWDX.HasValue)
            {
                // The maximum check runs first and empties any box over the limit; only then are
                // the parts checked as a result.
                if (!m_scoreControl.CheckScoresOverMax() || !m_scoreControl.ValidateScores())
                    return false;
                List<BoutScore> scores = m_scoreControl.GetScores().ToList();
                // GetScores alternates top and bottom, so [15, 12] becomes top [15] and bottom
                // [12]; an unpaired last entry would be dropped.
                for (int i = 0; i + 1 < scores.Count; i += 2)
                {
                    top.Add(scores[i]);
                    bot.Add(scores[i + 1]);
                }
            }
            try
            {
                m_pres.SetResult(top, bot, topWDX, botWDX, m_scoreControl.SelectedReferee, m_scoreControl.SelectedVideoReferee);
            }
            catch (FTDatabaseException ex)
            {
                // Returning false keeps the form open and raises no change event.
                m_mainView.ShowDatabaseException(ex);
                return false;
            }
            // Raised only once the presenter has stored the result.
            RaiseChanged();
            return true;
        }

        private void RaiseChanged()
        {
            // No subscriber means nothing to tell.
            if (OnBoutScoreChanged != null)
                OnBoutScoreChanged(m_pres.UnitOfWork, m_pres.Round.ID);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; a refused or failed save leaves it open
            // for correction.
            if (SaveResult())
                DialogResult = DialogResult.OK;
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            if (!SaveResult())
                return;
            // False when there is no further bout, so the form closes as OK.
            if (m_pres.MoveToNextBout())
                ShowBout();
            else
                DialogResult = DialogResult.OK;
        }

        private void butClear_Click(object sender, EventArgs e)
        {
            if (!UIUtil.ShowYesNoPrompt(Strings.EditElimBoutScoreForm_ConfirmClear, Strings.EditElimBoutScoreForm_ClearScoresCaption, true))
                return;
            try
            {
                m_pres.ClearResult();
            }
            catch (FTDatabaseException ex)
            {
                m_mainView.ShowDatabaseException(ex);
                return;
            }
            // The round's view is told first, then the form redraws the now-empty bout.
            RaiseChanged();
            ShowBout();
        }
    }
}
