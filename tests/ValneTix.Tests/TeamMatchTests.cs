/*
 * Tests relay team matches built by NewRelayFinal: a tournament with one relay team event, Ardmore
 * with four members and Bexley with three, a registration round and a DE whose only two-sided bout
 * carries the match. They check that the setup presenter places fencers, the alternate, referee
 * and strip. They check that leg scores must be running totals no higher than 45. They check that
 * substitutions carry through later legs and survive a save and reload, and that the score form's
 * Cancel undoes a substitution while OK keeps it.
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
    /// Relay team matches: the setup places the fencers, alternate, strip and referees;
    /// legs are scored as running totals; the relay order and substitutions.
    /// </summary>
    public class TeamMatchTests
    {
        /// <summary>
        /// Minimal view: it hands the presenter ToAdd as the new referees and ignores referee
        /// updates.
        /// </summary>
        private class View : ITeamMatchView
        {
            public List<Person> ToAdd = new List<Person>();
            public void UpdateReferees(Referee r1, Referee r2, Referee r3, Referee video) { }
            public IEnumerable<Person> GetNewReferes(IUnitOfWork uow, Tournament t) => ToAdd;
        }

        /// <summary>
        /// The relay match the DE gives the final of a relay event between Ardmore (four fencers)
        /// and Bexley (three).
        /// </summary>
        internal static TeamMatch NewRelayFinal(IUnitOfWork uow)
        {
            Tournament t = new Tournament { Name = "Relay Day", StartDate = DateTime.Today, EndDate = DateTime.Today };
            t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
            IoC.Resolve<ITournamentRepository>().Add(uow, t);
            TeamEvent ev = new TeamEvent { TeamType = TeamType.Relay, Authority = t.Authority, ParentTournament = t };
            t.Events.Add(ev);
            foreach (string school in new[] { "Ardmore", "Bexley" })
            {
                Team team = new Team { Name = school, CheckInState = CheckInState.CheckedIn };
                ev.AddCompetitor(team);
                // Ardmore's fourth member gives it an alternate; Bexley has exactly three fencers
                // and none.
                for (int i = 1; i <= (school == "Ardmore" ? 4 : 3); i++)
                    team.AddMember(new Person { FirstName = school.Substring(0, 1) + i, LastName = school });
            }
            // The registration round comes first, so the DE is Rounds[1] when the match is
            // reloaded.
            ev.AddRound(new RegRound());
            EliminationRound er = new EliminationRound(ev, ev.AllCompetitors.ToList(), new NewRoundParams { RoundType = NewRoundType.DE });
            ev.AddRound(er);
            // Single throws unless exactly one DE bout has both competitors; that bout's match is
            // the final.
            return er.AllBouts.Single(b => b.Competitor1 != null && b.Competitor2 != null).TeamMatch;
        }

        [Fact]
        public void RelayMatchIsSetUpWithAnAlternateAndScoredLegByLeg()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                TeamMatch tm = NewRelayFinal(uow);
                // The DE may put either team first, so the match is swapped until Ardmore is side
                // A.
                if (tm.TeamA.Name != "Ardmore")
                    tm.SwapTeams();
                View view = new View();
                TeamMatchSetupPresenter pres = new TeamMatchSetupPresenter(view, uow, tm, "Final", false);
                Assert.True(pres.TeamAHasAlternate);
                Assert.False(pres.TeamBHasAlternate);
                // By default Ardmore's first three members take places 1 to 3, and the fourth gets
                // 0, the alternate.
                Assert.Equal(new[] { 1, 2, 3, 0 }, Enumerable.Range(0, 4).Select(i => pres.GetFencerPositionOnTeamA(pres.GetTeamAFencer(i))));
                // Bexley's places run 4 to 6.
                Assert.Equal(new[] { 4, 5, 6 }, Enumerable.Range(0, 3).Select(i => pres.GetFencerPositionOnTeamB(pres.GetTeamBFencer(i))));

                view.ToAdd.Add(new Person { FirstName = "Ref", LastName = "Ree" });
                // Adds the person from ToAdd as a referee and returns the id used to assign
                // referee 1.
                long refID = pres.OnNewReferee();
                pres.OnChangeReferee1(refID, true);
                // The arrays give each member's place in team order: A1 becomes the alternate (0),
                // A2 place 3, A3 place 2, A4 place 1. Bexley's fourth slot is -1 because it has no
                // fourth member. The string sets the strip.
                pres.OnAcceptChanges(new[] { 0, 3, 2, 1 }, new[] { 6, 5, 4, -1 }, "7");

                Assert.Equal("Ree", tm.ParentBout.Referee1.Person.LastName);
                Assert.Equal("7", tm.ParentBout.StripNum);
                Assert.Equal("A1", tm.AlternateA.Fencer.FirstName);
                // Leg 1 is 3-6: Ardmore's third place (A2) against Bexley's sixth (B1).
                Assert.Equal(new[] { "A2", "B1" }, new[] { tm.GetEncounter(0).FencerA.Fencer.FirstName, tm.GetEncounter(0).FencerB.Fencer.FirstName });
                // The fixed relay order by places, nine legs in all.
                Assert.Equal("3-6 1-5 2-4 1-6 3-4 2-5 1-4 2-6 3-5", string.Join(" ", tm.Encounters.Select(e => e.ANum + "-" + e.BNum)));

                // Scores are running totals: Ardmore reaches 45 in leg 9 and wins 45-40, and the
                // match is over only then.
                int[] a = { 5, 8, 13, 18, 22, 27, 32, 37, 45 };
                int[] b = { 3, 8, 10, 15, 20, 25, 30, 35, 40 };
                for (int leg = 0; leg < TeamMatch.kNumLegs; leg++)
                {
                    Assert.False(tm.IsOver);
                    Assert.True(tm.SetLegScores(leg, a[leg], b[leg]));
                    // After leg 4, side A's alternate is put in from leg index 4 on, which is leg
                    // 5 (places 3-4).
                    if (leg == 3)
                        tm.Substitute(4, true, tm.AlternateA);
                }
                Assert.True(tm.IsOver);
                Assert.True(tm.ApplyResult());
                bool bye;
                Assert.Same(tm.TeamA, ((EliminationBout)tm.ParentBout).GetWinner(out bye));
                // The winner's score shows as V45, the final running total.
                Assert.Equal("V45", tm.ParentBout.GetScore(tm.TeamA).VDScore);
                uow.Save();
                long tid = tm.ParentBout.ParentRound.ParentEvent.ParentTournament.ID;
                // A second unit of work reloads the saved match, so the asserts below read stored
                // data.
                using (IUnitOfWork other = UnitOfWork.Create())
                {
                    FencingEvent ev = IoC.Resolve<ITournamentRepository>().GetByID(other, tid).Events.Single();
                    TeamMatch kept = ((EliminationRound)ev.Rounds[1]).AllBouts.Single(x => x.TeamMatch != null).TeamMatch;
                    // The alternate took over place 3 from leg 5 on (legs 5 and 9).
                    Assert.Equal(new[] { "A2", "A1", "A1" }, new[] { 0, 4, 8 }.Select(i => kept.GetEncounter(i).FencerA.Fencer.FirstName));
                    Assert.Equal(new[] { 45, 40 }, new[] { kept.LastFencedLeg.AScore, kept.LastFencedLeg.BScore });
                    Assert.Equal("A1", kept.AlternateA.Fencer.FirstName);
                    Assert.Equal("Ree", kept.ParentBout.Referee1.Person.LastName);
                }
            }
        }

        [Fact]
        public void LegTotalsMustRunUpToFortyFive()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                TeamMatch tm = NewRelayFinal(uow);
                // Legs may be entered out of order; leg 3 is set before leg 2.
                Assert.True(tm.SetLegScores(0, 5, 2));
                Assert.True(tm.SetLegScores(2, 12, 9));
                // Rejected: 4 falls below leg 1's total of 5 for side A.
                Assert.False(tm.SetLegScores(1, 4, 5));
                // Rejected: 13 passes leg 3's total of 12.
                Assert.False(tm.SetLegScores(1, 13, 5));
                // Rejected: no total may pass 45.
                Assert.False(tm.SetLegScores(8, 46, 40));
                // Accepted: 10-5 lies between leg 1 (5-2) and leg 3 (12-9).
                Assert.True(tm.SetLegScores(1, 10, 5));
                tm.ClearScores();
                Assert.Null(tm.LastFencedLeg);
            }
        }
    
        [Fact]
        public void ScoreFormSubstitutesAndCancelPutsTheLegsBack()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                TeamMatch tm = NewRelayFinal(uow);
                // With no view, the presenter places A1 to A3 at places 1 to 3 and makes A4 the
                // alternate; no strip is given.
                new TeamMatchSetupPresenter(null, uow, tm, "Final", false).OnAcceptChanges(new[] { 1, 2, 3, 0 }, new[] { 4, 5, 6, -1 }, "");
                Team a = tm.TeamA;
                // Leg 2 is 1-5, so side A's fencer is A1 at place 1.
                EventFencer before = tm.GetEncounter(1).FencerA;
                TestEnv.OnUiThread(() =>
                {
                    // A fresh form is used for each result: first Cancel, then OK.
                    foreach (DialogResult result in new[] { DialogResult.Cancel, DialogResult.OK })
                    {
                        using (TeamMatchScoreForm form = new TeamMatchScoreForm(uow, tm, "Final", false))
                        {
                            form.Show();
                            // Leg 2 (1-5): the last member of side A comes in for place 1.
                            ComboBox cb = form.Controls.Find("tableLegs", true)[0].Controls.OfType<ComboBox>().ElementAt(2);
                            cb.SelectedIndex = cb.Items.Count - 1;
                            form.DialogResult = result;
                            form.Close();
                        }
                        // A cancelled form leaves the leg's fencer as it was.
                        if (result == DialogResult.Cancel)
                            Assert.Same(before, tm.GetEncounter(1).FencerA);
                    }
                });
                EventFencer last = a.EventFencers.Last();
                // With OK, the last member takes place 1 in legs 2, 4 and 7 (indices 1, 3, 6), the
                // legs where place 1 fences.
                Assert.Equal(new[] { last, last, last }, new[] { 1, 3, 6 }.Select(i => tm.GetEncounter(i).FencerA));
                Assert.NotEqual(before, last);
            }
        }
    }
}
