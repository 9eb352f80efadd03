/*
 * Drives registration through CompetitorListPresenter against a fresh database, then opens the
 * list again with a new presenter to check that the entries were saved. CompetitorListView records
 * every prompt and warning in Said, so tests can assert their exact order. Its Edit runs
 * EditPersonPresenter on the list's own unit of work, which is why OpenList copies the presenter's
 * UnitOfWork and Tournament into the view before anything else. Check-in-all and roster import use
 * the real forms on the UI thread through TestEnv.OnUiThread and find their controls by name. CSV
 * files are written into the folder of Preferences.FileName before each import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Controls;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Registration: fencers and teams entered, edited, checked in and scratched with
    /// their fees, a team's roster imported from files, and the rules that can break: duplicates
    /// refused, CSV registration rows with missing or extra fields.
    /// </summary>
    public class RegistrationTests
    {
        /// <summary>
        /// CompetitorListForm as its presenter sees it: it answers as scripted and notes what it
        /// was told; "Edit" renames the person and rates them B2024 in foil through
        /// EditPersonPresenter on the list's unit of work, as EditPersonForm does.
        /// </summary>
        private class CompetitorListView : ICompetitorListView
        {
            /// <summary>
            /// Both stay null until OpenList sets them, and EditPersonDetails needs both.
            /// </summary>
            public IUnitOfWork Uow;
            public Tournament Tourn;
            /// <summary>
            /// Every message is logged in the order it was raised. Tests compare whole sequences,
            /// so logging anything new here changes those assertions.
            /// </summary>
            public readonly List<string> Said = new List<string>();

            public void AnnounceLostConnection() => Said.Add("lost");
            public void ShowWaitCursor(bool bWait)
            {
            }
            public void UpdateClubLists()
            {
            }
            /// <summary>
            /// Logs the size of each batch, so "added 2" means two competitors went in through one
            /// call.
            /// </summary>
            public void UpdateAfterCompetitorsAdded(IEnumerable<Competitor> addedComps) => Said.Add("added " + addedComps.Count());
            public void UpdateAfterQuickCheckIn(Competitor c, bool bScroll)
            {
            }
            public bool WarnFencerAlreadyInEvent(Person f)
            {
                // The person's display text reads "Last, First", as the duplicate test expects.
                Said.Add("already " + f);
                return true;
            }
            public void WarnFencerNotFound(string memNum) => Said.Add("not found " + memNum);
            /// <summary>
            /// Answering no is consistent with the first test, which counts all four newly added
            /// fencers as absent.
            /// </summary>
            public bool ConfirmAddAsCheckedIn() => false;
            public bool EditTeamDetails(Team t) => false;
            public void UpdateTeamAfterEdit(object arg)
            {
            }
            public void ShowError(FTErrorCode errCode) => Said.Add(errCode.ToString());
            public bool ConfirmPersistChangesInEvent() => true;
            public void UpdatePersonAfterEdit(Person per, object arg) => Said.Add("shown " + per);

            /// <summary>
            /// The first test expects a paid fencer with no notes, then an unpaid fencer with
            /// notes, and checks the notes text and unpaid flag logged here.
            /// </summary>
            public bool ConfirmQuickCheckIn(Competitor comp, string regNotes, bool bExpired, bool bUnpaid)
            {
                Said.Add(string.Format("confirm notes={0} unpaid={1}", regNotes, bUnpaid));
                return true;
            }

            public bool EditPersonDetails(ref long id)
            {
                // Built on the list presenter's unit of work, so the renamed person and the new
                // rating land on the objects the list already holds.
                EditPersonPresenter pres = new EditPersonPresenter(null, Uow, id, Tourn, "NJSIAA", "USA", "", 0);
                Person p = pres.Person;
                // The change check gets the new first name while the person still has the old one.
                // Its result is what OnAcceptChanges receives.
                bool changed = pres.HasChanges("Leeann", p.LastName, "", "", "", p.IsMale, p.BirthDate, p.Club1, null, null, p.Country);
                p.FirstName = "Leeann";
                // The rating is created from "B24" through the authority's factory, and the tests
                // later read it back as "B2024".
                pres.OnSetWeaponRating(pres.OnCreateWeaponRating(AuthDataFactory.GetAuthData("NJSIAA").WeaponRatingFactory, Weapon.Foil, "B24"));
                pres.OnAcceptChanges(changed);
                // Reports the dialog as accepted and leaves id unchanged.
                return true;
            }
        }

        /// <summary>
        /// EditTeamForm as its presenter sees it: fencers on another team are not moved.
        /// </summary>
        private class TeamView : IEditTeamView
        {
            /// <summary>
            /// Collects every fencer the team presenter puts into its grid.
            /// </summary>
            public readonly List<Person> Grid = new List<Person>();
            public bool EditPersonDetails(ref long id) => false;
            public void UpdatePersonAfterEdit(Person per, object arg)
            {
            }
            public void AddFencersToGrid(List<Person> fencers) => Grid.AddRange(fencers);
            public long EditNewClub() => 0;
            public void UpdateClubLists(FencingClub curSel)
            {
            }

            public bool ConfirmAddFencerAlreadyOnTeam(Person per, out bool bCancel)
            {
                // Answering no without cancelling leaves out a fencer who is already on another
                // team. The duplicate test relies on this when it expects only one of two offered
                // people in the grid.
                bCancel = false;
                return false;
            }
        }

        /// <summary>
        /// A tournament with an individual and a relay team event of mixed foil, check-in open,
        /// and five fencers of Summit High School.
        /// </summary>
        private static long NewTournament()
        {
            // Each call starts a new database, so no test sees another test's entrants.
            TestEnv.NewDatabase();
            // Strings and the default authority abbreviation are set before any presenter is
            // created.
            StringRepository.SetProvider(new ModelStrings());
            UIPreferences.DefaultAuthAbbr = "NJSIAA";
            MainWindowPresenter main = new MainWindowPresenter(null);
            Tournament t = main.CreateTournament();
            t.Name = "County Championships";
            // Tournament registration fee of 15, separate from the event entry fee of 20 set
            // below.
            t.RegFee = 15m;
            main.AddTournament(t);
            // The individual event is created first and the team event second. The check-in-all
            // test relies on Events[0] being the individual one.
            foreach (bool team in new[] { false, true })
            {
                using (NewEventPresenter pres = new NewEventPresenter(t.ID))
                {
                    pres.EventParams.IsTeamEvent = team;
                    pres.EventParams.TeamType = TeamType.Relay;
                    pres.EventParams.GenderMix = GenderMix.Mixed;
                    // A start 30 minutes away with a one-hour registration window. The fee test
                    // asserts that registration has already opened and has not yet closed.
                    pres.EventParams.DateAndTime = DateTime.Now.AddMinutes(30);
                    pres.EventParams.RegDuration = TimeSpan.FromHours(1);
                    pres.EventParams.EntryFee = 20;
                    pres.AddNewEvent();
                }
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingClub club = new FencingClub { Name = "Summit High School", Abbreviation = "SHS" };
                // Each string is split on its space: the first word is the last name and the
                // second is the first name. All five share one club object.
                foreach (string name in new[] { "Ames Lee", "Brody Tom", "Chen Mia", "Diaz Rob", "Egan Kim" })
                    uow.Add(new Person { LastName = name.Split(' ')[0], FirstName = name.Split(' ')[1], Club1 = club });
                uow.Save();
            }
            return t.ID;
        }

        private static List<Person> People(IUnitOfWork uow)
        {
            // Empty name parts make the search return everyone in the fresh database. Tests index
            // into this list and take from its front.
            return IoC.Resolve<IPersonRepository>().SearchByName(uow, "", "").ToList();
        }

        private static CompetitorListPresenter OpenList(CompetitorListView view, long tid, FencingEvent ev)
        {
            CompetitorListPresenter pres = new CompetitorListPresenter(null, view, tid);
            // The view needs these before OnSelectEvent and before any later edit, so this copy
            // must come first.
            view.Uow = pres.UnitOfWork;
            view.Tourn = pres.Tournament;
            // A null event selects 0. The tests then find the individual event as CurEvent.
            pres.OnSelectEvent(ev == null ? 0 : ev.ID);
            return pres;
        }

        [Fact]
        public void CheckInAllTicksTheRowsCheckInCell()
        {
            long tid = NewTournament();
            long evID;
            // The entrant is saved in its own unit of work before the form opens, so the form
            // loads it from the database.
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingEvent ev = IoC.Resolve<ITournamentRepository>().GetByID(uow, tid).Events[0];
                ev.AddCompetitor(new Individual { Fencer = People(uow)[0] });
                uow.Save();
                evID = ev.ID;
            }
            object cell = null;
            TestEnv.OnUiThread(() =>
            {
                using (CompetitorListForm list = new CompetitorListForm(null, tid, evID))
                using (Timer yes = new Timer { Interval = 100 })
                {
                    // Every 100 ms, any visible form other than the list is answered Yes, so a
                    // prompt raised by Check In All cannot hold up the click.
                    yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != list && f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                    list.Show();
                    yes.Start();
                    ((Button)list.Controls.Find("butCheckInAll", true)[0]).PerformClick();
                    DataGridView grid = (DataGridView)list.Controls.Find("gridComps", true)[0];
                    // The check-in column is found by its Tag rather than by position.
                    cell = grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => Equals(c.Tag, GridColumnID.CheckIn)).Index].Value;
                }
            });
            Assert.Equal(CheckInState.CheckedIn, cell);
        }

        [Fact]
        public void FencersAreEnteredEditedCheckedInAndScratchedWithTheirFees()
        {
            long tid = NewTournament();

            CompetitorListView view = new CompetitorListView();
            using (CompetitorListPresenter pres = OpenList(view, tid, null))
            {
                Assert.IsType<IndividualEvent>(pres.CurEvent);
                Assert.True(pres.GetTimeUntilOpenReg() < TimeSpan.Zero && pres.GetTimeUntilCloseReg() > TimeSpan.Zero);
                // Asking for all events returns both the individual and the team event.
                Assert.Equal(2, pres.OnGetEvents(true).Count());

                List<Person> people = People(pres.UnitOfWork);
                // Only four of the five people are entered.
                pres.OnAddFencers(people.Take(4));
                List<Individual> inds = pres.CurEvent.AllCompetitors.Cast<Individual>().ToList();
                Assert.Equal(new[] { "Ames", "Brody", "Chen", "Diaz" }, inds.Select(i => i.Fencer.LastName));
                Assert.Equal(4, pres.NumAbsent);

                // The grid's fee and notes cells, then check-in from the quick box and by number.
                pres.OnSetRegFeePaid(inds[0], 15f);
                // The event fee is set on the competitor directly rather than through the
                // presenter.
                inds[0].EventFeePaid = 20f;
                pres.OnSetRegNotes(inds[1], "Owes a waiver");
                // The membership number is validated before it is set. The check-in by number that
                // follows finds this fencer through the digits alone.
                pres.ValidateMemberNum(inds[1], "NJSIAA 555");
                pres.OnSetMembership(inds[1], "NJSIAA 555");
                // Fees, notes and membership are saved before any check-in.
                pres.OnSaveChanges();
                pres.OnQuickCheckIn(inds[0], true);
                pres.OnCheckInByMemberNum("555");
                // Nobody has this number, so the view logs "not found 999".
                pres.OnCheckInByMemberNum("999");
                // The first fencer has paid 15 and 20 and has no notes. The second has notes and
                // has paid nothing, so both show up in the confirmations.
                Assert.Equal(new[] { "confirm notes= unpaid=False", "confirm notes=Owes a waiver unpaid=True", "not found 999" },
                             view.Said.Where(s => s.StartsWith("confirm") || s.StartsWith("not")));

                // Scratched, and one scratched fencer removed.
                pres.OnChangeCheckInState(inds[2], CheckInState.CheckedOut);
                pres.OnChangeCheckInState(inds[3], CheckInState.CheckedOut);
                pres.OnSaveChanges();
                // Only the fourth fencer is removed. The third stays scratched, giving 2 checked
                // in, 0 absent and 1 scratched.
                pres.OnRemoveCompetitor(inds[3]);
                Assert.Equal(new[] { 2, 0, 1 }, new[] { pres.NumCheckedIn, pres.NumAbsent, pres.NumScratched });

                // Edit (EditPersonForm), then the event takes the new rating.
                pres.OnEditPerson(inds[0].Fencer, null);
                // Only after the edit completes does the competitor's event rating show the new
                // value.
                pres.OnEditCompetitorComplete(inds[0], true);
                Assert.Equal("B2024", inds[0].RatingInEvent.ToString());
                // The closing text is later found as the event's only time mark.
                pres.OnCloseRegistration("Check-in closed");
            }

            // A new view and presenter read everything back from the database.
            view = new CompetitorListView();
            using (CompetitorListPresenter pres = OpenList(view, tid, null))
            {
                FencingEvent ev = pres.CurEvent;
                // Sorted by last name so the assertions do not depend on the event's own order.
                List<Individual> inds = ev.AllCompetitors.Cast<Individual>().OrderBy(i => i.Fencer.LastName).ToList();
                Assert.Equal(new[] { "Ames, Leeann", "Brody, Tom", "Chen, Mia" }, inds.Select(i => i.Fencer.ToString()));
                Assert.Equal(new[] { CheckInState.CheckedIn, CheckInState.CheckedIn, CheckInState.CheckedOut }, inds.Select(i => i.CheckInState).ToArray());
                Assert.Equal(15f, pres.OnGetRegFeePaid(inds[0]));
                Assert.Equal(20f, inds[0].EventFeePaid);
                Assert.Equal("Owes a waiver", pres.OnGetRegNotes(inds[1]));
                Assert.Equal("NJSIAA 555", inds[1].Membership.ToString());
                Assert.Equal("B2024", inds[0].RatingInEvent.ToString());
                Assert.True(ev.IsRegistrationClosed);
                Assert.Equal("Check-in closed", ev.TimeMarks.Single().Text);
                // The registration fee is kept per person on the tournament, not on the
                // competitor.
                Assert.Equal(15f, pres.Tournament.RegFeesPaid[inds[0].Fencer]);
            }
        }

        [Fact]
        public void TeamIsMadeFromFencersAndRostersAreImportedFromFiles()
        {
            long tid = NewTournament();
            CompetitorListView view = new CompetitorListView();
            long[] summitIDs;
            using (CompetitorListPresenter pres = OpenList(view, tid, null))
            {
                List<Person> people = People(pres.UnitOfWork);
                // Two people go into the individual event, and the last check of this test finds
                // the team's first person among them.
                pres.OnAddFencers(people.Take(2));
                TeamEvent ev = (TeamEvent)pres.Tournament.Events.Single(e => e is TeamEvent);
                pres.OnSelectEvent(ev.ID);

                // EditTeamForm on the list's unit of work, as CompetitorListFormTeamLogic opens it.
                TeamView tv = new TeamView();
                // A null team makes the presenter create one, named from the last argument.
                EditTeamPresenter edit = new EditTeamPresenter(tv, pres.UnitOfWork, null, ev, tid, "USA", "", 0, "New Team");
                Assert.Equal("New Team", edit.Team.Name);
                // All five people are offered. The grid is expected to hold exactly
                // kMaxRelayMembers of them.
                edit.OnAddFencers(people, new List<Person>());
                Assert.Equal(Team.kMaxRelayMembers, tv.Grid.Count);
                edit.OnValidateTeamName("Summit A");
                edit.OnSetTeamName("Summit A");
                edit.Team.Captain = "Coach Kim";
                edit.OnSetTeamPoints(12);
                // The first three grid rows become the team.
                edit.OnSetTeamFencers(tv.Grid.Take(3).ToList());
                edit.OnAcceptChanges();
                pres.OnAddTeam(edit.Team);
                // IDs are kept so the team can be compared after a new presenter reloads it.
                summitIDs = edit.Team.GetAllPeople().Select(p => p.ID).ToArray();

                // A second presenter on the existing team sets the first two members as starters.
                // After reload, EventFencers lists exactly these two.
                edit = new EditTeamPresenter(new TeamView(), pres.UnitOfWork, edit.Team, ev, tid, "", "", 0, "");
                edit.OnUpdateStarters(edit.Team.TeamMembers.Take(2));

                // The roster files: Ames is on Summit A already, so Westfield can't have her.
                string dir = Path.GetDirectoryName(Preferences.FileName);
                // Header plus two schools; the second school leaves DISTRICT empty. The first
                // value in the points columns becomes the team's points.
                File.WriteAllLines(Path.Combine(dir, "teams.csv"), new[] { "SCHOOL,DISTRICT,COACH,FOILPOINTS,EPEEPOINTS,SABERPOINTS",
                                                                          "Westfield HS,d3,Pat Lee,9,3,4", "Millburn HS,,Sam Roe,5,1,1" });
                // The lower-case school row names the person already on Summit A, and Westfield
                // ends with only the other athlete. The lower-case athlete row is later read back
                // capitalised as "Park, June".
                File.WriteAllLines(Path.Combine(dir, "athletes.csv"), new[] { "SCHOOL,LNAME,FNAME", "Westfield HS,NOVAK,ELLA",
                                                                             "westfield hs,Ames,Lee", "Millburn HS,park,june" });
                List<ImportedSchoolTeam> teams = null;
                TestEnv.OnUiThread(() =>
                {
                    using (ImportTeamRostersForm form = new ImportTeamRostersForm(ev))
                    {
                        form.Show();
                        form.Controls["txtTeamPath"].Text = Path.Combine(dir, "teams.csv");
                        form.Controls["txtAthletePath"].Text = Path.Combine(dir, "athletes.csv");
                        ((Button)form.Controls["butImportTeams"]).PerformClick();
                        ((Button)form.Controls["butOk"]).PerformClick();
                        teams = form.TeamsToAdd;
                    }
                });
                // Expected in alphabetical order of school name.
                Assert.Equal(new[] { "Millburn HS", "Westfield HS" }, teams.Select(t => t.SchoolName));
                pres.OnImportTeamRosters(teams);
                // Importing the same list twice still leaves three teams, so the second pass adds
                // no duplicates.
                pres.OnImportTeamRosters(teams);
                Assert.Equal(3, ev.AllCompetitors.Count());
            }

            using (CompetitorListPresenter pres = OpenList(new CompetitorListView(), tid, null))
            {
                TeamEvent ev = (TeamEvent)pres.Tournament.Events.Single(e => e is TeamEvent);
                Dictionary<string, Team> teams = ev.AllCompetitors.Cast<Team>().ToDictionary(t => t.Name);
                Team summit = teams["Summit A"];
                // Same people, same IDs, same order as before the reload.
                Assert.Equal(summitIDs, summit.GetAllPeople().Select(p => p.ID));
                Assert.Equal(new[] { "Ames", "Brody" }, summit.EventFencers.Select(ef => ef.Fencer.LastName));
                // The points are read back as a float: 12 becomes 12f.
                Assert.Equal(new object[] { "Coach Kim", 12f }, new object[] { summit.Captain, summit.TeamPoints });
                Assert.Equal(new[] { "Novak, Ella" }, teams["Westfield HS"].GetAllPeople().Select(p => p.ToString()));
                Assert.Equal(new object[] { "Westfield HS", "Pat Lee", 9f }, new object[] { teams["Westfield HS"].Club1.Name, teams["Westfield HS"].Captain, teams["Westfield HS"].TeamPoints });
                Assert.Equal("Park, June", teams["Millburn HS"].GetAllPeople().Single().ToString());
                // Summit A is expected as seed 1 of the current round.
                Assert.Equal(1, ev.CurrentRound.GetSeed(teams["Summit A"]).Value);

                // The people on the team are the ones entered in the individual event.
                FencingEvent ind = pres.Tournament.Events.Single(e => e is IndividualEvent);
                // Assert.Same requires one object: the team member and the individual entrant are
                // the same Person instance.
                Assert.Same(summit.GetAllPeople().First(), ind.AllCompetitors.Cast<Individual>().First(i => i.Fencer.ID == summitIDs[0]).Fencer);
            }
        }

        [Fact]
        public void DuplicateRegistrationIsRefused()
        {
            long tid = NewTournament();
            CompetitorListView view = new CompetitorListView();
            using (CompetitorListPresenter pres = OpenList(view, tid, null))
            {
                List<Person> people = People(pres.UnitOfWork);
                pres.OnAddFencers(people.Take(2));
                // The second batch repeats an entrant and lists a new person twice. Both repeats
                // are warned, and the new person is added once.
                pres.OnAddFencers(new[] { people[1], people[2], people[2] });
                Assert.Equal(new[] { "added 2", "already Brody, Tom", "already Chen, Mia", "added 1" }, view.Said);
                Assert.Equal(3, pres.CurEvent.AllCompetitors.Count());

                // From a file: one already entered, one twice.
                string file = Path.Combine(Path.GetDirectoryName(Preferences.FileName), "dup.csv");
                // The first row is already entered, and the last two rows name one person in
                // different case. Two messages result, and only one person is imported.
                File.WriteAllLines(file, new[] { "Last Name,First Name", "Ames,Lee", "Diaz,Rob", "DIAZ,rob" });
                ImportEventRegPresenter import = new ImportEventRegPresenter(pres.UnitOfWork, pres.CurEvent);
                import.ReadFile(file);
                Assert.Equal(2, import.Messages.Count);
                Assert.Equal(1, import.Import());
                Assert.Equal(4, pres.CurEvent.AllCompetitors.Count());

                // A team of the same name, and a fencer of another team.
                TeamEvent ev = (TeamEvent)pres.Tournament.Events.Single(e => e is TeamEvent);
                pres.OnSelectEvent(ev.ID);
                TeamView tv = new TeamView();
                // Team "A" holds only the first person.
                EditTeamPresenter edit = new EditTeamPresenter(tv, pres.UnitOfWork, null, ev, tid, "", "", 0, "A");
                edit.OnAddFencers(people.Take(1), new List<Person>());
                edit.OnSetTeamFencers(tv.Grid);
                pres.OnAddTeam(edit.Team);
                // " a " still counts as the name "A", despite its spaces and case.
                Assert.Equal(FTErrorCode.TeamDuplicateName, Assert.Throws<FTValidationException>(() => pres.OnValidateTeamName(" a ", null)).ErrorCode);
                TeamView other = new TeamView();
                // The first of the two offered people is on team A, so TeamView declines them and
                // only the second reaches the grid.
                new EditTeamPresenter(other, pres.UnitOfWork, null, ev, tid, "", "", 0, "B").OnAddFencers(people.Take(2), new List<Person>());
                Assert.Equal("Brody, Tom", other.Grid.Single().ToString());
            }
        }

        [Fact]
        public void CsvRegistrationRowsWithMissingOrExtraFields()
        {
            long tid = NewTournament();
            string dir = Path.GetDirectoryName(Preferences.FileName);
            using (CompetitorListPresenter pres = OpenList(new CompetitorListView(), tid, null))
            {
                ImportEventRegPresenter import = new ImportEventRegPresenter(pres.UnitOfWork, pres.CurEvent);
                string file = Path.Combine(dir, "regs.csv");

                // The columns must name a fencer: both name parts, or the full name alone.
                File.WriteAllLines(file, new[] { "Last Name,Birthdate", "Novak,2009-04-01" });
                Assert.Equal(FTErrorCode.TournamentImportCsvPartiallySpecifiedNames, Assert.Throws<FTValidationException>(() => import.ReadFile(file)).ErrorCode);
                // A full-name column cannot be combined with a name-part column.
                File.WriteAllLines(file, new[] { "\"Full Name (Last, First)\",Last Name", "x,y" });
                Assert.Equal(FTErrorCode.TournamentImportCsvFullNameConflict, Assert.Throws<FTValidationException>(() => import.ReadFile(file)).ErrorCode);

                File.WriteAllLines(file, new[]
                {
                    "Last Name,First Name,Birthdate,Event Fee Paid,Registration Fee Paid",
                    "Novak,Ella,2009-04-01,20,15,extra,fields",
                    "Ortiz",
                    ",Sam,2009-01-01,20",
                    "Park,June",
                    "Gray,Al,someday,lots"
                });
                import.ReadFile(file);
                // Rows without a name part are skipped. Rows with a bad birthdate or fee are kept,
                // with that value taken as unknown.
                Assert.Equal(new[]
                {
                    "First name is missing on line #3, skipping this person.",
                    "Last name is missing on line #4, skipping this person.",
                    "Birthdate 'someday' on line #6 is invalid, assuming unknown.",
                    "Event Fee Paid 'lots' on line #6 is invalid, assuming unknown."
                }, import.Messages);
                // Three of the five data rows are imported.
                Assert.Equal(3, import.Import());
            }

            using (CompetitorListPresenter pres = OpenList(new CompetitorListView(), tid, null))
            {
                Dictionary<string, Individual> inds = pres.CurEvent.AllCompetitors.Cast<Individual>().ToDictionary(i => i.Fencer.LastName);
                Assert.Equal(new[] { "Gray", "Novak", "Park" }, inds.Keys.OrderBy(k => k));
                Assert.Equal(new DateTime(2009, 4, 1), inds["Novak"].Fencer.BirthDate);
                Assert.Equal(new object[] { 20f, 15f }, new object[] { inds["Novak"].EventFeePaid, pres.OnGetRegFeePaid(inds["Novak"]) });
                // A row with no birthdate or fee reads back as a null birthdate and an event fee
                // of 0.
                Assert.Equal(new object[] { null, 0f }, new object[] { inds["Park"].Fencer.BirthDate, inds["Park"].EventFeePaid });
                // The invalid birthdate is stored as null rather than rejected.
                Assert.Null(inds["Gray"].Fencer.BirthDate);
            }
        }
    }
}
