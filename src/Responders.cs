/*
 * Windows Forms answers to the questions the presenters ask while an event moves from round to
 * round. Each responder method shows a prompt, a warning or a modal form, then turns its
 * DialogResult into the bool, count or list the caller expects. Cancel comes back either as a
 * return value or through an out flag. ResponderBase keeps the unit of work given to the
 * constructor, so forms that read or change data work in the caller's session. FIEDocumentNumber
 * holds the code strings passed to report headers. Every form here is disposed by a using block
 * once its dialog closes.
 */
using System;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Service;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI.Properties;
using System.Xml.Serialization;
using log4net;

namespace ValneTix.UI
{
    // Class to hold any FIE document numbers for the reports
    internal class FIEDocumentNumber
    {
        /// <summary>
        /// Each constant is the document code a report passes when it builds its header;
        /// FIEChangeReport, for one, passes EventChangeReport to Report.GetEventReportHeader.
        /// </summary>
        public const string CompetitorList = "FE_FIE_0001";
        public const string RefereeList = "FE_FIE_0002";
        public const string DTMemberList = "FE_FIE_0003";
        public const string EventFormat = "FE_FIE_0004";
        public const string EventChangeReport = "FE_FIE_0004";
        public const string CompetitorsWithByes = "FE_FIE_0005";
        public const string PoolAssignments = "FE_FIE_0006";
        public const string PoolsWithScores = "FE_FIE_0007";
        public const string PoolResults = "FE_FIE_0008";
        public const string TableauForDT = "FE_FIE_0009";
        public const string TableauForPosting = "FE_FIE_0010";
        public const string TableauWithScores = "FE_FIE_0011";
        public const string FinalResults = "FE_FIE_0012";
        public const string AllMedalists = "FE_FIE_0013";
        public const string CountryMedalCounts = "FE_FIE_0014";
        public const string CountryMedalRanking = "FE_FIE_0015";
        public const string Statistics = "FE_FIE_0016";
        public const string RefereeUsage = "FE_FIE_0017";
    }

    /// <summary>
    /// Lets the operator break a tie between two competitors on the same score. Yes returns true
    /// and No returns false. Cancel also returns false but sets bCancel, so a caller has to check
    /// bCancel before it reads the result as a choice.
    /// </summary>
    internal class BreakTieResponder : IBreakTieResponder
    {
        public bool OnTieScore(Competitor c1, Competitor c2, int score, out bool bCancel)
        {
            // Assigned first because an out parameter must be set on every path, including the Yes
            // and No returns below.
            bCancel = false;
            string name1 = NameBuilder.BuildName(c1, false);
            string name2 = NameBuilder.BuildName(c2, false);
            BreakTieForm form = new BreakTieForm(name1, name2, score);
            using (form)
            {
                // Any result other than Cancel or Yes, such as No, falls through to a false
                // return.
                DialogResult dr = form.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    bCancel = true;
                    return false;
                }
                return dr == DialogResult.Yes;
            }
        }
    }

    /// <summary>
    /// Shared base for the responders: it holds the unit of work the presenter hands in and
    /// switches the wait cursor for long steps.
    /// </summary>
    internal abstract class ResponderBase : IResponder
    {
        /// <summary>
        /// The caller's session. Forms built from it, such as InitialSeedingForm and
        /// AwardRatingsForm, see and change the same objects the caller works on.
        /// </summary>
        protected IUnitOfWork m_uow;

        protected ResponderBase(IUnitOfWork uow)
        {
            m_uow = uow;
        }

        /// <summary>
        /// Only picks between the wait and the default cursor, so a caller that sets true has to
        /// call again with false to put the cursor back.
        /// </summary>
        public void SetWaitCursor(bool bWait)
        {
            if (bWait)
                Cursor.Current = Cursors.WaitCursor;
            else
                Cursor.Current = Cursors.Default;
        }

        public IUnitOfWork UnitOfWork
        {
            get { return m_uow; }
        }
    }

    /// <summary>
    /// Answers the checks and choices made while a round is finished and the next one is set up or
    /// the event is closed: check-in state, eligibility, seeding, pool and elimination options,
    /// ties, barrages, ratings and qualifiers.
    /// </summary>
    internal class ChangeRoundResponder : ResponderBase, IChangeRoundResponder
    {
        static readonly ILog s_log = LogManager.GetLogger(typeof(ChangeRoundResponder));

        public ChangeRoundResponder(IUnitOfWork uow)
            : base(uow)
        {
        }

        public bool OnRegNotClosed()
        {
            return UIUtil.ShowYesNoPrompt(Strings.ChangeRoundResponder_NotClosed, Strings.ChangeRoundResponder_CloseCheckIn, false);
        }

        public void OnNoCompetitorsError()
        {
            UIUtil.ShowWarning(Strings.FinishRoundResponder_NoCompetitors);
        }

        public bool OnIneligibleFencers(Dictionary<Person, Eligibility> badList, bool bIsQualifier)
        {
            return UIUtil.ShowIneligibleFencerForm(badList, true, bIsQualifier);
        }

        public bool OnExpiredMemberships(List<Person> badMems, bool bIsQualifier)
        {
            ExpiredMembershipsForm form = new ExpiredMembershipsForm(badMems, bIsQualifier);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// True only when the absent-competitor form closes with OK; any other way of closing
        /// counts as declining.
        /// </summary>
        public bool OnAbsentCompetitors(FencingEvent ev)
        {
            AbsentCompetitorsForm form = new AbsentCompetitorsForm(ev);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns false only when the seeding form is cancelled; OK or any other result returns
        /// true. bKeepNewSeeding is read from the form only on Cancel and stays false otherwise.
        /// </summary>
        public bool OnShowInitialSeeding(FencingEvent ev, out bool bKeepNewSeeding)
        {
            bKeepNewSeeding = false;

            InitialSeedingForm form = new InitialSeedingForm(m_uow, true, ev);
            using (form)
            {
                DialogResult dlgRes = form.ShowDialog();

                if (dlgRes == DialogResult.Cancel)
                {
                    // Read inside the using block, before the form is disposed.
                    bKeepNewSeeding = form.KeepNewSeeding;
                    return false;
                }
            }

            return true;
        }

        public string CloseRegTimeMarkString
        {
            get { return Strings.TimeMark_CheckInClosed; }
        }

        public bool OnSelectNextRound(NewRoundParams nrp, int numActive)
        {
            SelectNextRoundForm form = new SelectNextRoundForm(nrp, numActive);
            using(form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        public bool BreakTieAtTopNByes(List<Competitor> comps, List<Competitor> byes, int topN, int numToPromote, bool bBarrage)
        {
            BreakTieAtTopNByesForm form = new BreakTieAtTopNByesForm(comps, byes, topN, numToPromote, bBarrage);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        public void OnTooFewPoolCompetitors()
        {
            UIUtil.ShowWarning(Strings.ChangeRoundResponder_PoolMinComps);
        }

        public bool OnSelectPoolOptions(PoolOptions po, IList<PoolSizeSet> sizeSets, int numComps, int promotePercent, FencingEvent ev)
        {
            PoolRoundSetupForm form = new PoolRoundSetupForm(po, sizeSets, numComps, promotePercent, ev);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns the number of pool rounds the operator chose to combine. On Cancel it returns 0
        /// with bCancel set, so 0 cannot be read as a choice unless bCancel is false.
        /// </summary>
        public int OnCombinePoolResults(int numPoolRounds, int defNumCombine, out bool bCancel)
        {
            bCancel = false;

            CombinePoolsForm form = new CombinePoolsForm(numPoolRounds, defNumCombine);
            using (form)
            {
                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    bCancel = true;
                    return 0;
                }

                return form.NumRoudsToCombine;
            }
        }

        /// <summary>
        /// The result is inverted relative to the other form methods: true only when the results
        /// form is cancelled, false for OK or any other result.
        /// </summary>
        public bool OnPoolPromotion(PoolPromoter promoter)
        {
            PoolRoundResultsForm form = new PoolRoundResultsForm(promoter);
            using (form)
            {
                DialogResult dlgRes = form.ShowDialog();
                if (dlgRes == DialogResult.Cancel)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The ABC fencers' results are only shown (OK is their one button); the promotion form
        /// follows when there is an individual event to enter the promoted in.
        /// </summary>
        public List<ABCFencerPoolResult> OnPromoteABCFencers(FencingEvent ev, bool bCanPromote, List<ABCFencerPoolResult> aResults, List<ABCFencerPoolResult> bResults, List<ABCFencerPoolResult> cResults)
        {
            // The results form's own DialogResult is ignored; it only has to be closed before the
            // method goes on.
            using (ABCIndividualResultsForm resultsForm = new ABCIndividualResultsForm(ev, aResults, bResults, cResults))
            {
                resultsForm.ShowDialog();
            }
            // With no promotion allowed the method returns an empty list. The promotion form below
            // returns null when it is not closed with OK, so callers can tell "nothing to promote"
            // apart from "cancelled".
            if (!bCanPromote)
                return new List<ABCFencerPoolResult>();

            PromoteABCFencersForm form = new PromoteABCFencersForm(aResults, bResults, cResults);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK ? form.PromotedResults : null;
            }
        }

        /// <summary>
        /// Three outcomes from one prompt: Yes fences a barrage (true), No skips it (false), and
        /// Cancel returns false with bCancel set. For numTied = 3 the prompt reads "There is a
        /// 3-way tie for first place on victories."
        /// </summary>
        public bool OnBarrageNeeded(int numTied, out bool bCancel)
        {
            string prompt = String.Format("There is a {0}-way tie for first place on victories.  Do you wish to fence a barrage?", numTied);
            DialogResult dr = UIUtil.ShowYesNoCancelPrompt(prompt, "Barrage", false);
            if (dr == DialogResult.Cancel)
            {
                bCancel = true;
                return false;
            }

            bCancel = false;
            return dr == DialogResult.Yes;
        }

        public bool OnSelectElimOptions(int numActive, FencingEvent ev, NewRoundParams nrp)
        {
            // The form is told whether the event is a team event and how many byes go on to the
            // next round, both taken from the arguments.
            ElimRoundOptionsForm form = new ElimRoundOptionsForm(numActive, ev.Type == EventType.Team, nrp.NumByesToNextRound, nrp);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        public void OnTooFewSingleElimCompetitors()
        {
            UIUtil.ShowWarning(Strings.ChangeRoundResponder_DEMinComps);
        }

        public void OnTooFewRepCompetitors()
        {
            UIUtil.ShowWarning(Strings.ChangeRoundResponder_RepMinComps);
        }

        public void OnTooManyRepCompetitors(int repSize)
        {
            UIUtil.ShowWarning(String.Format(Strings.ChangeRoundResponder_RepMaxComps, repSize));
        }

        public void OnTooFewApfCompetitors(int apfSize, int minComps)
        {
            UIUtil.ShowWarning(String.Format(Strings.ChangeRoundResponder_APFMinComps, apfSize, minComps));
        }
        public void OnTooManyApfCompetitors(int apfSize)
        {
            UIUtil.ShowWarning(String.Format(Strings.ChangeRoundResponder_APFMaxComps, apfSize));
        }

        public void OnBadNumberOfDualMeetCompetitors()
        {
            UIUtil.ShowWarning("Dual meets can only have exactly two competitors.");
        }

        public bool OnSetupDualMeetRound(DualMeetRound dmr)
        {
            DualMeetMatchSetupForm form = new DualMeetMatchSetupForm(dmr);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Only Cancel returns false; OK or any other result counts as accepted.
        /// </summary>
        public bool OnAwardRatings(RatingAwarder awarder)
        {
            AwardRatingsForm form = new AwardRatingsForm(m_uow, awarder);
            using (form)
            {
                if (form.ShowDialog() == DialogResult.Cancel)
                    return false;

                return true;
            }
        }

        public bool OnDetermineQualifiers(QualificationAwarder awarder)
        {
            QualifierForm form = new QualifierForm(awarder);
            using (form)
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        public bool OnConfirmFinishEvent()
        {
            return UIUtil.ShowYesNoPrompt(Strings.ChangeRoundResponder_ConfirmFinish, Strings.ChangeRoundResponder_FinishEvent, true);
        }

        /// <summary>
        /// Reloads the tournament through the repository resolved from IoC, in this responder's
        /// unit of work.
        /// </summary>
        public void RefreshTournament(Tournament t)
        {
            ITournamentRepository repos = IoC.Resolve<ITournamentRepository>();
            try
            {
                repos.Refresh(UnitOfWork, t);
            }
            catch (FTDatabaseException dbException)
            {
                // A concurrency error is shown to the operator as an error; every other database
                // error is only logged.
                if (dbException.ErrorCode == FTErrorCode.ConcurrencyError)
                {
                    UIUtil.ShowError(FTErrorCode.ConcurrencyError, "CompetitorListForm");
                }
                else
                {
                    s_log.Error("Exception in RefreshTournament", dbException);
                }
            }
            catch (Exception e)
            {
                // Any other exception is logged and swallowed, so the caller goes on without the
                // refresh.
                s_log.Error("Exception in RefreshTournament", e);
            }
        }
    }
}
