/*
 * Tests person and club editing through their presenters against a fresh database, and calls the
 * eligibility, membership, name-matching and CSV rules directly on objects built in memory. The
 * first test drives an EditPersonPresenter through a stub view in three separate units of work.
 * Each reopening therefore checks what was stored, not what was cached. The stub view makes clubs
 * with an EditClubPresenter on the same unit of work, so Open has to fill the view's fields before
 * the presenter can call back into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.CsvImport;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using Xunit;

namespace ValneTix.Tests
{
    public class PeopleTests
    {
        /// <summary>
        /// EditPersonForm as its presenter sees it: "New Club..." makes a club through the club
        /// dialog's presenter, as EditClubForm does.
        /// </summary>
        private class PersonView : IEditPersonView
        {
            /// <summary>
            /// Set by Open and read by EditNewClub and EditedPersonID, so the view fails if it is
            /// used before Open has run.
            /// </summary>
            public IUnitOfWork Uow;
            public EditPersonPresenter Pres;
            public FencingClub ShownClub;

            public long EditedPersonID
            {
                // Read from the presenter's person; the test reads it only after OnAcceptChanges,
                // when the saved person is expected to have a nonzero ID.
                get { return Pres.Person.ID; }
            }

            public long EditNewClub()
            {
                // Shares the person presenter's unit of work so the new club is visible to it; 0
                // asks for a new club, just as Open passes 0 for a new person.
                EditClubPresenter club = new EditClubPresenter(Uow, 0, Pres.DefaultAuthData);
                // A name and abbreviation that pass validation make the presenter keep the club;
                // the country is handed back unchanged from the club the presenter built.
                club.OnAcceptChanges("Summit High School", "SHS", "Summit, NJ", "", null, club.Club.Country);
                // The person presenter picks the club by this ID and then passes it to
                // UpdateClubList, where the test reads it as ShownClub.
                return club.Club.ID;
            }

            public void UpdateClubList(FencingClub newClub, int clubNum)
            {
                // Only records the club so the test can check it; clubNum is not used.
                ShownClub = newClub;
            }
        }

        /// <summary>
        /// The view's fields are set before the presenter is built because the presenter holds the
        /// view and calls back into it later.
        /// </summary>
        private static EditPersonPresenter Open(IUnitOfWork uow, long id, PersonView view)
        {
            view.Uow = uow;
            // The three text defaults give the new person's authority, country and a pipe-joined
            // authority and division; the test then expects the division's abbreviation to be the
            // part after the pipe.
            view.Pres = new EditPersonPresenter(view, uow, id, null, "USFA", "USA", "USFA|NJ", 0);
            return view.Pres;
        }

        [Fact]
        public void PersonMadeAndEditedWithRatingsMembershipAndClubsIsKept()
        {
            // Starts from an empty database so IDs, duplicate member numbers and similar-name
            // searches see no rows left by other tests.
            TestEnv.NewDatabase();
            long id;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                PersonView view = new PersonView();
                EditPersonPresenter pres = Open(uow, 0, view);
                Person p = pres.Person;
                Assert.Equal("USA", p.Country.Abbreviation);
                Assert.Equal("NJ", p.Division.Abbreviation);

                // Runs EditNewClub and then UpdateClubList on the stub, so ShownClub is set by
                // this call.
                pres.OnNewClub1();
                Assert.Equal("SHS", view.ShownClub.Abbreviation);
                FencingClub other = new FencingClub { Name = "Salle Nord", Abbreviation = "SN" };
                uow.Add(other);
                // The same club in both slots is refused, and so is a last name made of one space.
                Assert.Throws<FTValidationException>(() => pres.ValidateClubs(view.ShownClub, view.ShownClub));
                Assert.Throws<FTValidationException>(() => pres.ValidateName("Ana", " "));

                // butOk_Click: checks, then the values into the person, ratings, memberships.
                pres.ValidateName("Ana", "Silva");
                pres.ValidateClubs(view.ShownClub, other);
                // Nothing has been saved yet, so no similar person can be found.
                Assert.Empty(pres.GetSimilarPeople("Ana", "Silva", ""));
                // Every value differs from a new person's, so a change is reported; the flag is
                // what OnAcceptChanges receives.
                bool changed = pres.HasChanges("Ana", "Silva", "", "", "", false, new DateTime(2009, 4, 2),
                                                  view.ShownClub, other, p.Division, p.Country);
                Assert.True(changed);
                p.FirstName = "Ana";
                p.LastName = "Silva";
                p.IsMale = false;
                p.BirthDate = new DateTime(2009, 4, 2);
                p.SetClubs(view.ShownClub, other);
                Authority usfa = pres.DefaultAuthority;
                IAuthorityData ad = AuthDataFactory.GetAuthData(usfa);
                // The short rating text goes through the default authority's factory and later
                // reads back in its full form.
                pres.OnSetWeaponRating(pres.OnCreateWeaponRating(ad.WeaponRatingFactory, Weapon.Foil, "a23"));
                // Clearing a weapon that has no rating raises no error.
                pres.OnClearWeaponRating(Weapon.Epee, usfa);
                pres.SetRefRating(ad.RefRatingFactory, Weapon.Saber, "3", usfa);
                // Checked before the memberships are replaced; this same number is refused for a
                // second person further down.
                pres.ValidateMemberNum(usfa, "100200");
                pres.OnUpdateMemberships(new List<Membership> { new Membership(usfa) { MemberNum = "100200", ExpirationDate = new DateTime(2027, 7, 31) } });
                // Saves the person, clubs, ratings and membership; EditedPersonID is read only
                // after this.
                pres.OnAcceptChanges(changed);
                id = view.EditedPersonID;
                Assert.NotEqual(0, id);
            }

            // A new unit of work reloads the person by ID, so every assertion below checks stored
            // values.
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                EditPersonPresenter pres = Open(uow, id, new PersonView());
                Person p = pres.Person;
                Authority usfa = pres.DefaultAuthority;
                Assert.Equal("Silva, Ana", p.ToString());
                Assert.False(p.IsMale);
                Assert.Equal(new DateTime(2009, 4, 2), p.BirthDate);
                Assert.Equal("Summit High School", p.Club1.Name);
                Assert.Equal("SN", p.Club2.ShortName);
                Assert.Equal("A2023", pres.OnGetWeaponRating(p, Weapon.Foil, usfa).ToString());
                Assert.Null(pres.OnGetWeaponRating(p, Weapon.Epee, usfa));
                Assert.Equal("3", pres.GetRefRating(Weapon.Saber, usfa).ToString());
                Assert.Equal("USFA 100200", p.Memberships.Single().ToString());
                // The person being edited is not listed as similar to itself.
                Assert.Empty(pres.GetSimilarPeople("Ana", "Silva", ""));

                // A second person can't take the number; the first one is found as similar.
                EditPersonPresenter second = Open(uow, 0, new PersonView());
                // The number saved by the first person is now refused for anyone else under the
                // same authority.
                Assert.Throws<FTValidationException>(() => second.ValidateMemberNum(usfa, "100200"));
                // Matching ignores case, so upper- and lower-case spellings of the saved name find
                // the saved person.
                Assert.Equal(id, second.GetSimilarPeople("ANA", "silva", "").Single().ID);

                // Edited: a numeric CFF rating, the foil rating and the referee rating cleared.
                Authority cff = pres.Authorities.Single(a => a.Abbreviation == "CFF");
                p.MiddleName = "M";
                // This overload takes the rating text and the authority directly, and it accepts a
                // number as the rating for this authority.
                pres.OnSetWeaponRating(Weapon.Foil, "1450", cff);
                // Only the default authority's foil rating is cleared, so the other authority's
                // foil rating is the one still there when read back later.
                pres.OnClearWeaponRating(Weapon.Foil, usfa);
                pres.ClearRefRating(Weapon.Saber, usfa);
                // The current list is passed back unchanged so that the membership stays as it is.
                pres.OnUpdateMemberships(p.Memberships.ToList());
                pres.OnAcceptChanges(true);
            }

            // Reads through the repository instead of the presenter, showing that the second edit
            // was saved.
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Person p = IoC.Resolve<IPersonRepository>().GetByID(uow, id);
                Assert.Equal("M", p.MiddleName);
                // Exactly one weapon rating is left, written as weapon, rating and authority.
                Assert.Equal("Foil:1450:CFF", string.Join(",", p.WeaponRatings.Select(r => r.Weapon + ":" + r + ":" + r.Authority)));
                Assert.Empty(p.RefRatings);
                Assert.Equal(new DateTime(2027, 7, 31), p.Memberships.Single().ExpirationDate);
            }
        }

        [Fact]
        public void ClubNeedsNameAndAbbreviationNotUnattached()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                EditClubPresenter pres = new EditClubPresenter(uow, 0, AuthDataFactory.GetAuthData("USFA"));
                // A new club presenter for the default authority lists that authority's 46
                // divisions.
                Assert.Equal(46, pres.Divisions.Count());
                // Four bad inputs, each refused with its own error code and collected in order, so
                // the assertion also pins which check fails first.
                FTErrorCode[] codes =
                {
                    Refused(() => pres.OnAcceptChanges(" ", "X", "", "", null, null)),
                    Refused(() => pres.OnAcceptChanges("Unattached fencers", "X", "", "", null, null)),
                    Refused(() => pres.OnAcceptChanges("Summit", "", "", "", null, null)),
                    Refused(() => pres.OnAcceptChanges("Summit", "unat", "", "", null, null))
                };
                Assert.Equal(new[] { FTErrorCode.ClubMissingName, FTErrorCode.ClubReservedName, FTErrorCode.ClubMissingAbbr, FTErrorCode.ClubReservedAbbr }, codes);
                // Saved with membership number 77; the presenter below runs on the same unit of
                // work and so sees it.
                pres.OnAcceptChanges("Summit", "SUM", "", "77", null, null);
                EditClubPresenter other = new EditClubPresenter(uow, 0, AuthDataFactory.GetAuthData("NJSIAA"));
                Assert.Empty(other.Divisions);
                // The other authority shows no divisions, yet it still refuses 77 as a duplicate,
                // so the number check is not limited to one authority.
                Assert.Equal(FTErrorCode.ClubDuplicateMembershipNumber, Refused(() => other.OnAcceptChanges("Millburn", "MIL", "", "77", null, null)));
            }
        }

        private static FTErrorCode Refused(Action action)
        {
            // Fails the test if the action does not throw FTValidationException; otherwise returns
            // the exception's code so callers can compare reasons.
            return Assert.Throws<FTValidationException>(action).ErrorCode;
        }

        [Theory]
        [InlineData(Eligibility.Eligible)]
        [InlineData(Eligibility.WrongGender)]
        [InlineData(Eligibility.BirthDateUnknown)]
        [InlineData(Eligibility.TooYoung)]
        [InlineData(Eligibility.TooOld)]
        [InlineData(Eligibility.RatingTooHigh)]
        [InlineData(Eligibility.RatingTooLow)]
        [InlineData(Eligibility.RatingFormatInvalid)]
        [InlineData(Eligibility.ForeignFencer)]
        [InlineData(Eligibility.NoDivision)]
        public void EligibilityGivesEachReason(Eligibility reason)
        {
            // The base setup has no age limit, rating level or qualification rule and passes; each
            // case changes just enough for Check to return the reason named.
            Country usa = new Country { ID = 198, Abbreviation = "USA" };
            Authority usfa = new Authority { ID = 2, Abbreviation = "USFA", Country = usa };
            IndividualEvent ev = new IndividualEvent { Authority = usfa, GenderMix = GenderMix.Mens, Weapon = Weapon.Epee,
                                                       DateAndTime = new DateTime(2026, 3, 7) };
            Person p = new Person { IsMale = true, BirthDate = new DateTime(2010, 1, 1), Country = usa,
                                    Division = new Division { ID = 28, Abbreviation = "NJ", Authority = usfa } };
            IWeaponRatingFactory letters = AuthDataFactory.GetAuthData(usfa).WeaponRatingFactory;
            switch (reason)
            {
                case Eligibility.WrongGender: ev.GenderMix = GenderMix.Womens; break;
                // An event with an age limit needs a known birth date.
                case Eligibility.BirthDateUnknown: ev.AgeLimit = new AgeLimit { Abbreviation = "Y14" }; p.BirthDate = null; break;
                case Eligibility.TooYoung: ev.AgeLimit = new AgeLimit { Abbreviation = "CDT" }; p.BirthDate = new DateTime(2014, 6, 1); break;
                case Eligibility.TooOld: ev.AgeLimit = new AgeLimit { Abbreviation = "Y14" }; p.BirthDate = new DateTime(2011, 12, 31); break;
                case Eligibility.RatingTooHigh: ev.RatingLevel = UsfaEventLevel.DivisionIII; p.SetWeaponRating(letters.Create(Weapon.Epee, "C2025", usfa)); break;
                case Eligibility.RatingTooLow: ev.RatingLevel = UsfaEventLevel.DivisionI; p.SetWeaponRating(letters.Create(Weapon.Epee, "D2025", usfa)); break;
                case Eligibility.RatingFormatInvalid:
                    ev.RatingLevel = UsfaEventLevel.Open;
                    // Built by hand instead of through the factory, with a rating year later than
                    // the event's year, which the test expects to be reported as an invalid
                    // format.
                    p.SetWeaponRating(new WeaponRating { Weapon = Weapon.Epee, Authority = usfa, Letter = "E", Year = 2027, Rank = 1 });
                    break;
                // With a qualification rule set, a fencer from another country or one with no
                // division is refused.
                case Eligibility.ForeignFencer: ev.QualRuleID = 1; p.Country = new Country { ID = 34, Abbreviation = "CAN" }; break;
                case Eligibility.NoDivision: ev.QualRuleID = 1; p.Division = null; break;
                default:
                    // Within every limit at once: a Y14 Division II qualifier, a D rating in epee
                    // (a foil A doesn't count), born in 2012.
                    ev.AgeLimit = new AgeLimit { Abbreviation = "Y14" };
                    ev.RatingLevel = UsfaEventLevel.DivisionII;
                    ev.QualRuleID = 1;
                    p.BirthDate = new DateTime(2012, 12, 31);
                    p.SetWeaponRating(letters.Create(Weapon.Epee, "D24", usfa));
                    p.SetWeaponRating(letters.Create(Weapon.Foil, "A24", usfa));
                    break;
            }
            // FindIneligible should list the person exactly when Check gives a reason other than
            // Eligible.
            Assert.Equal(reason, EligibilityChecker.Check(ev, p));
            Assert.Equal(reason == Eligibility.Eligible ? 0 : 1, EligibilityChecker.FindIneligible(ev, new[] { p }).Count);
        }

        [Fact]
        public void MembershipMustBeCurrentOnTheEventDay()
        {
            Authority usfa = new Authority { ID = 2, Abbreviation = "USFA" };
            IndividualEvent ev = new IndividualEvent { Authority = usfa, DateAndTime = new DateTime(2026, 3, 7) };
            Person p = new Person();
            // With no memberships at all, the person has no current membership.
            Assert.False(EligibilityChecker.HasCurrentMembership(ev, p));
            p.Memberships.Add(new Membership(usfa) { MemberNum = "1", ExpirationDate = new DateTime(2026, 3, 6) });
            // The expiry date counts: a membership ending the day before the event is not current,
            // and one ending on the event day is.
            Assert.False(EligibilityChecker.HasCurrentMembership(ev, p));
            p.Memberships[0].ExpirationDate = new DateTime(2026, 3, 7);
            Assert.True(EligibilityChecker.HasCurrentMembership(ev, p));
        }

        [Theory]
        [InlineData("Chris", "O'Brien", "", true)]
        [InlineData("christophér", "OBRIÉN", "", true)]
        [InlineData("C", "O Brien", "", true)]
        [InlineData("Kit", "O'Brien", "Chris", true)]
        [InlineData("Jon", "O'Brien", "", false)]
        [InlineData("Christopher", "O'Bryan", "", false)]
        [InlineData("Ch", "O'Brien", "", false)]
        public void SimilarPersonMatchesLastNameAndAGivenName(string first, string last, string nick, bool similar)
        {
            // The cases expect matching to ignore case, accents, apostrophes and spaces in the
            // last name, and to accept a one-letter initial or the nickname in either slot. A
            // different name, a different last name or a two-letter prefix does not match.
            Person p = new Person { FirstName = "Christopher", LastName = "O'Brien", NickName = "Kit" };
            Assert.Equal(similar, PersonRules.IsSimilar(p, first, last, nick));
        }

        [Fact]
        public void CsvRowsWithMissingOrExtraFieldsAndAHeader()
        {
            string path = Path.Combine(TestEnv.NewFolder(), "teams.csv");
            File.WriteAllText(path, "District,School,Coach,Notes\r\n"
                                    + "D1,\"Summit, HS\",\"Pat \"\"Coach\"\" Lee\"\r\n"
                                    + "\r\n"
                                    + "D2,Millburn\r\n"
                                    + "D3,Chatham,Kim,extra,more\n"
                                    + "D4,\"Two\nLines\",Ray\n");
            // The header is matched by name to map, and each field goes to its map slot: School to
            // 0, District to 1, Coach to 2. FOILPOINTS has no column, so slot 3 always stays
            // empty, and the unmapped Notes column is dropped.
            Dictionary<int, string> map = new Dictionary<int, string> { { 0, "SCHOOL" }, { 1, "DISTRICT" }, { 2, "COACH" }, { 3, "FOILPOINTS" } };
            List<string> rows = new List<string>();
            using (CsvFile file = new CsvFile())
            {
                file.Load(path, (fields, line) =>
                {
                    // Rows that are short or have extra fields are both reshaped to the map's four
                    // slots.
                    Assert.Equal(4, fields.Count);
                    rows.Add(line + ":" + string.Join("|", fields));
                    return !fields[0].StartsWith("Two");
                }, ',', map);
            }
            // Quoted commas, doubled quotes and a newline inside quotes all stay in the field.
            Assert.Equal(new[] { "2:Summit, HS|D1|Pat \"Coach\" Lee|", "4:Millburn|D2||", "5:Chatham|D3|Kim|", "6:Two\nLines|D4|Ray|" }, rows);

            // Without a header the fields are taken by place.
            File.WriteAllText(path, "Summit,D1\n");
            using (CsvFile file = new CsvFile())
                file.Load(path, (fields, line) => { rows.Add(string.Join("|", fields)); return true; }, ',', map);
            Assert.Equal("Summit|D1||", rows.Last());
        }
    }
}
