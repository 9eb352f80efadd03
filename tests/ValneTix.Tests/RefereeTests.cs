/*
 * Runs the referee features against the presenters, the forms and the assigner. Most facts start
 * from a fresh test database built by NewTournament or the PoolTests helpers. They drive the
 * presenters through RefsView, which records each message a presenter sends to its view. They then
 * open a new unit of work to check what was saved. Forms are shown and closed on the UI thread
 * through TestEnv.OnUiThread. The rating-text and auto-assignment facts use only in-memory objects
 * and need no database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Referees: the tournament's referee list (search, add, import, ratings, remove)
    /// and the referees of a round, with the rules: rating texts, search by rating, removal
    /// refused while a round lists the referee.
    /// </summary>
    public class RefereeTests
    {
        /// <summary>
        /// The referee list and round referee forms as their presenters see them: every warning
        /// is answered with OK.
        /// </summary>
        private class RefsView : ITournRefListView, IRoundRefsView
        {
            /// <summary>
            /// Holds each message the presenters send, in order, so a fact can compare the whole
            /// sequence, such as "added 3", "already Ames", "added 1".
            /// </summary>
            public readonly List<string> Said = new List<string>();
            /// <summary>
            /// Declines every person edit, so no dialog opens and the id stays as passed.
            /// </summary>
            public bool EditPersonDetails(ref long id) => false;
            public void UpdatePersonAfterEdit(Person per, object arg)
            {
            }
            public bool WarnRefereeAlreadyInTournament(Person per)
            {
                // Logs "already " plus the last name, so a fact can tell which person the warning
                // was about.
                Said.Add("already " + per.LastName);
                // True answers the warning with OK, so the presenter goes on as if the user
                // accepted.
                return true;
            }
            /// <summary>
            /// Logs only how many referees the presenter reports as added.
            /// </summary>
            public void UpdateAfterRefereesAdded(IEnumerable<Referee> addedRefs) => Said.Add("added " + addedRefs.Count());
        }

        /// <summary>
        /// A USFA tournament with one foil event, and four people of two clubs; Ames is a level 4
        /// foil referee.
        /// </summary>
        private static long NewTournament()
        {
            // Each call starts from a new, empty database, so facts don't share people or
            // tournaments.
            TestEnv.NewDatabase();
            StringRepository.SetProvider(new ModelStrings());
            UIPreferences.DefaultAuthAbbr = "USFA";
            // The tournament, people and rating are made and saved in one unit of work; the event
            // is added through its own presenter, which loads the tournament by id.
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Tournament t = new Tournament { Name = "Fall Open" };
                t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                IoC.Resolve<ITournamentRepository>().Add(uow, t);
                FencingClub a = new FencingClub { Name = "Summit", Abbreviation = "SUM" }, b = new FencingClub { Name = "Bergen", Abbreviation = "BER" };
                // Splits each string at the space into last and first name. Names that sort before
                // 'C' (Ames, Brody) join Summit and the others join Bergen; the club search relies
                // on this split.
                foreach (string name in new[] { "Ames Lee", "Brody Tom", "Chen Mia", "Diaz Rob" })
                    uow.Add(new Person { LastName = name.Split(' ')[0], FirstName = name.Split(' ')[1], Club1 = name[0] < 'C' ? a : b });
                uow.Save();
                Person ames = IoC.Resolve<IPersonRepository>().SearchByName(uow, "", "Ames").Single();
                // The rating text "4" is turned into a foil rating by the USFA factory and tied to
                // the tournament's authority; the rating search finds Ames through it.
                ames.SetRefRating(AuthDataFactory.GetAuthData("USFA").RefRatingFactory.Create(Weapon.Foil, "4", t.Authority));
                uow.Save();
                long tid = t.ID;
                // Adds the one event whose first round the round-referee fact uses.
                using (NewEventPresenter pres = new NewEventPresenter(tid))
                    pres.AddNewEvent();
                // Only the id leaves, because the unit of work is disposed; callers reload the
                // tournament by id.
                return tid;
            }
        }

        /// <summary>
        /// Builds criteria that compare foil referee ratings only; a null rank with Equals stands
        /// for unrated, as the rating fact shows.
        /// </summary>
        private static PersonSearchCriteria ByRating(SearchCompareOp op, int? rank, Authority auth = null) =>
            new PersonSearchCriteria { RefRating = new RatingSearchCriteria { Weapon = Weapon.Foil, Operation = op, Rank = rank, Authority = auth } };

        [Fact]
        public void RefereesAreFoundAddedImportedRatedAndRemoved()
        {
            long tid = NewTournament();
            RefsView view = new RefsView();
            using (TournRefereeListPresenter pres = new TournRefereeListPresenter(null, view, tid))
            {
                // Search as AddRefereeForm does: by club, by rating, with a limit.
                AddRefereePresenter search = new AddRefereePresenter(pres.UnitOfWork, pres.Tournament);
                bool limited;
                FencingClub summit = search.OnGetClubs().First(c => c.Name == "Summit");
                // Only Ames and Brody belong to Summit, so searching by that club returns just
                // those two, in that order.
                Assert.Equal(new[] { "Ames", "Brody" }, search.Search(new PersonSearchCriteria { Club = summit }, 100, out limited).Select(p => p.LastName));
                PersonSearchCriteria rated = ByRating(SearchCompareOp.GreaterThanOrEqual, 6);
                rated.RefRating.Authority = search.OnGetAuthority("USFA");
                // A rank of at least 6 matches Ames, whose rating text is "4", so the compared
                // rank is the factory's number and not the text.
                Assert.Equal("Ames", search.Search(rated, 100, out limited).Single().LastName);
                // A limit of 3 over four people returns three and sets limited.
                IList<Person> three = search.Search(new PersonSearchCriteria(), 3, out limited);
                Assert.True(limited);

                // The repeated add of Ames is warned about and answered OK. The log still shows
                // "added 1", yet the reloaded list holds Ames only once.
                pres.OnAddReferees(three);
                pres.OnAddReferees(three.Take(1));
                Assert.Equal(new[] { "added 3", "already Ames", "added 1" }, view.Said);
                // Ames's foil rating of "4" was carried from the person onto the new referee.
                Assert.Equal("4", pres.Tournament.Referees[0].GetRating(Weapon.Foil).ToString());

                // A grid edit of Brody's epee rating, then the referee takes it.
                Referee brody = pres.Tournament.Referees[1];
                // Sets Brody's epee rating on the person as the grid would. The edit-complete call
                // then gives it to the referee, and the save makes it show after the reload.
                pres.OnSetRefRating(brody.Person, pres.AuthData.RefRatingFactory, Weapon.Epee, "8", "USFA");
                pres.OnEditRefereeComplete(brody);
                pres.OnSaveChanges();

                // Import one referee from a CSV file, as the wizard does.
                string csv = Path.Combine(Path.GetDirectoryName(Preferences.FileName), "refs.csv");
                // Evans has a saber rating and a country. Ford has no first name and no country,
                // so his row gives the one message and is not imported.
                File.WriteAllText(csv, "Last Name,First Name,Saber Referee Rating,Country\nEvans,Sue,2,CAN\nFord,,3,\n");
                // The tournament is set so imported people join its referee list; the reload finds
                // Evans there.
                ImportRefereePresenter imp = new ImportRefereePresenter(pres.UnitOfWork, pres.Tournament.Authority) { Tournament = pres.Tournament };
                imp.ReadFile(csv);
                Assert.Single(imp.Messages);
                Assert.Equal(1, imp.Import());
                // The Country column's abbreviation resolves to a country object with that
                // abbreviation.
                Assert.Equal("CAN", imp.Imported.Single().Country.Abbreviation);

                // Index 2 is Chen, whom no round lists, so removal succeeds and leaves Ames,
                // Brody, Evans.
                Assert.True(pres.OnRemoveReferee(pres.Tournament.Referees[2]));
            }
            // A new unit of work shows only what the presenter saved.
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Tournament t = IoC.Resolve<ITournamentRepository>().GetByID(uow, tid);
                Assert.Equal(new[] { "Ames", "Brody", "Evans" }, t.Referees.Select(r => r.Person.LastName));
                Assert.Equal("8", t.Referees[1].EpeeRating.ToString());
                Assert.Equal("2", t.Referees[2].SaberRating.ToString());
            }

            // The list as the user sees it: Tournament > Referees.
            TestEnv.OnUiThread(() =>
            {
                // Shows each form with the saved data, only to check that it opens and closes.
                using (TournRefereeListForm form = new TournRefereeListForm(null, tid))
                    ShowAndClose(form);
                using (IUnitOfWork uow = UnitOfWork.Create())
                using (AddRefereeForm form = new AddRefereeForm(uow, IoC.Resolve<ITournamentRepository>().GetByID(uow, tid)))
                    ShowAndClose(form);
            });
        }

        [Fact]
        public void RoundRefereesAreKeptInOrderAndHoldTheirReferees()
        {
            long tid = NewTournament();
            RefsView view = new RefsView();
            using (TournRefereeListPresenter list = new TournRefereeListPresenter(null, view, tid))
            {
                // An empty first and last name matches all four people, so all become referees, as
                // the count of 4 confirms.
                list.OnAddReferees(IoC.Resolve<IPersonRepository>().SearchByName(list.UnitOfWork, "", ""));
                Round round = list.Tournament.Events[0].Rounds[0];
                RoundRefereesPresenter pres = new RoundRefereesPresenter(list.UnitOfWork, view, round);
                // The new event's first round is not finished, so its referees can be edited.
                Assert.False(pres.ReadOnly);
                // TournRefs lists the tournament referees the round does not list yet: 4 before
                // and 2 after two are chosen.
                Assert.Equal(4, pres.TournRefs.Count());
                // Diaz comes before Brody here, against tournament order; the reload shows that
                // the round keeps this order.
                List<Referee> chosen = new List<Referee> { list.Tournament.Referees[3], list.Tournament.Referees[1] };
                pres.OnSaveChanges(chosen);
                Assert.Equal(2, pres.TournRefs.Count());
                // Adding Diaz again through the round presenter raises the same duplicate warning
                // through the shared view.
                pres.OnAddRefereesToTournament(new[] { chosen[0].Person });
                Assert.Equal("already Diaz", view.Said.Last());

                // A referee a round lists can't be removed from the tournament.
                Assert.False(list.OnRemoveReferee(chosen[0]));
                // Ames is in no round, so he is removed.
                Assert.True(list.OnRemoveReferee(list.Tournament.Referees[0]));

                // A finished round's referees can't change.
                round.Finished = true;
                // Once the round is finished, saving an empty list leaves both referees in place.
                pres.OnSaveChanges(new List<Referee>());
                Assert.Equal(2, pres.RoundRefs.Count());
            }
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Tournament t = IoC.Resolve<ITournamentRepository>().GetByID(uow, tid);
                Round round = t.Events[0].Rounds[0];
                Assert.Equal(new[] { "Diaz", "Brody" }, round.RoundRefs.Select(r => r.Person.LastName));
                // The round holds the very Referee object of the tournament list, not a separate
                // copy.
                Assert.Same(t.Referees.Single(r => r.Person.LastName == "Diaz"), round.RoundRefs[0]);
                TestEnv.OnUiThread(() =>
                {
                    using (RoundRefereesForm form = new RoundRefereesForm(uow, round))
                        ShowAndClose(form);
                });
            }
        }

        [Fact]
        public void PoolRefereesAreAssignedWithoutClubConflictsKeptAndHeld()
        {
            TestEnv.NewDatabase();
            long tid;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                // PoolTests builds the event and pool round; tid is kept so the list presenter can
                // reload the tournament later.
                IndividualEvent ev = PoolTests.NewEvent(uow, 1, 2, 1, 2, 1, 2, 1, 3);
                PoolRound pr = PoolTests.NewRound(ev, 2);
                tid = ev.ParentTournament.ID;
                // The last competitor's club is the one referee X shares, so X must avoid that
                // competitor's pool.
                FencingClub c3 = ((Individual)ev.AllCompetitors.Last()).Club1;
                // X belongs to that club and Y has no club.
                foreach (Person p in new[] { new Person { LastName = "X", Club1 = c3 }, new Person { LastName = "Y" } })
                {
                    uow.Add(p);
                    // Each person becomes a tournament referee and is also added to the pool
                    // round's referees.
                    pr.AddReferee(ev.ParentTournament.AddReferee(p));
                }
                uow.Save();

                // Assign Refs: all referees selected, one a pool, clubs avoided; then OK.
                TestEnv.OnUiThread(() =>
                {
                    using (AssignPoolRefsForm form = new AssignPoolRefsForm(uow, pr))
                    {
                        form.Show();
                        // The buttons are private fields, so reflection fetches each one. They are
                        // clicked in this order: select all referees, assign, then OK.
                        foreach (string b in new[] { "butSelectAll", "butAssign", "butOk" })
                            ((Button)typeof(AssignPoolRefsForm).GetField(b, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    }
                });
                // The pool holding a competitor from X's club must get Y, and any other pool X, so
                // no pool has a referee from its own club.
                foreach (PoolData pool in pr.Pools)
                    Assert.Equal(pool.AllCompetitors.Any(c => ((Individual)c).Club1 == c3) ? "Y" : "X", pool.Referee1.Person.LastName);
                uow.Save();
            }
            using (TournRefereeListPresenter list = new TournRefereeListPresenter(null, new RefsView(), tid))
            {
                // After the reload, the pool round is the event's last round.
                PoolRound pr = (PoolRound)list.Tournament.Events[0].Rounds.Last();
                Referee x = list.Tournament.Referees[0];
                // The pool's referee is the same object as the tournament's first referee.
                Assert.Same(x, pr.Pools.Single(p => p.Referee1 == x).Referee1);
                RoundRefereesPresenter pres = new RoundRefereesPresenter(list.UnitOfWork, new RefsView(), pr);
                // X referees a pool, so neither the round presenter nor the tournament list will
                // let X go.
                Assert.False(pres.CanRemoveRef(x));
                Assert.False(list.OnRemoveReferee(x));
            }
        }

        [Fact]
        public void RatingTextsAndRatingSearchFollowTheAuthoritysRanks()
        {
            IRefRatingFactory usfa = AuthDataFactory.GetAuthData("USFA").RefRatingFactory;
            // "Z" is no USFA rating text, so Create throws with the invalid-rating code.
            FTValidationException ex = Assert.Throws<FTValidationException>(() => usfa.Create(Weapon.Foil, "Z", null));
            Assert.Equal(FTErrorCode.RefereeRatingInvalid, ex.ErrorCode);

            Authority auth = new Authority { Abbreviation = "USFA" };
            Person unrated = new Person(), rated = new Person();
            rated.SetRefRating(usfa.Create(Weapon.Foil, "4", auth));
            // Unrated ranks lowest: "at most unrated" is "unrated"; "at least" a rank leaves it out.
            Assert.True(ByRating(SearchCompareOp.Equals, null, auth).RefRating.Matches(unrated));
            Assert.False(ByRating(SearchCompareOp.Equals, null, auth).RefRating.Matches(rated));
            // At least rank 1 leaves out the unrated person, so unrated ranks below every rank.
            Assert.False(ByRating(SearchCompareOp.GreaterThanOrEqual, 1, auth).RefRating.Matches(unrated));
            // At most the person's own rank includes that person.
            Assert.True(ByRating(SearchCompareOp.LessThanOrEqual, rated.RefRatings[0].Rank, auth).RefRating.Matches(rated));
        }

        [Fact]
        public void AutoAssignmentFillsEmptySlotsAvoidingConflictsWithinItsLimits()
        {
            // The clubs differ only by ID.
            FencingClub summit = new FencingClub { ID = 1 }, bergen = new FencingClub { ID = 2 };
            Referee a = new Referee { Person = new Person { LastName = "A" }, Club1 = summit };
            Referee b = new Referee { Person = new Person { LastName = "B" }, Club1 = bergen };
            Referee c = new Referee { Person = new Person { LastName = "C" } };
            // Makes a group with one fencer of the given club, set for today at the given hour.
            RefAssignmentGroup Pool(FencingClub club, int hour) =>
                new RefAssignmentGroup(new PoolData(), new[] { new Individual { Fencer = new Person { Club1 = club } } }) { ScheduledTime = DateTime.Today.AddHours(hour) };

            // Two pools at 9: the Summit pool gets Bergen's referee and the Bergen pool Summit's.
            RefAssignmentGroup p1 = Pool(summit, 9), p2 = Pool(bergen, 9);
            // Each referee shares a club with one pool, so each is placed in the other pool.
            RefereeAssigner.AssignRefs(new[] { p1, p2 }, new[] { a, b }, true, false, false, 1, 1);
            Assert.Equal(new[] { b, a }, new[] { p1.AllReferees.Single(), p2.AllReferees.Single() });

            // Second referees: a filled slot stays; one pool per referee per time, so with only
            // the referees already at 9 the slots stay empty, and C takes one.
            RefereeAssigner.AssignRefs(new[] { p1, p2, p1, p2 }, new[] { a, b }, true, false, false, 2, 2);
            Assert.Equal(1, p1.AllReferees.Count());
            // C is free at 9 and takes p1's second slot. p2 stays with A alone, because C may take
            // only one pool at that time.
            RefereeAssigner.AssignRefs(new[] { p1, p2, p1, p2 }, new[] { c }, true, false, false, 2, 2);
            Assert.Equal(new[] { b, c }, p1.AllReferees);
            Assert.Equal(new[] { a }, p2.AllReferees);

            // An empty first slot before a filled second is filled in place; at most one group
            // per referee when maxPerReferee is 1, even at other times.
            RefAssignmentGroup p3 = Pool(bergen, 11), p4 = Pool(summit, 12);
            // A null first slot ahead of C is an empty slot to be filled where it stands.
            p3.AddReferee(null);
            p3.AddReferee(c);
            RefereeAssigner.AssignRefs(new[] { p3, p4 }, new[] { a }, true, false, false, 1, 1);
            // A fills p3's empty first slot, so C stays second.
            Assert.Equal(new[] { a, c }, p3.AllReferees);
            // A already has p3, so the 12 o'clock pool gets nothing under the limit of one group
            // per referee.
            Assert.Empty(p4.AllReferees);
        }

        private static void ShowAndClose(Form form)
        {
            form.Show();
            Application.DoEvents();
            form.Close();
        }
    }
}
