/*
 * Builds a four-team ABC epee event beside a women's epee individual event and scores one team
 * pool round letter by letter from fixed strengths. It then closes the round through
 * EventPresenter, using a faked responder that opens the promotion form and returns its default
 * choice. The test checks the per-letter rankings, one fencer's totals and the V / M column of the
 * individual results form. After a reload, it checks which fencers ended up entered in the
 * individual event.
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
    /// ABC team pools: the teams' A, B and C fencers' own results, ranked per letter, and
    /// their promotion to the individual event of the same weapon.
    /// </summary>
    public class ABCTests
    {
        [Fact]
        public void ClosingAnABCPoolRoundRanksItsFencersPerLetterAndEntersThePromotedInTheIndividualEvent()
        {
            TestEnv.NewDatabase();
            long evID, indID;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Tournament t = new Tournament { Name = "T", StartDate = DateTime.Today, EndDate = DateTime.Today };
                t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                IoC.Resolve<ITournamentRepository>().Add(uow, t);
                var ind = new IndividualEvent { Weapon = Weapon.Epee, GenderMix = GenderMix.Women, Authority = t.Authority, ParentTournament = t };
                var ev = new TeamEvent { TeamType = TeamType.ABC, Weapon = Weapon.Epee, GenderMix = GenderMix.Women, Authority = t.Authority, ParentTournament = t };
                t.Events.Add(ind);
                t.Events.Add(ev);
                // Only the team event's registration round is marked finished. The pool round is
                // appended after it below.
                ind.AddRound(new RegRound());
                ev.AddRound(new RegRound { Finished = true });
                // Team k's A fencer has strength k, its B fencer -k, its C fencer (k + 2) % 4.
                for (int k = 0; k < 4; k++)
                {
                    // Members are added in the order A, B, C, so TeamMembers[0] is the team's A
                    // fencer, as the next lines rely on.
                    Team team = new Team { Name = "Team" + k, CheckInState = CheckInState.CheckedIn };
                    ev.AddCompetitor(team);
                    foreach (string letter in new[] { "A", "B", "C" })
                        team.AddMember(new Person { FirstName = letter + k, LastName = "Team" + k });
                }
                // The first team's A fencer is already entered in the individual event, and the
                // final check still lists A0 only once.
                Person a0 = ((Team)ev.AllCompetitors.First()).TeamMembers[0].Fencer;
                ind.AddCompetitor(new Individual { Fencer = a0 });

                PoolRound pr = new PoolRound(ev, ev.AllCompetitors.ToList(), new PoolOptions { MaxScore = PoolOptions.kTeamMaxScore }, PoolSizeSet.ForNumPools(4, 1), 100);
                ev.AddRound(pr);
                pr.CompleteSetup();
                // Gives the strength of letter l (0 = A, 1 = B, 2 = C) for a team named "Team" +
                // k, where Substring(4) yields k. For C the values are 2, 3, 0, 1 for teams 0 to
                // 3, which gives the expected order C1 C0 C3 C2.
                Func<Competitor, int, int> strength = (c, l) => { int k = int.Parse(((Team)c).Name.Substring(4)); return l == 0 ? k : l == 1 ? -k : (k + 2) % 4; };
                foreach (PoolBout b in pr.GetPool(1).Bouts)
                {
                    var s = new BoutScore[6];
                    for (int l = 0; l < 3; l++)
                    {
                        // The stronger fencer scores 5 and wins, and the other gets 5 minus the
                        // difference: Team3's A against Team1's A gives d = 2, so 5-3. Within one
                        // letter the strengths differ across teams, so d is never 0 and every bout
                        // has a winner. The first three scores belong to Competitor1's A, B and C
                        // fencers, the last three to Competitor2's.
                        int d = strength(b.Competitor1, l) - strength(b.Competitor2, l);
                        s[l] = new BoutScore(d > 0 ? 5 : 5 + d, d > 0);
                        s[l + 3] = new BoutScore(d < 0 ? 5 : 5 - d, d < 0);
                    }
                    b.ABCTeamMatch = new ABCTeamMatch { ParentBout = b, ScoreAA = s[0], ScoreAB = s[1], ScoreAC = s[2], ScoreBA = s[3], ScoreBB = s[4], ScoreBC = s[5] };
                    b.ApplyABCMatch();
                }
                uow.Save();
                evID = ev.ID;
                indID = ind.ID;
            }

            // The round closes from the event tab; the ABC step opens the promotion form and
            // takes its default promotion (the top 5 A, 3 B and 1 C fencers).
            var lists = new List<List<ABCFencerPoolResult>>();
            var resp = new Fake<IChangeRoundResponder>();
            resp.Answers["OnPromoteABCFencers"] = args =>
            {
                // After the event and the flag come the A, B and C result lists. The form's
                // promoted results are returned only when the flag is true, otherwise null.
                lists.AddRange(args.Skip(2).Cast<List<ABCFencerPoolResult>>());
                using (var form = new PromoteABCFencersForm(lists[0], lists[1], lists[2]))
                {
                    form.Show();
                    TestEnv.AssertButtonsShow(form);
                    return (bool)args[1] ? form.PromotedResults : null;
                }
            };
            var view = new Fake<IEventView>();
            view.Answers["GetFinishRoundResponder"] = args => resp.View;
            var pres = new EventPresenter(evID, view.View, new MainWindowPresenter(new Fake<IMainView>().View));
            pres.StartRoundCommand();

            // Closing the round asks the responder these three questions in this order.
            Assert.Equal(new[] { "OnPoolPromotion", "OnPromoteABCFencers", "OnSelectNextRound" }, resp.Calls);
            Assert.Equal(new[] { "A3 A2 A1 A0", "B0 B1 B2 B3", "C1 C0 C3 C2" }, lists.Select(l => string.Join(" ", l.Select(r => r.Fencer.FirstName))));
            ABCFencerPoolResult best = lists[0][0];
            // A3 beat A0, A1 and A2 by 5-2, 5-3 and 5-4: 3 wins in 3 bouts, 15 touches scored, 9
            // received, and seeded first.
            Assert.Equal(new[] { 3, 3, 15, 9, 1 }, new[] { best.Victories, best.BoutsFenced, best.TouchesScored, best.TouchesReceived, best.SeedOut.Value });
            // The results form shows V / M as the pool grid does (2 of 3 as 0.67).
            using (var form = new ABCIndividualResultsForm(new TeamEvent(), lists[0], lists[1], lists[2]))
            {
                form.Show();
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                // Column 5 is V / M. A2's 2 wins in 3 bouts shows as 0.67, written in the current
                // culture as ToString writes it.
                Assert.Contains(0.67.ToString(), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[5].FormattedValue));
                TestEnv.AssertButtonsShow(form);
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // Reloaded in a new unit of work: all four A fencers (only four exist), the top
                // three B fencers and the top C fencer are entered.
                FencingEvent ind = ((UnitOfWork)uow).GetByID<FencingEvent>(indID);
                Assert.Equal(new[] { "A0", "A1", "A2", "A3", "B0", "B1", "B2", "C1" }, ind.AllCompetitors.Cast<Individual>().Select(i => i.Fencer.FirstName).OrderBy(n => n));
            }
        }
    }
}
