/*
 * Tests of direct-elimination rounds. Small fixtures build an event of n fencers seeded in order,
 * record a withdrawal or exclusion through the bout score presenter, and fence every active bout
 * with a chosen winner. The tests then check the bracket draw, byes, who advances, elimination
 * places, the fence-off for third, and repechage and all-places-fenced trees. The last test drives
 * a 12-fencer round through EventPresenter and EliminationRoundPresenter against a stub view, then
 * reloads it in a new unit of work to check what was saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Direct elimination: the draw, results moving on, withdrawals, the fence-off for
    /// third and the final places of single elimination, repechage and all-places-fenced rounds.
    /// </summary>
    public class EliminationTests
    {
        /// <summary>
        /// A round of n fencers seeded in order; saved when uow is given.
        /// </summary>
        internal static EliminationRound NewRound(int n, NewRoundParams nrp, out List<Competitor> comps, IUnitOfWork uow = null)
        {
            // The array passed is n ones, one entry per fencer; comps keeps the event's
            // competitors in the order the round seeds them.
            IndividualEvent ev = PoolTests.NewEvent(uow, new int[n].Select(x => 1).ToArray());
            comps = ev.AllCompetitors.ToList();
            EliminationRound er = new EliminationRound(ev, comps, nrp);
            ev.AddRound(er);
            // Saved only when a unit of work is given, so in-memory tests need no database.
            if (uow != null)
                uow.Save();
            return er;
        }

        /// <summary>
        /// Records through the score form's presenter that the competitor left the bout.
        /// </summary>
        private static void Leaves(IUnitOfWork uow, EliminationBout b, Competitor c, WDXReason why)
        {
            // The reason goes only on the side c stands on and the other side gets null, so one
            // call takes exactly one competitor out of the bout.
            new EditElimBoutScorePresenter(uow, b.ID).SetResult(null, null, c == b.Competitor1 ? why : (WDXReason?)null,
                                                               c == b.Competitor2 ? why : (WDXReason?)null, null, null);
        }

        /// <summary>
        /// Fences every bout that can be fenced, the better seed winning 15-n unless upset names
        /// the loser; returns when nothing is left.
        /// </summary>
        internal static void FenceAll(EliminationRound er, Func<EliminationBout, bool> topWins = null)
        {
            // Each pass takes the first bout still active. Scoring it makes it inactive and can
            // activate the bout it feeds, so the loop runs until no bout in any tree can be
            // fenced.
            EliminationBout b;
            while ((b = er.AllBouts.FirstOrDefault(x => x.IsActive)) != null)
            {
                // With no topWins the lower seed number wins, so seed 1 beats seed 8.
                bool top = topWins != null ? topWins(b) : b.TopSeed.Value < b.BottomSeed.Value;
                // The winner is recorded 15 with the victory flag and the loser 9 without it.
                er.SetScores(b, new[] { new BoutScore(top ? 15 : 9, top) }, new[] { new BoutScore(top ? 9 : 15, !top) });
            }
        }

        private static int[] Places(EliminationRound er, List<Competitor> comps)
        {
            // Competitors with no elimination place, such as those still advancing, map to 0 in
            // the returned array.
            Dictionary<Competitor, int> p = er.GetEliminatedPlaces().ToDictionary(t => t.Item1, t => t.Item2);
            return comps.Select(c => p.ContainsKey(c) ? p[c] : 0).ToArray();
        }

        [Fact]
        public void DrawPlacesSeedsInBracketOrderWithByesForTheTopSeeds()
        {
            // Bracket order for a table of 8: slots pair as 1-8, 5-4, 3-6 and 7-2, so seeds 1 and
            // 2 can meet only in the final.
            Assert.Equal(new[] { 1, 8, 5, 4, 3, 6, 7, 2 }, EliminationRound.GetBracketOrder(8));

            List<Competitor> c;
            // 12 fencers need a table of 16 (16, 8, 4, 2, so four tables). Seeds 13-16 are
            // missing, so seeds 1-4 get byes and the active bouts are 9-8, 5-12, 11-6 and 7-10.
            EliminationRound er = NewRound(12, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1 }, out c);
            TreeTable t16 = er.Trees[0].Tables[0];
            Assert.Equal(16, t16.TableSize);
            Assert.Equal(4, er.Trees[0].NumTables);
            // 1 has a bye and is already in the table of 8; 9 meets 8.
            Assert.Same(c[0], t16.Bouts[0].Competitor1);
            Assert.True(t16.Bouts[0].BottomBye);
            Assert.Equal(16, t16.Bouts[0].InherentSeedBottom);
            Assert.Same(c[0], er.Trees[0].Tables[1].Bouts[0].Competitor1);
            Assert.Equal(new[] { c[8], c[7] }, new[] { t16.Bouts[1].Competitor1, t16.Bouts[1].Competitor2 });
            Assert.Equal(4, t16.Bouts.Count(b => b.IsActive));
            // In the table of 8, bouts 0 and 2 already hold seeds 1 and 3 on top and wait for a
            // winner below; seeds 4 and 2 sit in the bottom slots of bouts 1 and 3.
            Assert.Equal(2, er.Trees[0].Tables[1].Bouts.Count(b => b.Competitor1 != null && b.Competitor2 == null));
        }

        [Fact]
        public void WinnersMoveOnAndTheTableGivesThePlaces()
        {
            List<Competitor> c;
            EliminationRound er = NewRound(12, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1 }, out c);
            Assert.False(er.CanBeFinished);
            // 12 beats 5: the winner moves to the top slot of bout 1 of the table of 8.
            FenceAll(er, b => b.Competitor1 == c[4] && b.Competitor2 == c[11] ? false : b.TopSeed.Value < b.BottomSeed.Value);
            Assert.True(er.CanBeFinished);
            Assert.Same(c[11], er.Trees[0].Tables[1].Bouts[1].Competitor1);
            // Semi-final losers share 3; losers of 8 and 16 take their places by seed.
            Assert.Equal(new[] { 1, 2, 3, 3, 9, 5, 6, 7, 10, 11, 12, 8 }, Places(er, c));
            // With the end table set to 1, nobody advances past a finished round.
            Assert.Empty(er.GetAdvancing());

            // A changed result clears the bouts it fed.
            EliminationBout final = er.Trees[0].Tables[3].Bouts[0];
            // The first semi-final is reversed to 3-15, so its winner changes and the final that
            // winner fed becomes active again.
            er.SetScores(er.Trees[0].Tables[2].Bouts[0], new[] { new BoutScore(3, false) }, new[] { new BoutScore(15, true) });
            Assert.True(final.IsActive);
            Assert.False(er.CanBeFinished);
        }

        [Fact]
        public void EndTableByesAndWithdrawalsDecideWhoAdvances()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                List<Competitor> c;
                // Seeds 1-2 skip the round; 6 fence down to 4.
                EliminationRound er = NewRound(8, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 4, NumByesToNextRound = 2 }, out c, uow);
                Assert.Equal(8, er.Trees[0].TreeSize);
                Assert.Equal(1, er.Trees[0].NumTables);
                Assert.True(er.Trees[0].Tables[0].Bouts[3].TopBye);
                EliminationBout b = er.Trees[0].Tables[0].Bouts[1];
                Leaves(uow, b, c[5], WDXReason.Withdrawn);
                EliminationBout b2 = er.Trees[0].Tables[0].Bouts[2];
                Leaves(uow, b2, c[4], WDXReason.Excluded);
                Assert.Equal(WDXReason.Excluded, er.IsWDXInBout(b2, c[4]));
                Assert.Equal(WDXReason.Withdrawn, er.GetSeeding().Single(s => s.Item1 == c[5]).Item3);
                FenceAll(er);
                // The two seeds with byes to the next round, the two with byes in the table, and
                // the opponents of the withdrawn and the excluded fencer all advance.
                Assert.Equal(new[] { c[0], c[1], c[2], c[3], c[6], c[7] }, er.GetAdvancing());
                // The withdrawn keeps the table's place, the excluded comes last.
                Assert.Equal(new[] { Tuple.Create(c[5], 7), Tuple.Create(c[4], 8) }, er.GetEliminatedPlaces());
            }
        }

        [Fact]
        public void FenceOffDecidesThirdAndFourth()
        {
            List<Competitor> c;
            EliminationRound er = NewRound(6, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1, FenceOffForThird = true }, out c);
            Assert.True(er.HasFenceOff);
            // In tree 1, the fence-off, the top slot always wins, which here puts seed 4 third and
            // seed 3 fourth; elsewhere the better seed wins.
            FenceAll(er, b => b.ParentTable.ParentTree.TreeNum == 1 ? true : b.TopSeed.Value < b.BottomSeed.Value);
            Assert.Equal(new[] { 1, 2, 4, 3, 5, 6 }, Places(er, c));

            // Removing the fence-off puts seeds 3 and 4 back on a shared 3rd.
            er.SetFenceOff(false);
            Assert.Equal(new[] { 1, 2, 3, 3, 5, 6 }, Places(er, c));
            // With one fencer passing on directly, the round gets no fence-off even though it was
            // asked for.
            Assert.False(NewRound(6, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1, FenceOffForThird = true, NumByesToNextRound = 1 }, out c).HasFenceOff);
        }

        [Fact]
        public void RepechageAndAllPlacesFencedPlaceEveryone()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                List<Competitor> c;
                // An all-places-fenced round of 8 uses the 8-place behaviour. Every fencer ends
                // with a distinct place, here 1-8 in seed order.
                EliminationRound apf = NewRound(8, new NewRoundParams { RoundType = NewRoundType.APF, RepApfSize = 8 }, out c, uow);
                Assert.IsType<AllPlacesFenced8>(apf.Behavior);
                // 8 withdraws in table A: he fences no placing bout and is 8th.
                Leaves(uow, apf.Trees[0].Tables[0].Bouts[0], c[7], WDXReason.Withdrawn);
                // Because seed 8 withdrew in table A, the first placing bout of tree 1 starts with
                // a bye in its top slot instead of a fencer.
                Assert.True(apf.Trees[1].Tables[0].Bouts[0].TopBye);
                FenceAll(apf);
                Assert.True(apf.CanBeFinished);
                Assert.Equal(Enumerable.Range(1, 8).ToArray(), Places(apf, c));

                // Repechage with 14 fencers and size 16 builds four trees: a main tree of 16 and
                // three of 8.
                EliminationRound rep = NewRound(14, new NewRoundParams { RoundType = NewRoundType.Repechage, RepApfSize = 16 }, out c, uow);
                Assert.Equal(new[] { 16, 8, 8, 8 }, rep.Trees.Select(t => t.TreeSize).ToArray());
                // 9 withdraws against 8 in table A, next to 1's bye: the first bout of C is a bye
                // against a bye, and a loser of B goes through D unfenced.
                Leaves(uow, rep.Trees[0].Tables[0].Bouts[1], c[8], WDXReason.Withdrawn);
                FenceAll(rep);
                Assert.True(rep.CanBeFinished);
                // Seeds 3 and 4 share 3rd, the withdrawn seed 9 is last at 14, and seeds 10-14
                // move up one place each to fill 9-13.
                Assert.Equal(new[] { 1, 2, 3, 3, 5, 6, 7, 8, 14, 9, 10, 11, 12, 13 }, Places(rep, c));
            }
        }

        /// <summary>
        /// The event tab, the main window and the DE tab in one: counts refreshes, answers the
        /// DE dialogs as scripted.
        /// </summary>
        private class View : IEventView, IMainView, IElimRoundView
        {
            /// <summary>
            /// Counters the presenter test reads: round and event refreshes, and how often the bout
            /// options dialog was asked for.
            /// </summary>
            public int RoundUpdates, EventUpdates, BoutOptions;
            /// <summary>
            /// Set by a test before it runs the swap command; GetCompetitorsToSwap returns it as
            /// the operator's pick.
            /// </summary>
            public Competitor[] Swap;
            public void UpdateView(IUnitOfWork uow, FencingEvent ev) { EventUpdates++; }
            /// <summary>
            /// Rethrows, so any database error in the presenters fails the test instead of being
            /// shown.
            /// </summary>
            public void ShowDatabaseException(FTDatabaseException ex) { throw ex; }
            public void ShowCompetitorList(IUnitOfWork uow, long tournID, long eventID) { }
            public void ShowInitialSeeding(IUnitOfWork uow, FencingEvent ev) { }
            public int GetSelectedRoundNum() { return 1; }
            public void ShowRoundSeeding(Round round, IEnumerable<PoolResult> poolResults) { }
            /// <summary>
            /// Every confirmation returns true, so the presenters go ahead without a prompt.
            /// </summary>
            public bool ConfirmUnfinishEvent(FencingEvent ev) { return true; }
            public bool ConfirmAbortRound(FencingEvent ev) { return true; }
            public void ShowRoundRefs(IUnitOfWork uow, Round r) { }
            public void ShowTimeMarks(FencingEvent ev) { }
            public void ShowEventFormat(FencingEvent ev, IEnumerable<RoundFormat> roundFormats) { }
            public void ShowEventNotes(FencingEvent ev) { }
            public bool EditEventName(FencingEvent ev) { return false; }
            public string GetFinishEventTimeMark(FencingEvent ev) { return ""; }
            public string GetUnfinishEventTimeMark(FencingEvent ev) { return ""; }
            public string GetStartRoundTimeMark(Round r) { return ""; }
            public string GetAbortRoundTimeMark(Round r) { return ""; }
            public IChangeRoundResponder GetFinishRoundResponder(IUnitOfWork uow) { return null; }
            public void SaveAfterRoundFinished() { }
            public void UpdateRound(IUnitOfWork uow, Round r) { RoundUpdates++; }
            public void ShowVSMImportError(FTException fex) { }
            public void AnnounceRoundAborted() { }
            public long GetSelectedCompetitorID() { return 0; }
            public void SetSelectedCompetitorID(long id) { }
            public void EditBout(IUnitOfWork uow, long boutID, Tournament t) { }
            public void EditBoutOptions(IUnitOfWork uow, EliminationBout bout) { BoutOptions++; }
            public void UpdateViewSets(IEliminationBehavior eb) { }
            public bool ConfirmFenceOffRemoval() { return true; }
            public bool ConfirmFillWithRandomScores() { return true; }
            public void ShowResultsSoFar(EliminationRound r) { }
            public bool AssignStrips(EliminationRound er) { return false; }
            public bool AssignRefereesByBout(IUnitOfWork uow, EliminationRound er, IEnumerable<TreeTable> tables) { return false; }
            public void PrintTableau(EliminationRound er) { }
            public void ShowCallReport(IEnumerable<EliminationBout> bouts, FencingEvent ev) { }
            public void ShowTurnDEWizard(EliminationRound er) { }
            public void ShowStripAssignments(EliminationRound er, IDictionary<Competitor, Tuple<string, DateTime?, int>> compStrips) { }
            public IEnumerable<Person> GetNewReferes(IUnitOfWork uow, Tournament t) { return null; }
            public void SetupTeamMatch(IUnitOfWork uow, EliminationBout bout) { }
            public IEnumerable<Competitor> GetCompetitorsToSwap(IEnumerable<Competitor> canSwap) { return Swap; }
            /// <summary>
            /// Reports every active bout as printed.
            /// </summary>
            public IEnumerable<EliminationBout> PrintBouts(EliminationRound er) { return er.AllBouts.Where(b => b.IsActive).ToList(); }
            public void PrintBlankBout(EliminationRound er) { }
        }

        [Fact]
        public void RoundIsDrawnFencedThroughThePresenterAndKept()
        {
            TestEnv.NewDatabase();
            long evID, roundID;
            List<long> ids;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Tournament t = new Tournament { Name = "T", StartDate = DateTime.Today, EndDate = DateTime.Today };
                // Events take their authority from the tournament, which is found by its
                // abbreviation in the fresh database.
                t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                IoC.Resolve<ITournamentRepository>().Add(uow, t);
                IndividualEvent ev = new IndividualEvent { Authority = t.Authority, ParentTournament = t };
                t.Events.Add(ev);
                // The registration round comes first, so the elimination round is Rounds[1], the
                // ID the presenter is built from.
                ev.AddRound(new RegRound());
                for (int i = 0; i < 12; i++)
                {
                    Person p = new Person { FirstName = "F", LastName = "L" + (i + 1) };
                    uow.Add(p);
                    // Each fencer is checked in so the elimination round takes all 12.
                    ev.AddCompetitor(new Individual { Fencer = p, CheckInState = CheckInState.CheckedIn });
                }
                // The ten-touch score sheet is what the score form's maximum of 10 below rests on.
                ev.AddRound(new EliminationRound(ev, ev.AllCompetitors.ToList(), new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1, ScoreSheet = ScoreSheetType.Ten }));
                uow.Save();
                evID = ev.ID;
                roundID = ev.Rounds[1].ID;
                ids = ev.AllCompetitors.Select(c => c.ID).ToList();
            }

            View view = new View();
            // The presenters load the event and round by ID in a unit of work of their own, so
            // they see only what the block above saved.
            EventPresenter evPres = new EventPresenter(evID, view, new MainWindowPresenter(view));
            EliminationRoundPresenter pres = new EliminationRoundPresenter(roundID, view, evPres);
            EliminationRound er = pres.Round;
            pres.RefreshViewModels(er, new UI.NameBuilder(), new UI.NameBuilder());
            ElimTreeViewModel tree = pres.TreeViewModels[0];
            Assert.Equal(new[] { 16, 8, 4, 2 }, Enumerable.Range(0, tree.NumTables).Select(tree.GetTableSize).ToArray());
            Assert.True(tree.GetTableBout(0, 0).BottomBye);
            Assert.Equal(4, tree.GetActiveBouts().Count());
            // The bottom-left view model shows seed 9 as "(9) L9, F", the seed in brackets before
            // the last and first names.
            Assert.Equal("(9) L9, F", "(" + tree.GetTableBout(0, 1).TopSeed + ") " + tree.GetTableBout(0, 1).TopCompetitor.Name);

            // 9 and 8 swap places in the draw; the strip typed in the active bout list is kept.
            view.Swap = new[] { er.SeededCompetitors[8], er.SeededCompetitors[7] };
            pres.SwapCompetitorsCommand();
            Assert.Same(view.Swap[0], er.Trees[0].Tables[0].Bouts[1].Competitor2);
            // A table fenced in two parts: the first half of its bouts in part 1.
            er.Trees[0].Tables[0].NumParts = 2;
            Assert.Equal(new[] { 1, 1, 1, 1, 2, 2, 2, 2 }, er.Trees[0].Tables[0].Bouts.Select(b => b.PartNum));
            ElimBoutViewModel vm = tree.GetTableBout(0, 1);
            vm.StripNum = "4";
            // The strip typed into the view model is written back to its bout only when this
            // command is called.
            pres.BoutPropertyChangedCommand(vm);
            // The bout's round referee is the one the active bout row selects in the round's list.
            Referee rr = er.ParentEvent.ParentTournament.AddReferee(new Person { FirstName = "R", LastName = "Ree" });
            er.AddReferee(rr);
            er.Trees[0].Tables[0].Bouts[1].Referee1 = rr;
            // The view models are rebuilt so the bout row picks up its new referee.
            pres.RefreshViewModels(er, new UI.NameBuilder(), new UI.NameBuilder());
            Assert.Same(pres.RefereeViewModels.Single(), pres.TreeViewModels[0].GetTableBout(0, 1).Referee1);

            // Through the score form's presenter: an exclusion moves the other on, then every bout is fenced.
            EliminationBout first = er.Trees[0].Tables[0].Bouts[1];
            long excludedID = first.Competitor2.ID;
            // Built on the event presenter's unit of work, so the assertions on er below see the
            // changes it makes.
            EditElimBoutScorePresenter score = new EditElimBoutScorePresenter(evPres.UnitOfWork, first.ID);
            Assert.Equal(10, score.MaxScore);
            // Excluding the bottom fencer (seed 9 after the swap) with no touches sends seed 8 on
            // to the bottom slot of the table of 8's first bout, under seed 1.
            score.SetResult(new BoutScore[0], new BoutScore[0], null, WDXReason.Excluded, null, null);
            Assert.Same(first.Competitor1, er.Trees[0].Tables[1].Bouts[0].Competitor2);
            // MoveToNextBout returns false when no bout is left; each bout it stops on is won 10-4
            // by the top slot.
            while (score.MoveToNextBout())
                score.SetResult(new[] { new BoutScore(10, true) }, new[] { new BoutScore(4, false) }, null, null, null, null);
            Assert.True(er.CanBeFinished);
            // The fence-off is added to a round that could be finished, and random scores then
            // fill its bout; ConfirmFillWithRandomScores answers true.
            pres.ToggleFenceOffCommand();
            Assert.True(er.HasFenceOff);
            pres.RandomScoresCommand();
            Assert.True(view.RoundUpdates >= 3 && view.EventUpdates >= 3);
            // A finished round's bout options still open (its team match is looked at there).
            er.Finished = true;
            // The bout options command still reaches the view for a finished round.
            pres.EditBoutOptionsCommand(first.ID);
            Assert.Equal(1, view.BoutOptions);

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // A fresh unit of work reads back what the presenters saved: score sheet, strip,
                // exclusion and places.
                EliminationRound kept = (EliminationRound)new Repository<FencingEvent>().GetByID(uow, evID).Rounds[1];
                Assert.Equal(ScoreSheetType.Ten, kept.ScoreSheet);
                Assert.True(kept.CanBeFinished);
                Assert.Equal("4", kept.Trees[0].Tables[0].Bouts[1].StripNum);
                Assert.Equal(WDXReason.Excluded, kept.Trees[0].Tables[0].Bouts[1].BottomWDX);
                // Places 1 to 12, the fence-off's 3 and 4 among them; the excluded is 12th.
                List<Tuple<Competitor, int>> places = kept.GetEliminatedPlaces();
                Assert.Equal(Enumerable.Range(1, 12), places.Select(p => p.Item2));
                Assert.Equal(ids[0], places[0].Item1.ID);
                // The excluded seed 9 comes last, 12th, after all fencers beaten in the table of
                // 16.
                Assert.Equal(excludedID, places.Last().Item1.ID);
            }
        }
    }
}
