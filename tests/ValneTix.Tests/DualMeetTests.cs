/*
 * Sets up a foil and saber dual meet through New Event and the match setup form, then scores it
 * through DualMeetRoundPresenter. A small view feeds the presenter the score pairs. Mid-match, an
 * away fencer is substituted, and the test checks the stored result and a save and reload of the
 * tournament file. A second test builds an epee-only meet in memory with numbered fencers to check
 * the bout order, refused and tied scores, and the winner.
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
    /// Dual meets: setup, bouts scored through the round presenter, substitution, the
    /// meet's result; the rules of bout orders, winners and ties.
    /// </summary>
    public class DualMeetTests
    {
        /// <summary>
        /// A dual meet set up between Ardmore (home) and Bexley, four fencers each: foil and saber;
        /// returns the event's id and, in roundID, the round's.
        /// </summary>
        internal static long NewDualMeet(out long roundID)
        {
            // Starts from a fresh database. The tournament is saved first so that
            // NewEventPresenter can be given its ID.
            TestEnv.NewDatabase();
            long tid;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Tournament t = new Tournament { Name = "League Night", StartDate = DateTime.Today, EndDate = DateTime.Today };
                t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                IoC.Resolve<ITournamentRepository>().Add(uow, t);
                uow.Save();
                tid = t.ID;
            }
            using (NewEventPresenter pres = new NewEventPresenter(tid))
            {
                // The new event is a team event of the dual meet type.
                pres.EventParams.IsTeamEvent = true;
                pres.EventParams.TeamType = TeamType.DualMeet;
                pres.AddNewEvent();
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingEvent ev = IoC.Resolve<ITournamentRepository>().GetByID(uow, tid).Events.Single();
                foreach (string school in new[] { "Ardmore", "Bexley" })
                {
                    Team team = new Team { Name = school, CheckInState = CheckInState.CheckedIn };
                    ev.AddCompetitor(team);
                    for (int i = 1; i <= 4; i++)
                        team.AddMember(new Person { FirstName = school.Substring(0, 1) + i, LastName = school });
                }
                uow.Save();
                Team[] teams = ev.AllCompetitors.Cast<Team>().ToArray();
                // With rbHomeB checked below, the meet's home team is the first team added, as the
                // test later asserts.
                DualMeetRound dmr = new DualMeetRound(ev, teams[1], teams[0]);
                ev.AddRound(dmr);
                // The setup form is created and driven on the UI thread.
                TestEnv.OnUiThread(() =>
                {
                    using (DualMeetMatchSetupForm form = new DualMeetMatchSetupForm(dmr))
                    {
                        form.Show();
                        TestEnv.AssertButtonsShow(form);
                        Find<RadioButton>(form, "rbHomeB").Checked = true;
                        // Unchecking epee leaves the meet with no epee match, and EpeeMatch is
                        // asserted null later.
                        Find<CheckBox>(form, "chkEpee").Checked = false;
                        foreach (string w in new[] { "Foil", "Saber" })
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                // Fills the A, B and C slots of each side for foil and saber. The
                                // away B slot ends up with B2, as the substitution test confirms,
                                // and each team's fourth fencer stays out.
                                Find<ComboBox>(form, "cb" + w + "A" + "ABC"[i]).SelectedIndex = i + 1;
                                Find<ComboBox>(form, "cb" + w + "B" + "ABC"[i]).SelectedIndex = i + 1;
                            }
                        }
                        Find<Button>(form, "butOk").PerformClick();
                        Assert.Equal(DialogResult.OK, form.DialogResult);
                    }
                });
                // Saved after the form closes so the configured round and its ID are stored.
                uow.Save();
                roundID = dmr.ID;
                return ev.ID;
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The view: its score boxes.
        /// </summary>
        private class View : IDualMeetRoundView
        {
            /// <summary>
            /// Score pairs keyed by weapon name plus bout number, home score first. GetScores
            /// throws for a key that was never set.
            /// </summary>
            public Dictionary<string, int[]> Scores = new Dictionary<string, int[]>();
            public int[] GetScores(Weapon w, int encNum) => Scores[w + "" + encNum];
            public void UpdateRound(IUnitOfWork uow, Round r) { }
            /// <summary>
            /// Rethrows, so a database or import error fails the test.
            /// </summary>
            public void ShowDatabaseException(FTDatabaseException ex) => throw ex;
            public void ShowVSMImportError(FTException fex) => throw fex;
            public void AnnounceRoundAborted() { }
        }

        /// <summary>
        /// Stores the pair the presenter reads, then returns whether the presenter accepted it.
        /// </summary>
        private static bool Score(DualMeetRoundPresenter pres, View view, Weapon w, int encNum, int home, int away)
        {
            view.Scores[w + "" + encNum] = new[] { home, away };
            return pres.OnScoreChanged(w, encNum);
        }

        [Fact]
        public void DualMeetIsSetUpScoredAndWonWithASubstitution()
        {
            long roundID;
            long eventID = NewDualMeet(out roundID);

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                View view = new View();
                DualMeetRoundPresenter pres = new DualMeetRoundPresenter(uow, eventID, roundID, view);
                int changes = 0;
                pres.RoundStateChanged += (s, e) => changes++;
                DualMeetRound dmr = pres.Round;
                Assert.Equal("Ardmore", dmr.HomeTeam.Name);
                Assert.Null(dmr.EpeeMatch);
                // The foil bout order by letters, home first. Each letter meets every opposing
                // letter once.
                Assert.Equal(new[] { "A-A", "B-B", "C-C", "B-A", "C-B", "A-C", "C-A", "A-B", "B-C" },
                             dmr.FoilMatch.Encounters.Select(e => e.HomeLetter + "-" + e.AwayLetter));

                dmr.ParentEvent.ParentTournament.AddReferee(new Person { FirstName = "Ref", LastName = "Ree" });
                uow.Save();
                // Only one referee exists, so Single picks it.
                pres.SetReferee(Weapon.Foil, pres.GetRefereeViewModels(Weapon.Foil, new ValneTix.UI.NameBuilder()).Single());
                pres.SetStripNum(Weapon.Foil, "4");
                pres.SetTimeouts(true, 2);

                // Bexley's fourth fencer comes in for B in foil bout 5: he fences bouts 5 and 8.
                EventFencer current;
                // false selects the away team. Bout 5 is C-B, so the current away fencer is the B
                // fencer.
                EventFencer[] bexley = pres.GetTeamFencers(false, Weapon.Foil, 5, out current);
                Assert.Equal("B2", current.Fencer.FirstName);
                pres.ChangeFencer(Weapon.Foil, 5, false, bexley[3]);

                // A 6-2 score is refused.
                Assert.False(Score(pres, view, Weapon.Foil, 1, 6, 2));
                // In foil, home wins bouts 1-5 and away wins 6-9, five bouts to four. In saber,
                // home wins 1-4 and away wins 5-9, four to five. Each side totals 9 wins.
                for (int i = 1; i <= 9; i++)
                {
                    Assert.True(Score(pres, view, Weapon.Foil, i, i <= 5 ? 5 : 3, i <= 5 ? 3 : 5));
                    Assert.True(Score(pres, view, Weapon.Saber, i, i <= 4 ? 5 : 2, i <= 4 ? 1 : 5));
                }
                // RoundStateChanged fired once across all the settings and scores made after
                // subscribing.
                Assert.Equal(1, changes);
                // With saber fully scored, bout 9 yields no fencer list.
                Assert.Null(pres.GetTeamFencers(true, Weapon.Saber, 9, out current));
            }

            long tournID;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                DualMeetRound dmr = new DualMeetRoundPresenter(uow, eventID, roundID, new View()).Round;
                // The substitution holds from bout 5 on: bout 2 keeps B2, while bouts 5 and 8, the
                // away B bouts after it, have B4.
                Assert.Equal(new[] { "B2", "B4", "B4" }, new[] { 2, 5, 8 }.Select(n => dmr.FoilMatch.GetEncounter(n).AwayFencer.Fencer.FirstName));
                Assert.Equal(new[] { "Ree", "4", "2" }, new[] { dmr.FoilMatch.Referee.Person.LastName, dmr.FoilMatch.StripNum, dmr.HomeTimeouts.ToString() });
                Assert.Equal(new[] { "Ardmore", "Bexley" }, new[] { dmr.FoilMatch.WinningTeam.Name, dmr.SaberMatch.WinningTeam.Name });
                Assert.Equal(new[] { 9, 9 }, new[] { dmr.NumHomeVictories, dmr.NumAwayVictories });
                Assert.True(dmr.CanBeFinished);
                // Foil went to the home team and saber to the away team, 9 wins each. The meet can
                // be finished with no winner, and both teams advance.
                Assert.False(dmr.HomeIsWinner || dmr.AwayIsWinner);
                Assert.Equal(2, dmr.GetAdvancing().Count);
                int home, away;
                dmr.GetNumRoundVictories(2, out home, out away);
                Assert.Equal(new[] { 3, 3 }, new[] { home, away });
                tournID = dmr.ParentEvent.ParentTournament.ID;
            }

            // A tournament file keeps the meet.
            MainWindowPresenter main = new MainWindowPresenter(null);
            // The file is loaded into a new database, so the kept round comes from the file alone.
            main.OpenTournament(tournID);
            string file = System.IO.Path.Combine(TestEnv.NewFolder(), "dual.vtx");
            main.SaveTournamentFile(file);
            TestEnv.NewDatabase();
            main = new MainWindowPresenter(null);
            main.LoadTournamentFile(file);
            DualMeetRound kept = (DualMeetRound)main.Tournament.Events.Single().Rounds.Last();
            Assert.Equal(new[] { "Ardmore", "B4", "5" }, new[] { kept.HomeTeam.Name, kept.FoilMatch.GetEncounter(8).AwayFencer.Fencer.FirstName,
                                                              kept.FoilMatch.GetEncounter(8).AwayScore.ToString() });
        }
    
        [Fact]
        public void NcaaOrderNumbersTheFencersAndTheMeetGoesToTheMostBoutsWon()
        {
            // Built in memory with no database: three fencers a side, with the home team passed
            // second and Team1IsHome false.
            Team home = new Team { Name = "H" }, away = new Team { Name = "A" };
            EventFencer[] h = Enumerable.Range(1, 3).Select(i => home.AddMember(new Person { FirstName = "H" + i })).ToArray();
            EventFencer[] a = Enumerable.Range(1, 3).Select(i => away.AddMember(new Person { FirstName = "A" + i })).ToArray();
            DualMeetRound dmr = new DualMeetRound(new TeamEvent(), away, home) { Team1IsHome = false };
            DualMeetMatch epee = new DualMeetMatch(dmr, Weapon.Epee);
            // Home fencers are numbered 1-3 in list order and away fencers 4-6. The first bout is
            // 3-6, so H3 opens.
            epee.CreateEncounters(false, false, a, h);
            dmr.SetMatches(null, epee, null);
            Assert.Equal(new[] { "3-6", "1-5", "2-4", "1-6", "3-4", "2-5", "1-4", "2-6", "3-5" },
                         epee.Encounters.Select(e => e.HomeLetter + "-" + e.AwayLetter));
            Assert.Equal("H3", epee.Encounters[0].HomeFencer.Fencer.FirstName);

            // 6 is refused. A 4-4 tie is accepted but leaves the bout incomplete.
            Assert.False(epee.GetEncounter(1).SetScores(5, 6));
            Assert.True(epee.GetEncounter(1).SetScores(4, 4));
            Assert.False(epee.GetEncounter(1).Completed);
            // Home wins bouts 1-5 by 5-1 and away wins 6-9 by 5-2. Five bouts to four takes the
            // epee match, which is the meet's only match.
            for (int i = 1; i <= 9; i++)
                epee.GetEncounter(i).SetScores(i <= 5 ? 5 : 2, i <= 5 ? 1 : 5);
            Assert.Same(home, epee.WinningTeam);
            Assert.True(dmr.HomeIsWinner && dmr.CanBeFinished);
            Assert.Equal(new Competitor[] { home }, dmr.GetAdvancing());
            // The losing team is placed second.
            Assert.Equal(Tuple.Create((Competitor)away, 2), dmr.GetEliminatedPlaces().Single());
        }
    }
}
