/*
 * Runs events end to end through EventPresenter. A scripted Responder records every question
 * asked, and one View serves both the event tab and the main window. Each test then checks rounds,
 * results and time marks, often in a fresh unit of work. NewEvent builds each event through
 * NewEventPresenter with its last fencer absent, and FencePools and FenceOnePool score pools from
 * each competitor's position in the pool. Other tests cover start conditions, abort and unfinish,
 * registration settings, a barrage, combined pool rounds and dual meets. The last two drive the
 * real MainWindow's tabs on the UI thread, where a timer accepts each dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Running an event from its tab: EventPresenter's start, next round, finish, abort
    /// and unfinish, with the operator's answers scripted through IEventView's responder; the
    /// registration round's settings.
    /// </summary>
    public class EventRunTests
    {
        /// <summary>
        /// Answers the round-change questions as scripted and notes each one asked.
        /// </summary>
        internal class Responder : IChangeRoundResponder
        {
            /// <summary>
            /// Each question's tag in the order asked. Tests compare it with the expected sequence
            /// and clear it between commands.
            /// </summary>
            public readonly List<string> Asked = new List<string>();
            /// <summary>
            /// The default answer to absent competitors scratches them all and goes on. A
            /// replacement that only returns true leaves them absent.
            /// </summary>
            public Func<FencingEvent, bool> Absent = ev => { foreach (Competitor c in ev.AbsentCompetitors.ToList()) c.CheckInState = CheckInState.Scratched; return true; };
            /// <summary>
            /// One round type is handed out per OnSelectNextRound call. Dequeue throws on an empty
            /// queue, so a test must enqueue a type for every round choice it reaches.
            /// </summary>
            public Queue<NewRoundType> Next = new Queue<NewRoundType>();
            public bool Barrage;

            /// <summary>
            /// Records the tag and returns the answer, which is true unless one is given.
            /// </summary>
            private bool Ask(string what, bool answer = true) { Asked.Add(what); return answer; }
            public IUnitOfWork UnitOfWork { get; set; }
            public void SetWaitCursor(bool bWait) { }
            public bool OnRegNotClosed() { return Ask("RegNotClosed"); }
            public string CloseRegTimeMarkString { get { return "Check-in closed"; } }
            public bool OnAbsentCompetitors(FencingEvent ev) { return Ask("Absent", Absent(ev)); }
            public void OnNoCompetitorsError() { Ask("NoCompetitors"); }
            public bool OnIneligibleFencers(Dictionary<Person, Eligibility> badList, bool q) { return Ask("Ineligible"); }
            public bool OnExpiredMemberships(List<Person> badMems, bool q) { return Ask("Expired"); }
            public bool OnShowInitialSeeding(FencingEvent ev, out bool keep) { keep = false; return Ask("Seeding"); }
            /// <summary>
            /// Notes the chosen type and the active count. The recorded text is the enum value's
            /// own name, so an enqueued DE shows as DirectElim.
            /// </summary>
            public bool OnSelectNextRound(NewRoundParams nrp, int numActive) { nrp.RoundType = Next.Dequeue(); return Ask("Next " + nrp.RoundType + " of " + numActive); }
            public bool BreakTieAtTopNByes(List<Competitor> comps, List<Competitor> byes, int topN, int n, bool b) { return Ask("ByesTie"); }
            public void OnTooFewPoolCompetitors() { Ask("TooFewPool"); }
            public bool OnSelectPoolOptions(PoolOptions po, IList<PoolSizeSet> sets, int n, int pct, FencingEvent ev) { return Ask("PoolOptions"); }
            /// <summary>
            /// Records the question but returns false, unlike the other questions.
            /// </summary>
            public bool OnPoolPromotion(PoolPromoter promoter) { return !Ask("Promotion"); }
            /// <summary>
            /// Keeps the A list as given.
            /// </summary>
            public List<ABCFencerPoolResult> OnPromoteABCFencers(FencingEvent ev, bool b, List<ABCFencerPoolResult> a, List<ABCFencerPoolResult> bb, List<ABCFencerPoolResult> c) { Ask("ABC"); return a; }
            /// <summary>
            /// Keeps the presenter's default number of rounds to combine.
            /// </summary>
            public int OnCombinePoolResults(int numPoolRounds, int defNum, out bool bCancel) { bCancel = false; Ask("Combine"); return defNum; }
            public bool OnBarrageNeeded(int numTied, out bool bCancel) { bCancel = false; return Ask("Barrage " + numTied, Barrage); }
            public bool OnSelectElimOptions(int numActive, FencingEvent ev, NewRoundParams nrp) { return Ask("ElimOptions"); }
            public void OnTooFewSingleElimCompetitors() { Ask("TooFewDE"); }
            /// <summary>
            /// These questions are not recorded.
            /// </summary>
            public void OnTooFewRepCompetitors() { }
            public void OnTooManyRepCompetitors(int repSize) { }
            public void OnTooFewApfCompetitors(int apfSize, int minComps) { }
            public void OnTooManyApfCompetitors(int apfSize) { }
            public void OnBadNumberOfDualMeetCompetitors() { Ask("BadDualMeet"); }
            public bool OnSetupDualMeetRound(DualMeetRound dmr) { return Ask("DualMeetSetup"); }
            public bool OnConfirmFinishEvent() { return Ask("ConfirmFinish"); }
            public bool OnAwardRatings(RatingAwarder awarder) { return Ask("AwardRatings"); }
            public bool OnDetermineQualifiers(QualificationAwarder awarder) { return Ask("Qualifiers"); }
            public void RefreshTournament(Tournament t) { }
        }

        /// <summary>
        /// The event tab: confirms aborts and unfinishes, names time marks, counts updates.
        /// </summary>
        internal class View : IEventView, IMainView
        {
            /// <summary>
            /// The responder handed out for each round change. A test may replace it between
            /// commands.
            /// </summary>
            public Responder Resp = new Responder();
            public int Updates, SavesAfterRound;
            public FencingEvent Shown;
            /// <summary>
            /// Counts refreshes and keeps the last event shown, which GetSelectedRoundNum reads.
            /// </summary>
            public void UpdateView(IUnitOfWork uow, FencingEvent ev) { Updates++; Shown = ev; }
            public void ShowDatabaseException(FTDatabaseException ex) { throw ex; }
            public void ShowCompetitorList(IUnitOfWork uow, long tournID, long eventID) { }
            public void ShowInitialSeeding(IUnitOfWork uow, FencingEvent ev) { }
            /// <summary>
            /// The last round's index, or 0 before any event has been shown.
            /// </summary>
            public int GetSelectedRoundNum() { return Shown == null ? 0 : Shown.Rounds.Count - 1; }
            public void ShowRoundSeeding(Round round, IEnumerable<PoolResult> poolResults) { }
            /// <summary>
            /// Unfinishes and aborts are always confirmed.
            /// </summary>
            public bool ConfirmUnfinishEvent(FencingEvent ev) { return true; }
            public bool ConfirmAbortRound(FencingEvent ev) { return true; }
            public void ShowRoundRefs(IUnitOfWork uow, Round r) { }
            public void ShowTimeMarks(FencingEvent ev) { }
            public void ShowEventFormat(FencingEvent ev, IEnumerable<RoundFormat> roundFormats) { }
            public void ShowEventNotes(FencingEvent ev) { }
            public bool EditEventName(FencingEvent ev) { return false; }
            /// <summary>
            /// The time mark texts the tests look for in TimeMarks. Round marks carry the round
            /// number, which is 1 for the first round after registration.
            /// </summary>
            public string GetFinishEventTimeMark(FencingEvent ev) { return "Finished"; }
            public string GetUnfinishEventTimeMark(FencingEvent ev) { return "Unfinished"; }
            public string GetStartRoundTimeMark(Round r) { return "Started " + r.RoundNum; }
            public string GetAbortRoundTimeMark(Round r) { return "Aborted " + r.RoundNum; }
            /// <summary>
            /// Gives the responder the presenter's unit of work before each use.
            /// </summary>
            public IChangeRoundResponder GetFinishRoundResponder(IUnitOfWork uow) { Resp.UnitOfWork = uow; return Resp; }
            public void SaveAfterRoundFinished() { SavesAfterRound++; }
        }

        /// <summary>
        /// A foil event made as New Event makes it (a dual meet of teams, or individual with n
        /// unrated fencers, the last one absent), in a new tournament or the one given; check-in still open.
        /// </summary>
        internal static long NewEvent(int n, bool dualMeet = false, long tid = 0)
        {
            // With no tournament given, a fresh database and tournament are created. Otherwise the
            // event is added to the given tournament.
            if (tid == 0)
            {
                TestEnv.NewDatabase();
                using (IUnitOfWork uow = UnitOfWork.Create())
                {
                    Tournament t = new Tournament { Name = "T", StartDate = DateTime.Today, EndDate = DateTime.Today };
                    t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                    IoC.Resolve<ITournamentRepository>().Add(uow, t);
                    uow.Save();
                    tid = t.ID;
                }
            }
            using (NewEventPresenter np = new NewEventPresenter(tid))
            {
                np.EventParams.Weapon = Weapon.Foil;
                np.EventParams.IsTeamEvent = dualMeet;
                np.EventParams.TeamType = TeamType.DualMeet;
                np.AddNewEvent();
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // The event with the highest ID is the one just added.
                FencingEvent ev = IoC.Resolve<ITournamentRepository>().GetByID(uow, tid).Events.OrderBy(e => e.ID).Last();
                for (int i = 0; i < n; i++)
                {
                    Person p = new Person { FirstName = "F" + i, LastName = "L" + i };
                    uow.Add(p);
                    // All but the last fencer are checked in. With n = 8, F0 to F6 are checked in
                    // and F7 is not; with n = 0 the event has no competitors.
                    ev.AddCompetitor(new Individual { Fencer = p, CheckInState = i < n - 1 ? CheckInState.CheckedIn : CheckInState.NotCheckedIn });
                }
                uow.Save();
                return ev.ID;
            }
        }

        /// <summary>
        /// The same view serves as the event view and as the main window's view.
        /// </summary>
        internal static EventPresenter NewPresenter(long evID, View view)
        {
            return new EventPresenter(evID, view, new MainWindowPresenter(view));
        }

        /// <summary>
        /// Completes and scores every pool: the better seed (the earlier in the pool) wins 5-n.
        /// </summary>
        internal static void FencePools(PoolRound pr)
        {
            // Setup is completed first so that the pools and their bouts exist to be scored.
            pr.CompleteSetup();
            foreach (PoolData pd in pr.Pools)
            {
                // Each bout is decided by position in the pool's list, so the results are the same
                // on every run.
                List<Competitor> order = pd.AllCompetitors.ToList();
                foreach (PoolBout b in pd.Bouts)
                {
                    bool firstWins = order.IndexOf(b.Competitor1) < order.IndexOf(b.Competitor2);
                    // The loser's touches range from 0 to 4, so the winner always scores more.
                    // Positions 1 and 3 give 4; positions 0 and 5 give 0.
                    int loser = (order.IndexOf(b.Competitor1) + order.IndexOf(b.Competitor2)) % 5;
                    b.SetScore(b.Competitor1, firstWins ? 5 : loser, firstWins ? loser : 5, firstWins);
                }
            }
        }

        [Fact]
        public void TeamDEIsOfferedTheRelaySheet()
        {
            // Made as a dual meet with no competitors, then switched to relay with three
            // checked-in teams.
            long evID = NewEvent(0, true);
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingEvent e = new Repository<FencingEvent>().GetByID(uow, evID);
                ((TeamEvent)e).TeamType = TeamType.Relay;
                for (int i = 0; i < 3; i++)
                    e.AddCompetitor(new Team { Name = "T" + i, CheckInState = CheckInState.CheckedIn });
                uow.Save();
            }
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            view.Resp.Next.Enqueue(NewRoundType.DE);
            pres.StartEventCommand();
            // A DE chosen for a relay team event gets the relay score sheet.
            Assert.Equal(ScoreSheetType.TeamRelay, Assert.IsType<EliminationRound>(pres.Event.CurrentRound).ScoreSheet);
        }

        [Fact]
        public void EventRunsFromStartThroughPoolsAndDEToItsResultsAndIsKept()
        {
            // Eight fencers with the last one absent: seven take part once the default answer
            // scratches it.
            long evID = NewEvent(8);
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            view.Resp.Next.Enqueue(NewRoundType.Pools);
            view.Resp.Next.Enqueue(NewRoundType.DE);

            pres.StartEventCommand();
            FencingEvent ev = pres.Event;
            // Starting asks, in order, about open check-in, the absent fencer, memberships and
            // seeding, then for the first round and its pool options.
            Assert.Equal(new[] { "RegNotClosed", "Absent", "Expired", "Seeding", "Next Pools of 7", "PoolOptions" }, view.Resp.Asked);
            Assert.True(EventPresenter.IsEventStarted(ev));
            // Starting finishes the registration round and closes registration. The new pool round
            // is still in setup.
            Assert.True(ev.Rounds[0].Finished && ev.IsRegistrationClosed);
            PoolRound pr = Assert.IsType<PoolRound>(ev.CurrentRound);
            Assert.Equal(7, pr.SeededCompetitors.Count);
            Assert.True(pr.IsSetupMode);

            FencePools(pr);
            // The scores are saved before the round is closed.
            pres.UnitOfWork.Save();
            Assert.True(pr.CanBeFinished);
            Assert.False(ev.CanEventBeFinished);
            view.Resp.Asked.Clear();
            pres.StartRoundCommand();
            // Closing the pool round asks about promotion, then for the DE and its options.
            Assert.Equal(new[] { "Promotion", "Next DirectElim of 7", "ElimOptions" }, view.Resp.Asked);
            EliminationRound er = Assert.IsType<EliminationRound>(ev.CurrentRound);
            Assert.True(pr.Finished);
            // The DE is seeded with the pool round's advancing competitors, in the same order.
            Assert.Equal(pr.GetAdvancing(), er.SeededCompetitors);
            EliminationTests.FenceAll(er);
            Assert.True(ev.CanEventBeFinished);
            view.Resp.Asked.Clear();
            pres.FinishEventCommand();
            Assert.Equal(new[] { "ConfirmFinish", "AwardRatings" }, view.Resp.Asked);
            Assert.True(EventPresenter.IsEventFinished(ev));
            // SaveAfterRoundFinished was called three times over the run.
            Assert.Equal(3, view.SavesAfterRound);
            // DE competitor IDs ordered by eliminated place, compared with the kept results below.
            List<long> dePlaces = er.GetEliminatedPlaces().OrderBy(t => t.Item2).Select(t => t.Item1.ID).ToList();

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingEvent kept = new Repository<FencingEvent>().GetByID(uow, evID);
                // Finishing appends a results round after the elimination round.
                Assert.Equal(new[] { RoundType.Regular, RoundType.Pool, RoundType.Elimination, RoundType.Results }, kept.Rounds.Select(r => r.RoundType).ToArray());
                Assert.True(kept.Rounds[1].Finished && kept.Rounds[1].StartTime > DateTime.MinValue);
                List<FinalResult> res = ((ResultsRound)kept.CurrentRound).Results;
                // There are two third places, and the absent fencer is placed last as a scratched
                // no-show.
                Assert.Equal(new[] { 1, 2, 3, 3, 5, 6, 7, 8 }, res.Select(r => r.FinalPlace));
                Assert.Equal(dePlaces, res.Take(7).Select(r => r.Competitor.ID));
                Assert.True(res[7].ScratchedNoShow);
                Assert.Equal("L7", ((IndividualResult)res[7]).Individual.Fencer.LastName);
                // Check-in closed at start, then one mark per round started (pools 1, DE 2), then
                // the finish.
                Assert.Equal(new[] { "Check-in closed", "Started 1", "Started 2", "Finished" }, kept.TimeMarks.Select(m => m.Text));
            }
        }

        [Fact]
        public void StartNeedsEveryAbsentCompetitorResolvedAndOneLeft()
        {
            // A single fencer, who is absent.
            long evID = NewEvent(1);
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            // Answering yes without scratching leaves the fencer absent, and the start stops after
            // that question.
            view.Resp.Absent = ev => true;
            pres.StartEventCommand();
            Assert.Equal(new[] { "RegNotClosed", "Absent" }, view.Resp.Asked);
            Assert.False(EventPresenter.IsEventStarted(pres.Event));

            // A fresh responder scratches the fencer. Registration is no longer asked about, and
            // with nobody left the start stops at NoCompetitors.
            view.Resp = new Responder();
            pres.StartEventCommand();
            Assert.Equal(new[] { "Absent", "NoCompetitors" }, view.Resp.Asked);
            Assert.False(EventPresenter.IsEventStarted(pres.Event));
            // The scratch stays even though the event did not start.
            Assert.Equal(CheckInState.Scratched, pres.Event.AllCompetitors.Single().CheckInState);
        }

        [Fact]
        public void AbortOfRoundOneAndUnfinishUndoWhatTheyStarted()
        {
            long evID = NewEvent(6);
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            view.Resp.Next.Enqueue(NewRoundType.Pools);
            pres.StartEventCommand();
            // Aborting the only round undoes the start: the event is not started and the
            // registration round is open again.
            pres.AbortRoundCommand();
            FencingEvent ev = pres.Event;
            Assert.False(EventPresenter.IsEventStarted(ev));
            Assert.False(ev.Rounds[0].Finished);

            view.Resp.Next.Enqueue(NewRoundType.Pools);
            // Choosing None after the pools ends the event when the pool round closes.
            view.Resp.Next.Enqueue(NewRoundType.None);
            pres.StartEventCommand();
            FencePools((PoolRound)ev.CurrentRound);
            pres.StartRoundCommand();
            Assert.True(ev.IsFinished);
            // As if the finish had raised the winner from D to C.
            IndividualResult first = (IndividualResult)((ResultsRound)ev.CurrentRound).Results[0];
            Person winner = first.Individual.Fencer;
            // The ratings are set directly on the first result and on its fencer.
            first.OldRating = new WeaponRating { Authority = ev.Authority, Weapon = Weapon.Foil, Letter = "D", Year = 2020, Rank = 2 };
            first.NewRating = new WeaponRating { Authority = ev.Authority, Weapon = Weapon.Foil, Letter = "C", Year = 2025, Rank = 3 };
            winner.SetWeaponRating(first.NewRating);
            pres.UnitOfWork.Save();

            // Unfinishing removes the results round, reopens the pool round and restores the
            // fencer's old rating.
            pres.UnfinishEventCommand();
            Assert.False(ev.IsFinished);
            Assert.False(ev.CurrentRound.Finished);
            Assert.Equal("D", winner.GetWeaponRating(Weapon.Foil, ev.Authority).Letter);
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingEvent kept = new Repository<FencingEvent>().GetByID(uow, evID);
                // Only the registration round and the pool round remain.
                Assert.Equal(new[] { RoundType.Regular, RoundType.Pool }, kept.Rounds.Select(r => r.RoundType).ToArray());
                Assert.Equal(new[] { "Check-in closed", "Started 1", "Aborted 1", "Started 1", "Finished", "Unfinished" },
                             kept.TimeMarks.Select(m => m.Text));
            }
        }

        /// <summary>
        /// The registration tab as the operator has set it.
        /// </summary>
        private class RegView : IRegRoundView
        {
            /// <summary>
            /// Values the presenter reads back through the Get methods below.
            /// </summary>
            public DateTime Date, Time;
            public TimeSpan RegDuration;
            public float Fee;
            public bool Youth;
            public AgeLimit Age;
            /// <summary>
            /// Size of the last ineligible list shown.
            /// </summary>
            public int Ineligible;
            public void UpdateRound(IUnitOfWork uow, Round r) { }
            public void ShowDatabaseException(FTDatabaseException ex) { throw ex; }
            public void ShowVSMImportError(FTException fex) { }
            public void AnnounceRoundAborted() { }
            public void ShowIneligibleFencers(Dictionary<Person, Eligibility> badList) { Ineligible = badList.Count; }
            public void ShowQualGenderError() { }
            public UsfaEventLevel GetUsfaEventLevel() { return UsfaEventLevel.Open; }
            public AgeLimit GetEventAgeLimit() { return Age; }
            public bool GetChampionship() { return false; }
            public GenderMix GetEventGender() { return GenderMix.Mixed; }
            public DateTime GetEventDate() { return Date; }
            public DateTime GetEventTime() { return Time; }
            public TimeSpan GetRegDuration() { return RegDuration; }
            public float GetEventFee() { return Fee; }
            public SeedStrategy GetSeedStrategy(IUnitOfWork uow, FencingEvent ev) { return null; }
            /// <summary>
            /// Cancels any format choice.
            /// </summary>
            public string GetEventFormat(string curFormatID, out bool bCancel) { bCancel = true; return null; }
            public bool GetAutoFormat() { return false; }
            public QualificationRule GetQualRule() { return null; }
            public bool GetYouthEvent() { return Youth; }
        }

        [Fact]
        public void RegistrationRoundSettingsAreKept()
        {
            long evID = NewEvent(3);
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            // Date and Time each set both a day and a time of day, so the stored value shows which
            // part is taken from which field.
            RegView reg = new RegView { Date = new DateTime(2025, 5, 3, 23, 59, 0), Time = new DateTime(2003, 8, 3, 9, 30, 0),
                                        RegDuration = TimeSpan.FromMinutes(40), Fee = 25f, Youth = true };
            RegRoundPresenter rp = new RegRoundPresenter(reg, pres);
            rp.SetEventDateCommand();
            rp.SetEventTimeCommand();
            rp.SetRegDurationCommand();
            rp.SetEventFeeCommand();
            // The age limit is picked by abbreviation from the event authority's list. Another
            // authority's list is empty.
            reg.Age = rp.GetAgeLimits(pres.UnitOfWork, pres.Event.Authority).First(a => a.Abbreviation == "Y12");
            Assert.Empty(rp.GetAgeLimits(pres.UnitOfWork, IoC.Resolve<IAuthorityRepository>().GetByAbbr(pres.UnitOfWork, "NJSIAA")));
            rp.SetEventAgeLimitCommand();
            rp.SetYouthEventCommand();
            // Setting the age limit and the youth flag reported all three entered fencers as
            // ineligible.
            Assert.Equal(3, reg.Ineligible);
            int updates = view.Updates;
            // Setting the same time again does not refresh the event view.
            rp.SetEventTimeCommand();
            Assert.Equal(updates, view.Updates);

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingEvent ev = new Repository<FencingEvent>().GetByID(uow, evID);
                // The stored value joins Date's day with Time's time of day. Date's own time and
                // Time's day are dropped.
                Assert.Equal(new DateTime(2025, 5, 3, 9, 30, 0), ev.DateAndTime);
                Assert.Equal(TimeSpan.FromMinutes(40), ev.RegDuration);
                Assert.Equal(25f, ev.EntryFee);
                Assert.Equal("Y12", ev.AgeLimit.Abbreviation);
                Assert.True(ev.IsYouthCircuit);
            }
        }

        [Fact]
        public void TieForFirstInTheLastPoolsIsFencedOffInABarrage()
        {
            // Four fencers with one absent, so three fence in a single pool.
            long evID = NewEvent(4);
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            view.Resp.Barrage = true;
            // Pools, then no further round. A third None is queued for the choice made after the
            // barrage.
            foreach (NewRoundType t in new[] { NewRoundType.Pools, NewRoundType.None, NewRoundType.None })
                view.Resp.Next.Enqueue(t);
            pres.StartEventCommand();
            FencingEvent ev = pres.Event;
            PoolRound pr = (PoolRound)ev.CurrentRound;
            pr.CompleteSetup();
            // Each beats the next one round the pool 5-0: all three tie for first.
            List<Competitor> order = pr.Pools.Single().AllCompetitors.ToList();
            foreach (PoolBout b in pr.Pools.Single().Bouts)
            {
                // Competitor1 wins when Competitor2 comes right after it in cyclic order. So 0
                // beats 1, 1 beats 2 and 2 beats 0, and each fencer has one win, one loss and 5
                // touches each way.
                bool firstWins = (order.IndexOf(b.Competitor2) - order.IndexOf(b.Competitor1) + 3) % 3 == 1;
                b.SetScore(b.Competitor1, firstWins ? 5 : 0, firstWins ? 0 : 5, firstWins);
            }
            view.Resp.Asked.Clear();
            pres.StartRoundCommand();
            // The three-way tie for first brings the barrage question after the next-round choice.
            // Answering yes adds a second pool round of the tied three.
            Assert.Equal(new[] { "Promotion", "Next None of 3", "Barrage 3" }, view.Resp.Asked);
            PoolRound barrage = Assert.IsType<PoolRound>(ev.CurrentRound);
            Assert.Equal(2, barrage.RoundNum);
            Assert.Equal(3, barrage.SeededCompetitors.Count);

            FencePools(barrage);
            pres.StartRoundCommand();
            Assert.True(ev.IsFinished);
            // Final places follow the barrage pool's result order, then the scratched fencer.
            Assert.Equal(barrage.GetPoolResults().Select(r => r.Competitor).Concat(ev.ScratchedCompetitors),
                         ((ResultsRound)ev.CurrentRound).Results.Select(r => r.Competitor));
        }

        /// <summary>
        /// Scores the one pool of the round: the earlier in the pool wins 5-0, or the later 5-4.
        /// </summary>
        private static void FenceOnePool(PoolRound pr, bool earlierWins)
        {
            pr.CompleteSetup();
            List<Competitor> order = pr.Pools.Single().AllCompetitors.ToList();
            foreach (PoolBout b in pr.Pools.Single().Bouts)
            {
                // With earlierWins false the comparison flips, so the later fencer wins each bout
                // 5-4.
                bool firstWins = (order.IndexOf(b.Competitor1) < order.IndexOf(b.Competitor2)) == earlierWins;
                int loser = earlierWins ? 0 : 4;
                b.SetScore(b.Competitor1, firstWins ? 5 : loser, firstWins ? loser : 5, firstWins);
            }
        }

        [Fact]
        public void TwoPoolRoundsCombinedSeedTheNextRound()
        {
            // Five fencers, four of them active: pools, pools, then a DE.
            long evID = NewEvent(5);
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            foreach (NewRoundType t in new[] { NewRoundType.Pools, NewRoundType.Pools, NewRoundType.DE })
                view.Resp.Next.Enqueue(t);
            pres.StartEventCommand();
            FencingEvent ev = pres.Event;
            FenceOnePool((PoolRound)ev.CurrentRound, true);
            // The advancing order after round one, which the DE's seeding is checked against.
            List<Competitor> first = ev.CurrentRound.GetAdvancing();
            pres.StartRoundCommand();
            // The second round reverses the first on victories, but not on touches.
            FenceOnePool((PoolRound)ev.CurrentRound, false);
            view.Resp.Asked.Clear();
            pres.StartRoundCommand();
            // A second pool round brings the Combine question before the DE choice.
            Assert.Equal(new[] { "Promotion", "Combine", "Next DirectElim of 4", "ElimOptions" }, view.Resp.Asked);
            // The DE is seeded in round one's advancing order, so the 5-0 margins of round one
            // outweigh the 5-4 ones of round two.
            Assert.Equal(first, ev.CurrentRound.SeededCompetitors);
        }

        [Fact]
        public void DualMeetStartsWithExactlyTwoTeams()
        {
            // A dual meet with no individual fencers. Three teams are added directly.
            long evID = NewEvent(0, true);
            View view = new View();
            EventPresenter pres = NewPresenter(evID, view);
            FencingEvent ev = pres.Event;
            foreach (string name in new[] { "Home", "Away", "Third" })
                ev.AddCompetitor(new Team { Name = name, CheckInState = CheckInState.CheckedIn });
            pres.UnitOfWork.Save();
            pres.StartEventCommand();
            // With three checked-in teams, the start is refused.
            Assert.Equal(new[] { "RegNotClosed", "BadDualMeet" }, view.Resp.Asked);

            // With the third team scratched, the start goes straight to setting up the meet,
            // without the registration question again.
            ev.AllCompetitors.Last().CheckInState = CheckInState.Scratched;
            view.Resp.Asked.Clear();
            pres.StartEventCommand();
            Assert.Equal(new[] { "DualMeetSetup" }, view.Resp.Asked);
            DualMeetRound dmr = Assert.IsType<DualMeetRound>(ev.CurrentRound);
            // The two remaining teams become home and away in the order they were added.
            Assert.Equal(new[] { "Home", "Away" }, new[] { dmr.HomeTeam.Name, dmr.AwayTeam.Name });
            Assert.True(ev.CanEventBeFinished);
        }

        /// <summary>
        /// Depth-first search: the control itself, then each child's subtree in order. Returns null
        /// when nothing matches.
        /// </summary>
        internal static T Find<T>(Control c, Func<T, bool> ok) where T : Control
        {
            if (c is T && ok((T)c))
                return (T)c;
            return c.Controls.Cast<Control>().Select(ch => Find(ch, ok)).FirstOrDefault(x => x != null);
        }

        [Fact]
        public void EventTabsGoWhenAnotherTournamentOpensWhileOneHasTheFocus()
        {
            // A tournament with one event of two fencers.
            long tid = TournamentOf(NewEvent(2));
            TestEnv.OnUiThread(() =>
            {
                using (MainWindow w = new MainWindow("", false))
                {
                    w.Show();
                    w.Presenter.OpenTournament(tid);
                    w.UpdateView();
                    TabControl events = Find<TabControl>(w, t => t.Name == "tabEvents");
                    // A new event whose tab goes before the selected one is shown in it.
                    NewEvent(2, tid: tid);
                    // Reloading the tournament picks up the second event, and reversing the list
                    // puts it first.
                    w.Presenter.RefreshTournament();
                    w.Presenter.Tournament.Events.Reverse();
                    w.UpdateView();
                    // Only the selected tab is visible, not the other tab page.
                    Assert.True(events.SelectedTab.Visible && !events.TabPages[1].Visible);
                    // Focus is put on the first event tab's start button before the tournament
                    // changes.
                    w.ActiveControl = Find<Button>(events.TabPages[0], b => (b.Tag as string) == "StartEvent");
                    Tournament t = w.Presenter.CreateTournament();
                    t.Name = "Spring Open";
                    // After another tournament is added, no event tabs remain.
                    w.Presenter.AddTournament(t);
                    w.UpdateView();
                    Assert.Empty(events.TabPages);
                    w.Close();
                }
            });
        }

        [Fact]
        public void EventStartsFromItsTabInTheMainWindow()
        {
            long evID = NewEvent(4);
            List<string> dialogs = new List<string>();
            TestEnv.OnUiThread(() =>
            {
                using (MainWindow w = new MainWindow("", false))
                {
                    w.Show();
                    w.Presenter.OpenTournament(TournamentOf(evID));
                    w.UpdateView();
                    TabControl events = Find<TabControl>(w, t => t.Name == "tabEvents");
                    // The single event's tab is titled by gender mix and weapon.
                    Assert.Equal(new[] { "Mixed Foil" }, events.TabPages.Cast<TabPage>().Select(p => p.Text));
                    // Every dialog is accepted as it shows (check-in closed, the absent one scratched...).
                    Timer accept = new Timer { Interval = 200 };
                    accept.Tick += (s, e) =>
                    {
                        // The last visible form other than the main window is the dialog now
                        // waiting.
                        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x != w && x.Visible);
                        if (f == null)
                            return;
                        dialogs.Add(f.GetType().Name);
                        // The absent competitor is scratched before the form is accepted, as the
                        // default Responder does.
                        if (f is AbsentCompetitorsForm)
                        {
                            foreach (Competitor c in w.Presenter.Tournament.Events[0].AbsentCompetitors.ToList())
                                c.CheckInState = CheckInState.Scratched;
                        }
                        // The accept button is clicked. A form still visible after that gets
                        // DialogResult OK, which closes it.
                        if (f.AcceptButton != null)
                            ((Button)f.AcceptButton).PerformClick();
                        if (f.Visible)
                            f.DialogResult = DialogResult.OK;
                    };
                    // This is the Windows Forms timer, so its ticks run on the UI thread while a
                    // modal dialog's loop is running.
                    using (accept)
                    {
                        accept.Start();
                        // The click runs the whole start, with the timer accepting each dialog
                        // along the way.
                        Find<Button>(w, b => (b.Tag as string) == "StartEvent").PerformClick();
                        TabControl rounds = Find<TabControl>(events.TabPages[0], t => t.TabPages.Count > 0);
                        // The event now has a summary tab and the first pool round's tab, and the
                        // pool tab is selected.
                        Assert.Equal(new[] { "Summary", "Round 1: Pools" }, rounds.TabPages.Cast<TabPage>().Select(p => p.Text));
                        Assert.Equal(1, rounds.SelectedIndex);
                        // Aborted while the focus is in the round's tab, the tab goes.
                        Find<Button>(w, b => (b.Tag as string) == "AbortRound").PerformClick();
                        Assert.Equal(1, rounds.TabPages.Count);
                    }
                    w.Close();
                }
            });
            // Checks the first six dialogs in the order they appeared. Later ones, such as those
            // from the abort, are not checked.
            Assert.Equal(new[] { "MessageBoxForm", "AbsentCompetitorsForm", "ExpiredMembershipsForm", "InitialSeedingForm", "SelectNextRoundForm", "PoolRoundSetupForm" }, dialogs.Take(6));
        }

        /// <summary>
        /// Reads the parent tournament's ID in its own unit of work.
        /// </summary>
        internal static long TournamentOf(long evID)
        {
            using (IUnitOfWork uow = UnitOfWork.Create())
                return new Repository<FencingEvent>().GetByID(uow, evID).ParentTournament.ID;
        }
    }
}
