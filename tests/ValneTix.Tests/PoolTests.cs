/*
 * Tests pool rounds from layout to promotion. NewEvent builds a seeded individual event, saving it
 * when given a unit of work, and NewRound adds a pool round to any event. Layout tests check club
 * spreading and the conflict log. Scoring tests set bouts directly or through PoolRoundPresenter
 * with fake views, and result tests rank hand-made PoolResults and check who advances. Saved
 * rounds are reopened by ID in new units of work so each stage checks what was stored, and two
 * tests drive real forms on a UI thread, with a timer closing or answering their dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Pool rounds: layout with club separation, scoring, results and promotion.
    /// </summary>
    public class PoolTests
    {
        /// <summary>
        /// An event of n fencers checked in, seeded in order, their clubs taken in turn from
        /// clubs (a list of club numbers); saved when uow is given.
        /// </summary>
        internal static IndividualEvent NewEvent(IUnitOfWork uow, params int[] clubOf)
        {
            // Seeds by rating; the authority is an unsaved object unless uow is given, in which
            // case it is replaced by the stored one.
            var ev = new IndividualEvent { Authority = new Authority { Abbreviation = "USFA" }, Weapon = Weapon.Foil, SeedStrategy = new SeedStrategy(SeedStrategyType.Rating) };
            // One club for each number up to the largest in clubOf; numbers start at 1, so
            // clubOf[i] - 1 indexes this list.
            var clubs = Enumerable.Range(1, clubOf.Max()).Select(i => new FencingClub { Name = "Club " + i, Abbreviation = "C" + i }).ToList();
            if (uow != null)
            {
                Tournament t = new Tournament { Name = "T", StartDate = DateTime.Today, EndDate = DateTime.Today };
                t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                ev.Authority = t.Authority;
                // The tournament is added first and everything is saved once at the end, after the
                // event, clubs and people are linked.
                IoC.Resolve<ITournamentRepository>().Add(uow, t);
                t.Events.Add(ev);
                ev.ParentTournament = t;
                clubs.ForEach(uow.Add);
            }
            for (int i = 0; i < clubOf.Length; i++)
            {
                var p = new Person { FirstName = "F" + i, LastName = "L" + i, Club1 = clubs[clubOf[i] - 1] };
                if (uow != null)
                    uow.Add(p);
                // Competitors are added in argument order, and the tests treat that order as the
                // seeding.
                ev.AddCompetitor(new Individual { Fencer = p, CheckInState = CheckInState.CheckedIn });
            }
            if (uow != null)
                uow.Save();
            return ev;
        }

        internal static PoolRound NewRound(FencingEvent ev, int numPools, int promotePercent = 0, PoolOptions po = null)
        {
            List<Competitor> seeded = ev.AllCompetitors.ToList();
            // Pool sizes come from the competitor count and the pool count; for example, 13
            // fencers in 2 pools give 7 and 6, as the first test checks.
            var pr = new PoolRound(ev, seeded, po ?? new PoolOptions(), PoolSizeSet.ForNumPools(seeded.Count, numPools), promotePercent);
            // Numbered before being added, so the number is the count of rounds already in the
            // event: 0 for the first.
            pr.RoundNum = ev.Rounds.Count;
            ev.Rounds.Add(pr);
            return pr;
        }

        private static void Score(PoolBout b, int s1, int s2)
        {
            // Competitor1 wins only when s1 > s2; with equal scores Competitor1 is the loser.
            b.SetScore(b.Competitor1, s1, s2, s1 > s2);
        }

        [Fact]
        public void PoolRoundIsLaidOutScoredRankedAndKept()
        {
            TestEnv.NewDatabase();
            // The layout log is checked by its codes: other tests may have set the texts.
            ValneTix.Common.StringRepository.SetProvider(null);
            long roundID;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // 13 fencers of three clubs (5, 4, 4), seeded so serpentine puts club 1 in pool 1.
                IndividualEvent ev = NewEvent(uow, 1, 2, 3, 1, 1, 2, 3, 1, 1, 2, 3, 2, 3);
                PoolRound pr = NewRound(ev, 2);
                // The layout stays editable until CompleteSetup.
                Assert.True(pr.IsSetupMode);
                Assert.Equal(new[] { 7, 6 }, pr.Pools.Select(p => p.PoolSize));
                foreach (PoolData pd in pr.Pools)
                {
                    // No club has more than three fencers in any pool.
                    foreach (var n in AffiliationCounter.GetClubCounts(pd.AllCompetitors, false).Values)
                        Assert.True(n <= 3);
                }
                Assert.NotEmpty(pr.LayoutLog);

                // 8 fencers of three clubs in 2 pools of 4: the best swap moves club 2's third
                // fencer out of pool 2 for a fencer of club 1, who was in no conflict in pool 1.
                var texts = new Fake<ValneTix.Common.IStringProvider>();
                texts.Answers["GetString"] = a => (ValneTix.Common.StringCode)a[0] == ValneTix.Common.StringCode.Seed_Conflict_Resolution ? "{6} {7}" : a[0].ToString();
                ValneTix.Common.StringRepository.SetProvider(texts.View);
                PoolRound pr8 = NewRound(NewEvent(uow, 1, 2, 2, 2, 1, 2, 1, 3), 2);
                // Reset at once so that later layouts do not use the fake.
                ValneTix.Common.StringRepository.SetProvider(null);
                Assert.Contains("HeaderColumn_Club C2", pr8.LayoutLog.Split('\n').Select(l => l.Trim()));

                // Moving pool 1's last fencer to the front of pool 2 leaves pools of 6 and 7, so
                // pool 1 has 6 × 5 / 2 = 15 bouts.
                Competitor moved = pr.GetPool(1).AllCompetitors.Last();
                Assert.True(pr.MoveLayoutCompetitor(moved, 1, 2, 0));
                Assert.Equal(moved, pr.GetPool(2).AllCompetitors.First());
                pr.CompleteSetup();
                Assert.Equal(15, pr.GetPool(1).Bouts.Count);
                // No bout has been scored yet, so the round cannot finish.
                Assert.False(pr.CanBeFinished);

                uow.Save();
                roundID = pr.ID;
            }

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // Reloaded by ID in a new unit of work; setup mode comes back off, as stored.
                var pr = (PoolRound)((UnitOfWork)uow).GetByID<Round>(roundID);
                Assert.False(pr.IsSetupMode);
                PoolData p1 = pr.GetPool(1);
                Assert.Equal(15, p1.Bouts.Count);
                // The lower seed wins every bout 5-2, except the first bout, a 3-3 tie won by the second.
                foreach (PoolData pd in pr.Pools)
                {
                    foreach (PoolBout b in pd.Bouts)
                    {
                        // The lower seed number is the better fencer, and that side is given 5-2.
                        bool firstBetter = pr.GetSeed(b.Competitor1).Value < pr.GetSeed(b.Competitor2).Value;
                        b.SetScore(b.Competitor1, firstBetter ? 5 : 2, firstBetter ? 2 : 5, firstBetter);
                    }
                }
                PoolBout tie = p1.Bouts[0];
                // At 3-3 only the victory flag decides, and false gives the bout to Competitor2.
                tie.SetScore(tie.Competitor1, 3, 3, false);
                Assert.True(pr.CanBeFinished);
                uow.Save();
            }

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                var pr = (PoolRound)((UnitOfWork)uow).GetByID<Round>(roundID);
                PoolBout tie = pr.GetPool(1).Bouts[0];
                Assert.False(tie.GetScore(tie.Competitor1).Victory);
                // The winner of the tie shows as V3.
                Assert.Equal("V3", tie.GetScore(tie.Competitor2).VDScore);

                IList<PoolResult> res = pr.GetPoolResults();
                Assert.Equal(13, res.Count);
                PoolResult top = res[0];
                Assert.Equal(1, top.Place);
                Assert.Equal(1.0, top.WinPercentage);
                // The indicator is touches scored minus touches received.
                Assert.Equal(top.TouchesScored - top.TouchesReceived, top.Indicator);
                // Places never go down the list, and every competitor of pool 1 (6 after the move) fenced 5 bouts.
                Assert.True(res.Zip(res.Skip(1), (a, b) => a.Place <= b.Place).All(x => x));
                Assert.All(res.Where(r => pr.GetPool(1).AllCompetitors.Contains(r.Competitor)), r => Assert.Equal(5, r.BoutsFenced));
            }
        }
        [Fact]
        public void PoolRoundIsFencedThroughItsPresenter()
        {
            TestEnv.NewDatabase();
            long evID, roundID;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                IndividualEvent ev = NewEvent(uow, 1, 2, 3, 1, 1, 2, 3, 1, 1, 2, 3, 2, 3);
                // All promoted, as chosen in the setup form.
                var po = new PoolOptions();
                // The setup form writes its choices into po; pressing its accept button with 100
                // as the promotion figure is expected to send every fencer on.
                using (var form = new ValneTix.UI.Forms.PoolRoundSetupForm(po, new List<PoolSizeSet> { PoolSizeSet.ForNumPools(13, 2) }, 13, 100, ev))
                {
                    form.Show();
                    ((System.Windows.Forms.Button)form.AcceptButton).PerformClick();
                }
                // promotePercent is left at 0 here, so the promotion comes from the options the
                // form filled in.
                PoolRound round = NewRound(ev, 2, 0, po);
                uow.Save();
                evID = ev.ID;
                roundID = round.ID;
            }
            // The presenters load the saved event and round from their IDs; the fake views answer
            // each method by the name set in Answers.
            var evPres = new EventPresenter(evID, new Fake<IEventView>().View, new MainWindowPresenter(new Fake<IMainView>().View));
            var view = new Fake<IPoolRoundView>();
            var pres = new PoolRoundPresenter(roundID, view.View, evPres);
            PoolRound pr = pres.Round;

            // Setup: a move kept, then Complete Setup once confirmed.
            Competitor moved = pr.GetPool(1).AllCompetitors.Last();
            Assert.True(pres.MoveLayoutCompetitorBetweenPools(moved.ID, 1, 2, 0));
            Assert.Equal(moved, pr.GetPool(2).AllCompetitors.First());
            // Until ConfirmEndSetupMode is given an answer, the fake declines, so this call leaves
            // setup mode on and the second call ends it.
            pres.CompleteSetupCommand();
            Assert.True(pr.IsSetupMode);
            view.Answers["ConfirmEndSetupMode"] = a => true;
            pres.CompleteSetupCommand();
            Assert.False(pr.IsSetupMode);

            // Scores: a side alone is kept, the pair decides, a tie asks who won.
            PoolData p1 = pr.GetPool(1);
            view.Answers["GetSelectedPoolID"] = a => p1.ID;
            var tie = new Fake<IBreakTieResponder>();
            // Writes false into the responder's fourth argument; with that answer the test expects
            // the victory to go to Competitor1.
            tie.Answers["OnTieScore"] = a => { a[3] = false; return false; };
            PoolBout b = p1.Bouts[0];
            // One side's score is kept on its own, but the bout stays incomplete.
            Assert.True(pres.OnChangeScore(b.Competitor1.ID, b.Competitor2.ID, new BoutScore(3, false), tie.View));
            Assert.False(b.Completed);
            // A 9 for the other side is refused and not kept: the next call still reaches a 3-3
            // tie.
            Assert.False(pres.OnChangeScore(b.Competitor2.ID, b.Competitor1.ID, new BoutScore(9, false), tie.View));
            Assert.True(pres.OnChangeScore(b.Competitor2.ID, b.Competitor1.ID, new BoutScore(3, false), tie.View));
            // Only the tie calls the responder, and it does so once.
            Assert.Equal("OnTieScore", tie.Calls.Single());
            Assert.True(b.GetScore(b.Competitor1).Victory);

            // A withdrawal takes the fencer's bouts away; an entered fencer can't come late.
            Competitor w = p1.ActiveCompetitors.Last();
            view.Answers["SelectWDX"] = a => new WithdrawParams { Competitor = w, Reason = WDXReason.Withdrawn };
            // Withdrawing the fencer chosen in the view removes all of that fencer's bouts from
            // the pool.
            pres.WithdrawCompetitorCommand();
            Assert.Equal(WDXReason.Withdrawn, pr.GetWDXReason(w));
            Assert.DoesNotContain(p1.Bouts, x => x.Competitor1 == w || x.Competitor2 == w);
            // The latecomer list has no check boxes: the fencer selected comes back even when entered.
            Person entered = null;
            // The form needs a UI thread; every 100 ms the timer closes any other visible form,
            // such as a message box, so the test cannot hang.
            TestEnv.OnUiThread(() =>
            {
                using (var form = new AddFencerForm(evPres.UnitOfWork, pr.ParentEvent, pr.ParentEvent.ParentTournament.ID, 1, AuthDataFactory.GetAuthData(pr.ParentEvent.Authority)))
                using (var close = new Timer { Interval = 100 })
                {
                    close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList().ForEach(f => f.Close());
                    close.Start();
                    form.Show();
                    // Searches for the fencer moved earlier, who is already entered, and selects
                    // that fencer in the results.
                    form.Controls.Find("txtLastName", true)[0].Text = ((Individual)moved).Fencer.LastName;
                    ((Button)form.Controls.Find("butSearch", true)[0]).PerformClick();
                    ((ListView)form.Controls.Find("lvResults", true)[0]).Items.Cast<ListViewItem>().Single(i => i.Tag == ((Individual)moved).Fencer).Selected = true;
                    ((Button)form.Controls.Find("butOk", true)[0]).PerformClick();
                    entered = form.FencersToAdd.SingleOrDefault();
                }
            });
            view.Answers["GetLateFencer"] = a => entered;
            // The view is told that the fencer is already in the event.
            pres.AddLatecomerCommand();
            Assert.Contains("ShowLateFencerAlreadyInEventError", view.Calls);
            // A new person is built on each call and the ineligibility prompt is confirmed, so the
            // two calls add two latecomers. That makes 13 + 2 = 15 seeded, and pool 1 ends with 6
            // - 1 + 2 = 7 active.
            view.Answers["GetLateFencer"] = a => new Person { FirstName = "Late", LastName = "Comer", Club1 = new FencingClub { Name = "New" } };
            view.Answers["ConfirmAddIneligibleLatecomer"] = a => true;
            pres.AddLatecomerCommand();
            pres.AddLatecomerCommand();
            Assert.Equal(15, pr.Seeding.Count);
            Assert.Equal(7, p1.ActiveCompetitors.Count());

            view.Answers["ConfirmBulkRandomScores"] = a => true;
            // Fills every open bout with random scores so that the round can finish.
            pres.FillBulkWithRandomScoresCommand();
            Assert.True(pr.CanBeFinished);

            // All the 14 fencing go on, the latecomers too.
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // A new unit of work shows that the presenter saved the withdrawal, the latecomers
                // and the scores.
                var kept = (PoolRound)((UnitOfWork)uow).GetByID<Round>(roundID);
                Assert.True(kept.CanBeFinished);
                var promoter = new PoolPromoter(kept);
                // 15 seeded minus the withdrawn fencer gives 14, all promoted; the withdrawn
                // fencer is listed apart from them.
                Assert.Equal(14, promoter.NumCompetitors);
                Assert.Equal(14, promoter.Promoted.Count());
                Assert.Equal(w.ID, ((PoolResult)promoter.WDXCompetitors.Single()).Competitor.ID);
                Assert.DoesNotContain(kept.Pools.SelectMany(p => p.Bouts), x => x.Competitor1.ID == w.ID || x.Competitor2.ID == w.ID);
                Assert.Equal(kept.GetAdvancing(), promoter.Promoted.Select(r => ((PoolResult)r).Competitor));
            }
        }
        private static PoolResult Res(int v, int m, int ts, int tr)
        {
            // Valid marks the result as one to rank.
            return new PoolResult { Victories = v, BoutsFenced = m, TouchesScored = ts, TouchesReceived = tr, Valid = true };
        }

        [Fact]
        public void ResultsRankByWinRateIndicatorTouchesThenShareThePlace()
        {
            // Win rate decides first, so r4 (3 of 3) leads. r1, r2 and r3 all have 2 of 3 and +2,
            // and r2 goes ahead on 12 touches. r1 and r3 are identical and share place 3. r6 and
            // r5 both have half their wins; r6's indicator of 0 beats r5's -1, giving places 5 and
            // 6.
            PoolResult r1 = Res(2, 3, 10, 8), r2 = Res(2, 3, 12, 10), r3 = Res(2, 3, 10, 8), r4 = Res(3, 3, 15, 5);
            PoolResult r5 = Res(1, 2, 8, 9), r6 = Res(2, 4, 15, 15);
            List<PoolResult> ranked = PoolResult.Rank(new[] { r1, r2, r3, r4, r5, r6 });
            Assert.Equal(new[] { r4, r2, r1, r3, r6, r5 }, ranked);
            Assert.Equal(new[] { 1, 2, 3, 3, 5, 6 }, ranked.Select(r => r.Place));
            Assert.Equal(new[] { false, false, true, true, false, false }, ranked.Select(r => r.Tie));

            // Promotion: a percent rounded up, else the count, never more than the field.
            Assert.Equal(new[] { 8, 5, 13, 13 }, new[] { PoolPromoter.CountToPromote(13, 60, 0), PoolPromoter.CountToPromote(13, 0, 5),
                                                         PoolPromoter.CountToPromote(13, 0, 20), PoolPromoter.CountToPromote(13, 100, 3) });
        }

        [Fact]
        public void TiedAtTheCutAllGoOnAndWithdrawnComeLastWithoutPlace()
        {
            IndividualEvent ev = NewEvent(null, 1, 1, 1, 1, 1);
            PoolRound pr = NewRound(ev, 1);
            // Two are promoted, by count alone.
            pr.NumToPromote = 2;
            pr.PromotePercent = 0;
            pr.CompleteSetup();
            List<Competitor> c = pr.Seeding;
            PoolData pd = pr.GetPool(1);
            // Excluding the fifth seed leaves 4 fencers and 6 bouts.
            pd.Withdraw(c[4], WDXReason.Excluded);
            Assert.Equal(6, pd.Bouts.Count);
            // The first seed beats all 5-2; the others beat each other in a ring, 5-3.
            foreach (PoolBout b in pd.Bouts)
            {
                // Seed 0 beats everyone 5-2. In the ring, seed 1 beats 2, 2 beats 3, and 3 beats
                // 1. Seeds 1 to 3 each get one win and an indicator of -3, which ties them.
                Competitor first = c.IndexOf(b.Competitor1) < c.IndexOf(b.Competitor2) ? b.Competitor1 : b.Competitor2;
                int i = c.IndexOf(first), j = c.IndexOf(b.GetOpponent(first));
                bool firstWins = i == 0 || (i == 1 && j == 2) || (i == 2 && j == 3);
                int loser = i == 0 ? 2 : 3;
                b.SetScore(first, firstWins ? 5 : loser, firstWins ? loser : 5, firstWins);
            }
            IList<PoolResult> res = pr.GetPoolResults();
            // The three tied fencers share 2T; the excluded fencer shows DNF and has no place.
            Assert.Equal(new[] { "1", "2T", "2T", "2T", "DNF" }, res.Select(r => r.SeedOut.ToString()));
            // Two are to be promoted, but places 2 to 4 tie at the cut, so 4 go on.
            Assert.Equal(4, pr.NumPromoted);
            Assert.Equal(c.Take(4), pr.GetAdvancing());
            Assert.Equal(c[4], pr.GetEliminatedPlaces().Single().Item1);
        }

        [Fact]
        public void AbcTeamBoutTakesItsThreeBoutsAndKeepsThem()
        {
            TestEnv.NewDatabase();
            long roundID;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                PoolRound pr = NewRound(NewEvent(uow, 1, 2, 3), 1);
                pr.CompleteSetup();
                PoolBout b = pr.GetPool(1).Bouts[0];
                // QuickID is set so that the test can check it survives the save.
                b.ABCTeamMatch = new ABCTeamMatch { ParentBout = b, QuickID = 7 };
                b.ABCTeamMatch.ScoreAA = new BoutScore(5, true);
                b.ABCTeamMatch.ScoreBA = new BoutScore(4, false);
                // With only the first pair of sub-bouts scored, the bout is not yet complete.
                b.ApplyABCMatch();
                Assert.False(b.Completed);
                b.ABCTeamMatch.ScoreAB = new BoutScore(1, false);
                b.ABCTeamMatch.ScoreBB = new BoutScore(5, true);
                b.ABCTeamMatch.ScoreAC = new BoutScore(3, false);
                b.ABCTeamMatch.ScoreBC = new BoutScore(5, true);
                b.ApplyABCMatch();
                uow.Save();
                roundID = pr.ID;
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                PoolBout b = ((PoolRound)((UnitOfWork)uow).GetByID<Round>(roundID)).GetPool(1).Bouts[0];
                ABCTeamMatch m = b.ABCTeamMatch;
                Assert.Equal(new[] { "V5", "D1", "D3", "D4", "V5", "V5" }, new[] { m.ScoreAA, m.ScoreAB, m.ScoreAC, m.ScoreBA, m.ScoreBB, m.ScoreBC }.Select(x => x.VDScore));
                Assert.Equal(7, m.QuickID);
                // The bout totals its sub-bouts: Competitor1 scores 5 + 1 + 3 = 9 and Competitor2
                // scores 4 + 5 + 5 = 14, so Competitor2 wins.
                Assert.Equal("D9", b.GetScore(b.Competitor1).VDScore);
                Assert.Equal("V14", b.GetScore(b.Competitor2).VDScore);
            }
        }
        [Fact]
        public void RunningPoolsSwapAndUnwithdrawKeepTheirBoutsRight()
        {
            // Eight fencers from eight clubs in two pools of 4, with 6 bouts in each pool.
            PoolRound pr = NewRound(NewEvent(null, 1, 2, 3, 4, 5, 6, 7, 8), 2);
            pr.CompleteSetup();
            PoolData p1 = pr.GetPool(1), p2 = pr.GetPool(2);
            Competitor a = p1.ActiveCompetitors.First(), b = p2.ActiveCompetitors.First();
            // Scoring a bout that does not involve a leaves a movable, while its own fencers can
            // no longer be moved.
            PoolBout scored = p1.Bouts.First(x => x.Competitor1 != a && x.Competitor2 != a);
            Score(scored, 5, 1);
            Assert.DoesNotContain(scored.Competitor1, p1.MovableCompetitors);
            // Swaps a and b; the scored bout stays in pool 1, and each pool keeps 6 bouts,
            // including new ones for the fencer who arrived.
            pr.MoveCompetitor(a, p2, b);
            Assert.Contains(b, p1.ActiveCompetitors);
            Assert.Contains(a, p2.ActiveCompetitors);
            Assert.Equal(new[] { 6, 6 }, new[] { p1.Bouts.Count, p2.Bouts.Count });
            Assert.True(p1.Bouts.Contains(scored) && scored.Completed);
            Assert.NotNull(p2.GetBout(a, p2.ActiveCompetitors.First()));

            // Withdrawing one of 4 leaves 3 bouts; unwithdrawing restores all 6 and clears the
            // reason.
            p2.Withdraw(a, WDXReason.Withdrawn);
            Assert.Equal(3, p2.Bouts.Count);
            p2.Unwithdraw(a);
            Assert.Equal(6, p2.Bouts.Count);
            Assert.Null(pr.GetWDXReason(a));
        }
        [Fact]
        public void SetupIsNotCompletedWhileALaterPoolHasTooManyFencers()
        {
            TestEnv.NewDatabase();
            long tid;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // 20 fencers, two a club, in pools of 7, 7 and 6: pool 1 is given a second fencer
                // of one of its clubs (a warning), pool 2 one fencer too many (an error).
                IndividualEvent ev = NewEvent(uow, Enumerable.Range(0, 20).Select(i => i % 10 + 1).ToArray());
                // A round placed ahead of the pool round, so the pool round gets number 1, and the
                // test selects it as the second tab.
                ev.Rounds.Insert(0, new RegRound());
                PoolRound pr = NewRound(ev, 3);
                // a is a pool-1 fencer whose club also has a fencer in pool 2.
                Individual a = pr.GetPool(1).AllCompetitors.Cast<Individual>().First(x => pr.GetPool(2).AllCompetitors.Cast<Individual>().Any(y => y.Fencer.Club1 == x.Fencer.Club1));
                Competitor other = pr.GetPool(1).AllCompetitors.Last(x => x != a);
                pr.MoveLayoutCompetitor(pr.GetPool(2).AllCompetitors.Cast<Individual>().First(y => y.Fencer.Club1 == a.Fencer.Club1), 2, 1, 9);
                pr.MoveLayoutCompetitor(other, 1, 2, 9);
                // Starting from 7, 7 and 6, the three moves leave pool 1 with 7 including a club
                // pair, pool 2 with 8 and pool 3 with 5.
                pr.MoveLayoutCompetitor(pr.GetPool(3).AllCompetitors.First(), 3, 2, 0);
                uow.Save();
                tid = ev.ParentTournament.ID;
            }
            TestEnv.OnUiThread(() =>
            {
                using (MainWindow w = new MainWindow("", false))
                using (Timer yes = new Timer { Interval = 100 })
                {
                    w.Show();
                    w.Presenter.OpenTournament(tid);
                    w.UpdateView();
                    // Finds the tab control, other than the events tabs, that has more than one
                    // page; this is taken to be the rounds tab.
                    TabControl rounds = EventRunTests.Find<TabControl>(w, t => t.TabPages.Count > 1 && t.Name != "tabEvents");
                    rounds.SelectedIndex = 1;
                    // Every message is answered Yes (or OK): the conflicts of pool 1 would be accepted.
                    yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != w && f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                    yes.Start();
                    // Even with every dialog answered Yes, setup is not confirmed, because pool
                    // 2's extra fencer is an error and not a warning.
                    Assert.False(EventRunTests.Find<PoolControl>(w, c => true).ConfirmEndSetupMode());
                    w.Close();
                }
            });
        }
    }
}
