/*
 * Turns the pool tab's commands into changes on one pool round of the event the EventPresenter
 * holds, finding that round again by ID on each use. Most commands follow one path: find the round
 * or the selected pool, stop when it is missing or read-only, ask the view for input or
 * confirmation, change the model, then call SaveAndUpdate. Callers read Finishable before a change
 * that can affect whether the round can be finished, and SaveAndUpdate compares it afterwards to
 * choose between refreshing the whole event view and only this round's view. Setup handlers
 * address pools by number; the rest act on the pool the view has selected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Runs a pool round from its tab: the layout while in setup (moves, strips, times,
    /// referees, Complete Setup), then the selected pool's scores, withdrawals, moves, latecomers
    /// and printing. Each change is saved at once through the event's unit of work; the event
    /// view is refreshed when the round can be finished or no longer can.
    /// </summary>
    public class PoolRoundPresenter
    {
        /// <summary>
        /// Only the ID is kept: Round looks the round up again in the event presenter's current
        /// event each time, so no round object is held between calls.
        /// </summary>
        private readonly long m_roundID;
        private readonly IPoolRoundView m_view;
        private readonly EventPresenter m_evPres;
        /// <summary>
        /// One generator shared by every random fill; FillRandom is its only user.
        /// </summary>
        private readonly Random m_random = new Random();

        public PoolRoundPresenter(long roundID, IPoolRoundView view, EventPresenter evPres)
        {
            m_roundID = roundID;
            m_view = view;
            m_evPres = evPres;
        }

        /// <summary>
        /// Every save here goes through the event presenter's unit of work, not one of this
        /// presenter's own.
        /// </summary>
        private IUnitOfWork Uow
        {
            get { return m_evPres.UnitOfWork; }
        }

        public PoolRound Round
        {
            get
            {
                FencingEvent ev = m_evPres.Event;
                // Null when no event is loaded, when no round has the ID, or when that round is
                // not a PoolRound.
                return ev == null ? null : ev.Rounds.FirstOrDefault(r => r.ID == m_roundID) as PoolRound;
            }
        }

        /// <summary>
        /// The pool the view has selected (the first when none is).
        /// </summary>
        public PoolData GetSelectedPool(IUnitOfWork uow)
        {
            PoolRound pr = Round;
            if (pr == null)
                return null;
            long id = m_view.GetSelectedPoolID();
            // An ID that matches no pool falls back to the first pool; the result is null only
            // when there is no round or the round has no pools.
            return pr.Pools.FirstOrDefault(p => p.ID == id) ?? pr.Pools.FirstOrDefault();
        }

        public IEnumerable<Competitor> GetRoundCompetitors(PoolRound pr)
        {
            return pr.FencedThisRound;
        }

        /// <summary>
        /// Saves the change and shows it: through the event view when the round's state
        /// (finishable or not) changed, else the round view alone.
        /// </summary>
        private void SaveAndUpdate(bool bWasFinishable)
        {
            try
            {
                // A failed save is reported but does not stop the refresh below, so the view still
                // redraws from the model in memory.
                Uow.Save();
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
            }
            PoolRound pr = Round;
            // Compares finishability before and after the change. Example: entering the last
            // missing score turns CanBeFinished from false to true, so the event view refreshes; a
            // change that leaves it as it was refreshes only this round's view.
            if (pr != null && pr.CanBeFinished != bWasFinishable)
                m_evPres.UpdateEventViewCommand();
            else
                UpdatePoolViewCommand();
        }

        /// <summary>
        /// Meant to be read before a change. Read after it instead, as the strip, time and referee
        /// handlers do, it equals the current state, so SaveAndUpdate refreshes only the round
        /// view.
        /// </summary>
        private bool Finishable
        {
            get
            {
                PoolRound pr = Round;
                return pr != null && pr.CanBeFinished;
            }
        }

        /// <summary>
        /// A missing round counts as read-only, as does a finished one.
        /// </summary>
        private bool IsReadOnly
        {
            get
            {
                PoolRound pr = Round;
                return pr == null || pr.Finished;
            }
        }

        // --- View ---

        public void UpdatePoolViewCommand()
        {
            PoolRound pr = Round;
            if (pr != null)
                m_view.UpdateRound(Uow, pr);
        }

        public void ChangePoolCommand()
        {
            UpdatePoolViewCommand();
        }

        public void FindCompetitorCommand()
        {
            long id = m_view.GetSelectedCompetitorID();
            PoolRound pr = Round;
            // Searches each pool's full competitor list, withdrawn competitors included, and takes
            // the first pool that holds the ID.
            PoolData pd = pr == null ? null : pr.Pools.FirstOrDefault(p => p.AllCompetitors.Any(c => c.ID == id));
            if (pd == null)
                return;
            // The view switches pools only when the competitor is in another pool; the competitor
            // is then selected.
            if (m_view.GetSelectedPoolID() != pd.ID)
                m_view.SwitchToPool(pd.PoolNum);
            m_view.SetSelectedCompetitorID(id);
        }

        public void ClearFoundCompetitorCommand()
        {
            m_view.SetSelectedCompetitorID(0);
        }

        // --- Setup ---

        /// <summary>
        /// Moves a competitor between the pools being laid out; false when it could not be.
        /// </summary>
        public bool MoveLayoutCompetitorBetweenPools(long compID, int srcPoolNum, int destPoolNum, int destPos)
        {
            PoolRound pr = Round;
            if (pr == null || !pr.IsSetupMode)
                return false;
            // Layout slots can be null, so they are skipped before the ID test.
            Competitor c = pr.LayoutData.AllPoolCompetitors.FirstOrDefault(x => x != null && x.ID == compID);
            if (c == null || !pr.MoveLayoutCompetitor(c, srcPoolNum, destPoolNum, destPos))
                return false;
            // Passing false as the earlier state makes the event view refresh whenever the round
            // is finishable after the move.
            SaveAndUpdate(false);
            return true;
        }

        public void OnLayoutStripChanged(int poolNum, string strip)
        {
            PoolData pd = GetPool(poolNum);
            // An unchanged value returns before saving, so entering the same strip again writes
            // nothing.
            if (pd == null || pd.StripNum == strip)
                return;
            pd.StripNum = strip;
            SaveAndUpdate(Finishable);
        }

        public void OnLayoutTimeChanged(int poolNum, string time)
        {
            PoolData pd = GetPool(poolNum);
            if (pd == null)
                return;
            DateTime t;
            DateTime? newTime = null;
            // Text that does not parse clears the time instead of being refused: "abc" or "" gives
            // null. A time-only entry such as "9:30" parses with the current date.
            if (DateTime.TryParse(time, CultureInfo.CurrentCulture, DateTimeStyles.None, out t))
                newTime = t;
            if (pd.ScheduledTime == newTime)
                return;
            pd.ScheduledTime = newTime;
            SaveAndUpdate(Finishable);
        }

        public void OnLayoutTeamOrderChanged(int poolNum, bool bTeamOrder)
        {
            PoolData pd = GetPool(poolNum);
            if (pd == null || pd.UseTeammateOrder == bTeamOrder)
                return;
            pd.UseTeammateOrder = bTeamOrder;
            SaveAndUpdate(Finishable);
        }

        private PoolData GetPool(int poolNum)
        {
            PoolRound pr = Round;
            return pr == null ? null : pr.GetPool(poolNum);
        }

        public void CompleteSetupCommand()
        {
            PoolRound pr = Round;
            // The checks run before the confirmation, so the user is asked only when the round
            // really is in setup.
            if (pr == null || !pr.IsSetupMode || !m_view.ConfirmEndSetupMode())
                return;
            pr.CompleteSetup();
            // Setup is completed on the model first. A failed save is shown, yet the view still
            // leaves setup mode and the event view still refreshes.
            try
            {
                Uow.Save();
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
            }
            m_view.EndSetupMode();
            m_evPres.UpdateEventViewCommand();
        }

        public void ShowLayoutLogCommand()
        {
            PoolRound pr = Round;
            if (pr != null)
                m_view.ShowLayoutLog(pr.LayoutLog);
        }

        public void AssignStripsCommand()
        {
            PoolRound pr = Round;
            // The view does the assigning on the round; its return value decides whether anything
            // is saved.
            if (pr != null && m_view.AssignStrips(pr))
                SaveAndUpdate(Finishable);
        }

        public void AssignRefsCommand()
        {
            PoolRound pr = Round;
            if (pr != null && m_view.AssignReferees(Uow, pr))
                SaveAndUpdate(Finishable);
        }

        public void ClearRefsCommand()
        {
            PoolRound pr = Round;
            if (pr == null || !m_view.ConfirmClearRefs())
                return;
            // Both referee slots of every pool are emptied; the round's own referee list is not
            // touched here.
            foreach (PoolData pd in pr.Pools)
            {
                pd.Referee1 = null;
                pd.Referee2 = null;
            }
            SaveAndUpdate(Finishable);
        }

        public void ViewPoolAssignmentsCommand()
        {
            PoolRound pr = Round;
            if (pr != null)
                m_view.ShowPoolAssignments(pr);
        }

        public void ViewRefPoolAssignmentsCommand()
        {
            PoolRound pr = Round;
            if (pr != null)
                m_view.ShowRefPoolAssignments(pr);
        }

        /// <summary>
        /// Sets a pool's first or second referee (refID 0: none).
        /// </summary>
        public void OnChangeReferee(int refNum, int poolNum, long refID)
        {
            PoolData pd = GetPool(poolNum);
            if (pd == null)
                return;
            // refID 0 means no referee. An ID not among the tournament's referees also gives null
            // and so empties the slot.
            Referee r = refID == 0 ? null : m_evPres.Event.ParentTournament.Referees.FirstOrDefault(x => x.ID == refID);
            // Any refNum other than 1 sets the second referee.
            if (refNum == 1)
                pd.Referee1 = r;
            else
                pd.Referee2 = r;
            // A chosen referee is also added to the round's referee list.
            if (r != null)
                pd.ParentRound.AddReferee(r);
            SaveAndUpdate(Finishable);
        }

        /// <summary>
        /// Adds the people the view picks as referees of the tournament and of this round; gives
        /// the first one's ID (0 when none).
        /// </summary>
        public long OnNewReferee()
        {
            PoolRound pr = Round;
            Tournament t = m_evPres.Event.ParentTournament;
            IEnumerable<Person> people = m_view.GetNewReferes(Uow, t);
            if (pr == null || people == null)
                return 0;
            // The predicate accepts every person picked; each Referee returned is then added to
            // the round as well.
            List<Referee> added = RefereeAdding.AddReferees(t, people, p => true, true);
            foreach (Referee r in added)
                pr.AddReferee(r);
            try
            {
                Uow.Save();
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
                return 0;
            }
            // The first added referee's ID is read after the save; 0 when the pick added none.
            return added.Count == 0 ? 0 : added[0].ID;
        }

        // --- Printing ---

        public void PrintPoolsCommand()
        {
            // Null prints every pool; PrintSinglePoolCommand passes the selected one instead.
            Print(null);
        }

        public void PrintSinglePoolCommand()
        {
            Print(GetSelectedPool(Uow));
        }

        private void Print(PoolData single)
        {
            PoolRound pr = Round;
            if (pr == null)
                return;
            IAuthorityData ad = AuthDataFactory.GetAuthData(pr.ParentEvent.Authority);
            // The authority's data tells the view whether divisions apply and whether weapon
            // ratings exist.
            m_view.PrintPools(pr, single, ad.HasDivisions, ad.WeaponRatingFactory != null);
        }

        public void PrintPoolLabelsCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null)
                return;
            // Each label carries its bout's match ID, so bouts not yet scored get their match first.
            foreach (PoolBout b in pd.Bouts.Where(x => x.ABCTeamMatch == null))
                b.ABCTeamMatch = new ABCTeamMatch { ParentBout = b, QuickID = pd.QuickID * 100 + pd.Bouts.IndexOf(b) + 1 };
            // Saved before the labels print, so the new matches are stored; a save failure here is
            // not caught and reaches the caller.
            Uow.Save();
            m_view.PrintPoolABCMatchLabels(pd);
        }

        public void PrintSeededSummaryCommand()
        {
            // True asks for the seeded summary, false for the random one.
            m_view.PrintPoolSummary(m_evPres.Event, true);
        }

        public void PrintRandomSummaryCommand()
        {
            m_view.PrintPoolSummary(m_evPres.Event, false);
        }

        public void PrintScoreSummaryCommand()
        {
            PoolRound pr = Round;
            if (pr != null)
                m_view.PrintScoreSummary(pr);
        }

        public void PrintEventFormatCommand()
        {
            FencingEvent ev = m_evPres.Event;
            EventTemplate template = EventTemplates.GetEventTemplate(ev.FormatID);
            // A format ID with no template shows an empty list of round formats.
            m_view.ShowEventFormat(ev, template == null ? new List<RoundFormat>() : template.ApplyToEvent(ev, true).ToList());
        }

        // --- The selected pool ---

        public void SetStripNumCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            string strip = m_view.GetStripNum();
            // The view's value is read first; nothing is saved when the pool is missing, the round
            // is read-only or the strip is unchanged.
            if (pd == null || IsReadOnly || pd.StripNum == strip)
                return;
            pd.StripNum = strip;
            SaveAndUpdate(Finishable);
        }

        public void SetSchedTimeCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            DateTime? time = m_view.GetScheduledTime();
            if (pd == null || IsReadOnly || pd.ScheduledTime == time)
                return;
            pd.ScheduledTime = time;
            SaveAndUpdate(Finishable);
        }

        public void SetScoresVerifiedCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null || IsReadOnly)
                return;
            // Saves every time, even when the flag is unchanged.
            pd.ScoresVerified = m_view.GetScoresVerified();
            SaveAndUpdate(Finishable);
        }

        public void ViewBoutOrderCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            // Saved only when the bout-order dialog returns true.
            if (pd != null && m_view.ShowBoutOrder(Uow, pd))
                SaveAndUpdate(Finishable);
        }

        /// <summary>
        /// Takes one side's score of a bout from the grid. The bout is decided once both sides
        /// are in: the higher score wins, or the side entered with a V; an equal score asks who
        /// won (cancel keeps the box open). False when the score can't be taken.
        /// </summary>
        public bool OnChangeScore(long compID, long oppID, BoutScore score, IBreakTieResponder brr)
        {
            PoolRound pr = Round;
            PoolData pd = GetSelectedPool(Uow);
            // Scores are taken only in a running round, one that is not finished and not in setup
            // mode.
            if (pr == null || pd == null || pr.Finished || pr.IsSetupMode)
                return false;
            // Both sides must be active in the selected pool, so the cell of a withdrawn
            // competitor gives false.
            Competitor c = pd.ActiveCompetitors.FirstOrDefault(x => x.ID == compID);
            Competitor opp = pd.ActiveCompetitors.FirstOrDefault(x => x.ID == oppID);
            PoolBout b = c == null || opp == null ? null : pd.GetBout(c, opp);
            if (b == null)
                return false;

            // Read before the change, so SaveAndUpdate can tell whether this score made the round
            // finishable.
            bool bWasFinishable = pr.CanBeFinished;
            if (score == null || score.Undetermined)
            {
                // An empty or undetermined score clears only this side's entry.
                b.SetEntered(c, null);
            }
            else
            {
                // Touches run from 0 to the round's maximum inclusive: with a maximum of 5, both 6
                // and -1 are refused.
                if (score.Score < 0 || score.Score > pr.MaxPoolScore)
                    return false;
                int? other = b.GetEntered(opp);
                // While the opponent's side is blank, the V alone sets the winner; the result is
                // decided again when the other side is entered.
                bool bWins = score.Victory;
                if (other.HasValue)
                {
                    // A V with fewer touches than the opponent's entry is refused, e.g. V3 against
                    // 4.
                    if (score.Victory && score.Score < other.Value)
                        return false;
                    if (score.Score != other.Value)
                    {
                        // Unequal scores decide the bout whatever the V: 5 against 3 wins, 2
                        // against 4 loses.
                        bWins = score.Score > other.Value;
                    }
                    else if (!score.Victory)
                    {
                        bool bCancel;
                        // Equal scores with no V ask the responder; equal scores with a V keep the
                        // win already set.
                        bWins = brr.OnTieScore(c, opp, score.Score, out bCancel);
                        if (bCancel)
                            return false;
                    }
                }
                b.SetEntered(c, score.Score);
                // Victory1 is stored from Competitor1's side, so when c is Competitor2 the result
                // is inverted and a win for c sets false.
                b.Victory1 = c == b.Competitor1 ? bWins : !bWins;
            }
            SaveAndUpdate(bWasFinishable);
            return true;
        }

        public void ClearPoolScoresCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null || IsReadOnly || !m_view.ConfirmClearScores())
                return;
            bool bWas = Finishable;
            // Every bout's score is cleared, completed or not.
            pd.Bouts.ForEach(b => b.ClearScore());
            SaveAndUpdate(bWas);
        }

        public void FillWithRandomScoresCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null || IsReadOnly || !m_view.ConfirmRandomScores())
                return;
            bool bWas = Finishable;
            FillRandom(pd);
            SaveAndUpdate(bWas);
        }

        public void FillBulkWithRandomScoresCommand()
        {
            PoolRound pr = Round;
            // The bulk fill refuses a round in setup and covers every pool.
            if (pr == null || IsReadOnly || pr.IsSetupMode || !m_view.ConfirmBulkRandomScores())
                return;
            bool bWas = Finishable;
            foreach (PoolData pd in pr.Pools)
                FillRandom(pd);
            SaveAndUpdate(bWas);
        }

        /// <summary>
        /// Scores the pool's unscored bouts at random: the winner reaches the bout's touches, the
        /// loser fewer.
        /// </summary>
        private void FillRandom(PoolData pd)
        {
            int max = pd.ParentRound.MaxPoolScore;
            // Only bouts not yet completed are filled; completed bouts keep their scores.
            foreach (PoolBout b in pd.Bouts.Where(x => !x.Completed))
            {
                // Next(0, max) gives 0 to max-1, so the loser always scores below the winner.
                int loser = m_random.Next(0, max);
                bool first = m_random.Next(2) == 0;
                // Scores are given in Competitor1's order. Example: with max 5, loser 3 and first
                // true, Competitor1 gets 5, Competitor2 gets 3 and the win goes to Competitor1.
                b.SetScore(b.Competitor1, first ? max : loser, first ? loser : max, first);
            }
        }

        public void EditABCScore(long compID, long oppID)
        {
            PoolData pd = GetSelectedPool(Uow);
            Competitor c = pd == null ? null : pd.ActiveCompetitors.FirstOrDefault(x => x.ID == compID);
            Competitor opp = pd == null ? null : pd.ActiveCompetitors.FirstOrDefault(x => x.ID == oppID);
            PoolBout b = c == null || opp == null ? null : pd.GetBout(c, opp);
            if (b == null)
            {
                m_view.AnnounceBoutNotFound();
                return;
            }
            bool bWas = Finishable;
            if (b.ABCTeamMatch == null)
                b.ABCTeamMatch = new ABCTeamMatch { ParentBout = b, QuickID = pd.QuickID * 100 + pd.Bouts.IndexOf(b) + 1 };
            // A read-only round or a cancelled dialog returns without saving.
            if (IsReadOnly || !m_view.EditABCTeamMatch(b.ABCTeamMatch))
                return;
            // The bout takes its result from the edited match before the save.
            b.ApplyABCMatch();
            SaveAndUpdate(bWas);
        }

        public void SetupTeamMatchCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null)
                return;
            bool bWas = Finishable;
            // The view's outcome is not checked; the pool is saved and redrawn either way.
            m_view.SetupTeamMatch(Uow, pd);
            SaveAndUpdate(bWas);
        }

        // --- Competitors ---

        /// <summary>
        /// Withdraws, excludes or scratches a competitor of the selected pool (its bouts go), or
        /// takes out one entered in error (while the pool has no scored bout).
        /// </summary>
        public void WithdrawCompetitorCommand()
        {
            PoolRound pr = Round;
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null || IsReadOnly)
                return;
            // Removal as entered in error is offered only while no bout of the pool is completed.
            bool bAllowError = !pd.Bouts.Any(b => b.Completed);
            WithdrawParams wp = m_view.SelectWDX(pd.ActiveCompetitors.ToList(), bAllowError);
            if (wp == null || wp.Competitor == null)
                return;
            // pr is not null here, because GetSelectedPool gives null whenever there is no round.
            bool bWas = pr.CanBeFinished;
            // bAllowError is tested again, so an entered-in-error choice made when it is not
            // allowed falls through to a normal withdrawal with its reason.
            if (wp.EnteredInError && bAllowError)
            {
                pr.RemoveCompetitor(wp.Competitor);
                // The removed competitor goes back to not checked in.
                wp.Competitor.CheckInState = CheckInState.NotCheckedIn;
            }
            else
            {
                pr.Withdraw(wp.Competitor, wp.Reason);
            }
            SaveAndUpdate(bWas);
        }

        public void UnwithdrawCompetitorCommand()
        {
            PoolRound pr = Round;
            PoolData pd = GetSelectedPool(Uow);
            // Nothing to do when the pool has no withdrawn competitors.
            if (pd == null || IsReadOnly || !pd.WDXCompetitors.Any())
                return;
            Competitor c = m_view.SelectUnWDX(pr, pd.WDXCompetitors.ToList());
            if (c == null)
                return;
            bool bWas = pr.CanBeFinished;
            pd.Unwithdraw(c);
            SaveAndUpdate(bWas);
        }

        public void ReorderCompetitorsCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null || IsReadOnly)
                return;
            IEnumerable<Competitor> order = m_view.GetReorderedCompetitors(pd);
            if (order == null)
                return;
            List<Competitor> list = order.ToList();
            // Active entries come first, then those with a withdrawal reason. Within each group
            // the order follows the view's list, and entries missing from it go last in their old
            // order, because these sorts are stable. Example: list B, A with entries A, B and a
            // withdrawn C gives B, A, C.
            List<PoolEntry> entries = pd.Entries.OrderBy(e => e.WDXReason == null ? 0 : 1)
                                                .ThenBy(e => list.IndexOf(e.Competitor) < 0 ? int.MaxValue : list.IndexOf(e.Competitor)).ToList();
            // The pool's own entry list is refilled in place rather than replaced.
            pd.Entries.Clear();
            pd.Entries.AddRange(entries);
            SaveAndUpdate(Finishable);
        }

        public void MoveCompetitorsBetweenPoolsCommand()
        {
            PoolRound pr = Round;
            PoolData pd = GetSelectedPool(Uow);
            // Moving needs at least two pools.
            if (pd == null || IsReadOnly || pr.NumPools < 2)
                return;
            if (!pd.MovableCompetitors.Any())
            {
                m_view.ShowNoMovableCompetitorsWarning();
                return;
            }
            PoolData dest;
            Competitor swapWith;
            Competitor c = m_view.GetCompetitorMove(pd, pr, out dest, out swapWith);
            // A cancelled move, or one into the same pool, does nothing.
            if (c == null || dest == null || dest == pd)
                return;
            bool bWas = pr.CanBeFinished;
            pr.MoveCompetitor(c, dest, swapWith);
            SaveAndUpdate(bWas);
        }

        /// <summary>
        /// Adds one competitor come late to the pool with the fewest fencers: a fencer (or team)
        /// not already in the event, asked about when ineligible.
        /// </summary>
        public void AddLatecomerCommand()
        {
            PoolRound pr = Round;
            if (pr == null || !pr.IsAddLatecomerAllowed)
                return;
            FencingEvent ev = pr.ParentEvent;
            Competitor late;
            if (ev is TeamEvent)
            {
                Team t = m_view.GetLateTeam(Uow, (TeamEvent)ev, ev.ParentTournament.ID);
                // A team already in the event and in one of this round's pools is ignored; a team
                // in the event but in no pool goes on.
                if (t == null || ev.AllCompetitors.Contains(t) && pr.FindPool(t) != null)
                    return;
                foreach (Person p in t.GetAllPeople())
                {
                    // Every person on the team is checked, and declining any one of them cancels
                    // the whole add.
                    Eligibility el = EligibilityChecker.Check(ev, p);
                    if (el != Eligibility.Eligible && !m_view.ConfirmAddIneligibleTeamFencer(p, el))
                        return;
                }
                late = t;
            }
            else
            {
                Person p = m_view.GetLateFencer(Uow, ev, ev.ParentTournament.ID, AuthDataFactory.GetAuthData(ev.Authority));
                if (p == null)
                    return;
                // The match is on the person object, against the fencers of the event's existing
                // individuals.
                if (ev.AllCompetitors.OfType<Individual>().Any(i => i.Fencer == p))
                {
                    m_view.ShowLateFencerAlreadyInEventError(p);
                    return;
                }
                Eligibility el = EligibilityChecker.Check(ev, p);
                if (el != Eligibility.Eligible && !m_view.ConfirmAddIneligibleLatecomer(p, el))
                    return;
                // The new individual joins the event before its Snapshot is taken.
                var ind = new Individual { Fencer = p };
                ev.AddCompetitor(ind);
                ind.Snapshot();
                late = ind;
            }
            // Only a team can still be outside the event here, since the individual was added
            // above.
            if (!ev.AllCompetitors.Contains(late))
                ev.AddCompetitor(late);
            // Checked in before the round places it.
            late.CheckInState = CheckInState.CheckedIn;
            bool bWas = pr.CanBeFinished;
            // The round picks the pool; after the save, the view switches to that pool.
            PoolData pd = pr.AddLatecomer(late);
            SaveAndUpdate(bWas);
            m_view.SwitchToPool(pd.PoolNum);
        }

        // --- Scoring device ---

        public void ExportToVSMCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd != null)
                m_view.ExportToVSM(new VSMPoolExporter(pd));
        }

        public void ImportFromVSMCommand()
        {
            PoolData pd = GetSelectedPool(Uow);
            if (pd == null || IsReadOnly)
                return;
            string file = m_view.GetVSMImportFile();
            if (file == null)
                return;
            bool bWas = Finishable;
            try
            {
                new VSMPoolExporter(pd).ImportFromVSM(file);
            }
            catch (FTException ex)
            {
                // An import error is shown and nothing is saved.
                m_view.ShowVSMImportError(ex);
                return;
            }
            SaveAndUpdate(bWas);
        }
    }
}
