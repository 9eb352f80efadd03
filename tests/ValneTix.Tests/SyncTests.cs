/*
 * Tests membership checking against a members CSV that Setup writes beside a fresh database and
 * points MembershipService at. Every test builds the same tournament, whose one event holds Rosa,
 * Kim and Zed. Some tests drive the real competitor list and answer each dialog from a timer.
 * Others call MembershipChecker directly with the scripted Script responder, which records every
 * prompt. The membership file path and MembershipSyncRatings are static and changed by the tests,
 * so Dispose puts them back after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.DBSync;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Membership check: member records found by number or by name, the differences with
    /// the membership service resolved in the chosen mode, by hand in the sync forms.
    /// </summary>
    public class SyncTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes each test's instance when the test ends, so the static path and rating
        /// switch changed by a test are reset before the next test runs.
        /// </summary>
        public void Dispose()
        {
            MembershipService.MembershipFile = "";
            MembershipChecker.MembershipSyncRatings = true;
        }

        // Rosa's birth date and club differ; two Kim Egans (one left-handed); Zed is unknown.
        private const string kMembers =
            "Record,Authority,ID,MemberNum,LastName,FirstName,BirthDate,Gender,Hand,Club1,Foil,Epee,RefFoil,Expires,Qualifications,Name,Abbreviation,Location\n"
            + "Club,,7,,,,,,,,,,,,,Summit High School,SHS,Summit NJ\n"
            + "Member,USFA,,555,Diaz,Rosa,2009-03-02,F,,7,B2024,,8,2027-07-31,Y14WF=Q\n"
            + "Member,USFA,,601,Egan,Kim,,,L,,,,,2027-07-31,\n"
            + "Member,USFA,,602,Egan,Kim,,,,,,,,2027-07-31,\n";

        /// <summary>
        /// Scripted responder. GetSyncMode returns Mode, and MatchPerson answers with
        /// matches[Pick]. MatchPerson and ResolvePerson return false when Cancel is set, and each
        /// prompt is logged in Seen so tests can assert which prompts came and in what order.
        /// </summary>
        private class Script : IMembershipResponder
        {
            public ObjectSyncMode Mode;
            /// <summary>
            /// A negative Pick answers a match prompt with no person while still returning true, so
            /// the check is skipped rather than aborted.
            /// </summary>
            public int Pick = -1;
            public bool Cancel;
            public Action<IList<PersonSyncFields>, IDictionary<long, FencingClub>> Resolved;
            public readonly List<string> Seen = new List<string>();

            public void OnServiceOffline(string reason) => Seen.Add("offline");
            public ObjectSyncMode GetSyncMode() => Mode;
            /// <summary>
            /// Logs "match n", n being the number of candidates; the ambiguous Kim Egan rows give
            /// "match 2".
            /// </summary>
            public bool MatchPerson(Person per, IList<ExternalPerson> matches, out ExternalPerson match)
            {
                Seen.Add("match " + matches.Count);
                match = Pick < 0 ? null : matches[Pick];
                return !Cancel;
            }
            /// <summary>
            /// Logs the differing fields joined by commas, for example
            /// "BirthDate,Club1,WeaponRating,RefRating", then lets the test change the person
            /// through Resolved before answering.
            /// </summary>
            public bool ResolvePerson(IUnitOfWork uow, Person per, ExternalPerson extPer, IList<PersonSyncFields> fields,
                                      PersonSynchronizer perSync, IDictionary<long, FencingClub> clubMap)
            {
                Seen.Add(string.Join(",", fields));
                Resolved?.Invoke(fields, clubMap);
                return !Cancel;
            }
            /// <summary>
            /// Always accepts and copies the service's location onto the local club, so a manual
            /// resolve gives Summit the location "Summit NJ".
            /// </summary>
            public bool ResolveClub(IUnitOfWork uow, FencingClub club, ExternalClub extClub, IList<ClubSyncFields> fields)
            {
                Seen.Add(string.Join(",", fields));
                club.Location = extClub.Location;
                return true;
            }
        }

        // A USFA tournament whose event, open for registration, has Rosa, Kim and Zed; the event's id.
        private static long Setup(out long tid)
        {
            // The CSV is written into the new database's directory, so each test gets its own
            // file.
            string dir = Path.GetDirectoryName(TestEnv.NewDatabase().FileName);
            StringRepository.SetProvider(new ModelStrings());
            UIPreferences.DefaultAuthAbbr = "USFA";
            MembershipService.MembershipFile = Path.Combine(dir, "members.csv");
            // The file must exist before any check runs; deleting it later is how the offline case
            // is made.
            File.WriteAllText(MembershipService.MembershipFile, kMembers);
            MainWindowPresenter main = new MainWindowPresenter(null);
            Tournament t = main.CreateTournament();
            main.AddTournament(t);
            tid = t.ID;
            using (NewEventPresenter pres = new NewEventPresenter(t.ID))
            {
                // The event starts two hours from now and registration lasts one hour.
                pres.EventParams.DateAndTime = DateTime.Now.AddHours(2);
                pres.EventParams.RegDuration = TimeSpan.FromHours(1);
                pres.AddNewEvent();
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Authority usfa = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                // Millburn exists only as Rosa's club, so she differs from the CSV row naming club
                // 7, Summit High School.
                FencingClub millburn = new FencingClub { Name = "Millburn", Abbreviation = "MHS" };
                // Summit is stored with no location, so a club sync has Location as its one
                // difference.
                uow.Add(new FencingClub { Name = "Summit High School", Abbreviation = "SHS" });
                // Her birth date 2009-02-03 differs from the CSV's 2009-03-02, and her foil C2023
                // and epee D2022 differ from the CSV's foil B2024 and referee rating 8.
                Person rosa = new Person { LastName = "Diaz", FirstName = "Rosa", IsMale = false, BirthDate = new DateTime(2009, 2, 3), Club1 = millburn };
                rosa.Memberships.Add(new Membership(usfa) { MemberNum = "555" });
                rosa.SetWeaponRating(new WeaponRating { Weapon = Weapon.Foil, Authority = usfa, Letter = "C", Year = 2023, Rank = 4 });
                rosa.SetWeaponRating(new WeaponRating { Weapon = Weapon.Epee, Authority = usfa, Letter = "D", Year = 2022, Rank = 3 });
                FencingEvent ev = IoC.Resolve<ITournamentRepository>().GetByID(uow, tid).Events.Single();
                // Kim and Zed have no member number, so they can only be found by name: Kim
                // matches two rows (601 and 602), Zed matches none.
                foreach (Person p in new[] { rosa, new Person { LastName = "Egan", FirstName = "Kim" }, new Person { LastName = "Ray", FirstName = "Zed" } })
                    ev.AddCompetitor(new Individual { Fencer = p });
                uow.Save();
                return ev.ID;
            }
        }

        private static Person Find(IUnitOfWork uow, string last)
        {
            // Searches by last name with an empty first name; Single throws unless exactly one
            // person has that last name.
            return IoC.Resolve<IPersonRepository>().SearchByName(uow, "", last).Single();
        }

        private static Control Child(Control parent, string name)
        {
            // Searches the whole control tree; First throws if no control has the name.
            return parent.Controls.Find(name, true).First();
        }

        /// <summary>
        /// Checks all the event's memberships from the competitor list, as its button does;
        /// each dialog is answered, once, as it shows.
        /// </summary>
        private static void CheckAll(long tid, long evID, Action<Form> answer)
        {
            TestEnv.OnUiThread(() =>
            {
                using (IUnitOfWork uow = UnitOfWork.Create())
                using (CompetitorListForm list = new CompetitorListForm(uow, tid, evID))
                using (Timer timer = new Timer { Interval = 100 })
                {
                    // HashSet.Add returns false for a form already seen, so each dialog is
                    // answered only once even if it stays open across ticks.
                    HashSet<Form> done = new HashSet<Form>();
                    // The click blocks until the whole check ends, so the dialogs are answered
                    // from a timer whose ticks still arrive through the dialogs' message loops.
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != list && done.Add(f)).ToList())
                            answer(f);
                    };
                    // The list is shown first and left out of the filter, so only the dialogs it
                    // opens are answered.
                    list.Show();
                    // The timer starts before the click because PerformClick does not return until
                    // every dialog has closed.
                    timer.Start();
                    ((Button)Child(list, "butCheckAllMem")).PerformClick();
                }
            });
        }

        [Fact]
        public void CheckAllAsksTheModeOnceAndResolvesByHandInTheSyncForms()
        {
            // Setup returns the event id and gives the tournament id through out.
            long tid, evID = Setup(out tid);
            List<string> seen = new List<string>();
            string log = null;
            // With rating sync off, Rosa differs only in birth date and club, so her sync form has
            // two rows set to the service's value.
            MembershipChecker.MembershipSyncRatings = false;
            CheckAll(tid, evID, f =>
            {
                if (f is SyncPersonForm)
                    seen.Add("sync " + f.Controls.Find("flowPanel", false)[0].Controls.OfType<SyncItemControl>().Count(c => c.ExternalSelected));
                else if (f is MatchWebPersonForm)
                {
                    ListView lv = (ListView)Child(f, "lvMatches");
                    seen.Add("match " + lv.Items.Count);
                    // Picks the row for member 601, the left-handed Kim, rather than 602.
                    lv.Items.Cast<ListViewItem>().First(i => ((ExternalPerson)i.Tag).MemberNum == "601").Selected = true;
                }
                else if (f is StringListForm)
                    log = Child(f, "txtStrings").Text;
                else
                    seen.Add(f.GetType().Name);
                ((Button)Child(f, "butOk")).PerformClick();
            });

            // The mode is asked once for the whole check. Then come Rosa's two fields, her new
            // club's location, Kim's two candidates and Kim's one difference, her hand.
            Assert.Equal(new[] { "SelectDBSyncModeForm", "sync 2", "SyncClubForm", "match 2", "sync 1" }, seen);
            Assert.Contains("Ray, Zed: no USFA member has this name", log);
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Person rosa = Find(uow, "Diaz"), kim = Find(uow, "Egan");
                Assert.Equal(new DateTime(2009, 3, 2), rosa.BirthDate);
                Assert.Equal("Summit NJ", rosa.Club1.Location);
                // Foil stays C2023 because ratings were not synced.
                Assert.Equal("C2023", rosa.WeaponRatings.First(r => r.Weapon == Weapon.Foil).ToString());
                Assert.True(kim.IsLeftHanded);
                Assert.Equal("601", kim.Memberships.Single().MemberNum);
            }
        }

        [Fact]
        public void EscapeInThePersonSyncFormKeepsThePersonAsItWas()
        {
            long tid, evID = Setup(out tid);
            MembershipChecker.MembershipSyncRatings = false;
            CheckAll(tid, evID, f =>
            {
                // Escape in Rosa's form, as its keys handle it; its question whether to cancel is answered Yes.
                if (f is SyncPersonForm)
                    f.BeginInvoke((Action)(() => typeof(Form).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { Keys.Escape })));
                else if (f.GetType().Name == "MessageBoxForm")
                    f.DialogResult = DialogResult.Yes;
                else
                    ((Button)Child(f, f is MatchWebPersonForm ? "butCancel" : "butOk")).PerformClick();
            });
            // Escape on Rosa's form, confirmed with Yes, leaves her stored birth date unchanged.
            using (IUnitOfWork uow = UnitOfWork.Create())
                Assert.Equal(new DateTime(2009, 2, 3), Find(uow, "Diaz").BirthDate);
        }

        [Theory]
        [InlineData(ObjectSyncMode.AcceptExternal, true, "2009-03-02 SHS Summit NJ B2024 - 8")]
        [InlineData(ObjectSyncMode.AcceptExternal, false, "2009-03-02 SHS Summit NJ C2023 D2022 -")]
        [InlineData(ObjectSyncMode.AcceptInternal, true, "2009-02-03 MHS - C2023 D2022 -")]
        [InlineData(ObjectSyncMode.ManuallyResolve, true, "2009-02-03 SHS Summit NJ C2023 D2022 -")]
        public void EachModeResolvesPersonClubAndRatingDifferences(ObjectSyncMode mode, bool ratings, string expected)
        {
            Setup(out long tid);
            MembershipChecker.MembershipSyncRatings = ratings;
            Script script = new Script { Mode = mode };
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Person rosa = Find(uow, "Diaz");
                Authority usfa = rosa.Memberships[0].Authority;
                MembershipChecker checker = new MembershipChecker(uow, usfa);
                // Sets the event code for a women's Y14 event, so the check reads Rosa's CSV
                // qualification "Y14WF=Q" and reports the state "Q".
                checker.GetQualForEventCode(new IndividualEvent { Authority = usfa, GenderMix = GenderMix.Womens, AgeLimit = new AgeLimit { Abbreviation = "Y14" } });
                // By hand, the user takes the service's club and keeps the rest.
                script.Resolved = (fields, clubMap) => rosa.Club1 = clubMap[7];
                Assert.True(checker.CheckMembership(rosa, script, out string state, out bool abort));
                Assert.Equal("Q", state);
                // Each check writes one log entry, which says "Kept" when the local data win and
                // "Updated" otherwise.
                Assert.Contains(mode == ObjectSyncMode.AcceptInternal ? "Kept" : "Updated", checker.Log.Single());
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Person rosa = Find(uow, "Diaz");
                FencingClub summit = IoC.Resolve<IClubRepository>().GetByName(uow, "Summit High School").Single();
                // A missing or empty rating prints as "-", so a rating cleared by the service
                // reads "-".
                Func<Rating, string> text = r => r == null || r.ToString().Length == 0 ? "-" : r.ToString();
                Authority usfa = rosa.Memberships[0].Authority;
                // The expected string lists the birth date, Rosa's club abbreviation, Summit's
                // location, foil rating, epee rating and foil referee rating. For example,
                // AcceptExternal with ratings gives B2024 for foil, "-" for epee (absent in the
                // CSV) and 8 for referee foil.
                Assert.Equal(expected, string.Join(" ", rosa.BirthDate.Value.ToString("yyyy-MM-dd"), rosa.Club1.Abbreviation, summit.Location.Length == 0 ? "-" : summit.Location,
                                                   text(rosa.GetWeaponRating(Weapon.Foil, usfa)), text(rosa.GetWeaponRating(Weapon.Epee, usfa)), text(rosa.GetRefRating(Weapon.Foil, usfa))));
                // In every mode, including AcceptInternal, the expiration date comes from the CSV.
                Assert.Equal(new DateTime(2027, 7, 31), rosa.Memberships.Single().ExpirationDate);
            }
            if (mode == ObjectSyncMode.ManuallyResolve)
                Assert.Equal(new[] { "BirthDate,Club1,WeaponRating,RefRating", "Location" }, script.Seen);
        }

        [Fact]
        public void AmbiguousNamesAreMatchedByTheUserAndAMissingFileIsTheServiceOffline()
        {
            Setup(out long tid);
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Person kim = Find(uow, "Egan"), zed = Find(uow, "Ray");
                MembershipChecker checker = new MembershipChecker(uow, IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA"));
                Script script = new Script();
                // With no pick, the check fails but does not abort.
                Assert.False(checker.CheckMembership(kim, script, out string state, out bool abort));
                Assert.False(abort);
                script.Cancel = true;
                // A cancelled match prompt fails and sets abort.
                Assert.False(checker.CheckMembership(kim, script, out state, out abort));
                Assert.True(abort);
                script.Cancel = false;
                script.Pick = 1;
                // Pick 1 chooses member 602. That row has no hand and matches Kim's local data, so
                // no resolve prompt follows.
                Assert.True(checker.CheckMembership(kim, script, out state, out abort));
                // Zed has no candidates, so no match prompt is logged for him; Seen holds only
                // Kim's three prompts.
                Assert.False(checker.CheckMembership(zed, script, out state, out abort));
                Assert.Equal(new[] { "match 2", "match 2", "match 2" }, script.Seen);
                // One log entry for each of the four checks.
                Assert.Equal(4, checker.Log.Count());
                Assert.Equal("602", kim.Memberships.Single().MemberNum);
                Assert.False(kim.IsLeftHanded);

                // Offline, the log holds the error alone, not the checks before.
                File.Delete(MembershipService.MembershipFile);
                // With the file gone, the service is offline: the responder is told and returns
                // false.
                Assert.False(checker.IsServiceOnline(script));
                Assert.Equal("offline", script.Seen.Last());
                // The log is replaced by the single connection error.
                Assert.StartsWith(ValneTix.UI.Properties.Strings.WebMembershipResponder_UnableToConnect, checker.Log.Single());
            }
        }
    }
}
