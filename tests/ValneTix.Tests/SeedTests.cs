/*
 * Builds NJSIAA foil events in memory with NewEvent and runs the dialogs and calculators around an
 * event's start and finish over them. Covered are the absent-competitor form, eligibility and
 * membership checks, InitialSeedingPresenter, RatingAwarder, QualificationAwarder and
 * SeedOrderReport. Places pairs each competitor, in AllCompetitors order, with a finishing place.
 * Only the tests that touch units of work start a database with TestEnv.NewDatabase, and forms run
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using ValneTix.UI.Reports;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// The dialogs of an event's start and finish: absent competitors, ineligible fencers
    /// and expired memberships, the initial seeding, the ratings and qualifications awarded.
    /// </summary>
    public class SeedTests
    {
        /// <summary>
        /// Tournament, event, memberships and ratings all share this one Authority object.
        /// </summary>
        private static readonly Authority s_auth = new Authority { Abbreviation = "NJSIAA" };

        /// <summary>
        /// An NJSIAA men's foil event of 2025 with a fencer per rating ("C24", "" for unrated), each
        /// checked in with a current membership; fencers are named F1, F2... in that order.
        /// </summary>
        private static IndividualEvent NewEvent(params string[] ratings)
        {
            Tournament t = new Tournament { Name = "Open", Authority = s_auth };
            IndividualEvent ev = new IndividualEvent
            {
                ParentTournament = t, Authority = s_auth, Weapon = Weapon.Foil, GenderMix = GenderMix.Mens,
                DateAndTime = new DateTime(2025, 5, 3), SeedStrategy = new SeedStrategy(SeedStrategyType.Rating)
            };
            IWeaponRatingFactory f = AuthDataFactory.GetAuthData(s_auth).WeaponRatingFactory;
            for (int i = 0; i < ratings.Length; i++)
            {
                Person p = new Person { FirstName = "F" + (i + 1), LastName = "Fencer", IsMale = true };
                // Memberships expire at the end of 2025, after the event date of 3 May 2025, so
                // every fencer starts with a current one.
                p.Memberships.Add(new Membership(s_auth) { MemberNum = "10" + i, ExpirationDate = new DateTime(2025, 12, 31) });
                // An empty rating string leaves the fencer unrated.
                if (ratings[i].Length > 0)
                    p.SetWeaponRating(f.Create(Weapon.Foil, ratings[i], s_auth));
                Individual ind = new Individual { Fencer = p, CheckInState = CheckInState.CheckedIn };
                ev.AddCompetitor(ind);
                ind.Snapshot();
            }
            return ev;
        }

        private static List<Tuple<Competitor, int>> Places(FencingEvent ev, params int[] places)
        {
            // Places past the given list default to position plus one: Places(ev, 1, 2, 3, 3) over
            // six competitors gives 1, 2, 3, 3, 5, 6.
            return ev.AllCompetitors.Select((c, i) => Tuple.Create(c, places.Length > i ? places[i] : i + 1)).ToList();
        }

        private static string Name(Individual ind)
        {
            // The first names F1, F2 and so on serve as labels in the assertions.
            return ind.Fencer.FirstName;
        }

        [Fact]
        public void AbsentCompetitorsAreEachCheckedInOrScratched()
        {
            IndividualEvent ev = NewEvent("", "", "");
            // The last two become absent, so the grid lists two rows.
            ev.AllCompetitors.Skip(1).ToList().ForEach(c => c.CheckInState = CheckInState.NotCheckedIn);
            DialogResult result = DialogResult.None;

            TestEnv.OnUiThread(() =>
            {
                using (AbsentCompetitorsForm form = new AbsentCompetitorsForm(ev))
                {
                    DataGridView grid = (DataGridView)form.Controls.Find("gridComps", true)[0];
                    Assert.Equal(2, grid.Rows.Count);
                    // The buttons are clicked from Shown because ShowDialog does not return until
                    // the form closes.
                    form.Shown += (s, e) =>
                    {
                        ((Button)form.Controls.Find("butScratchAll", true)[0]).PerformClick();
                        ((Button)form.Controls.Find("butOk", true)[0]).PerformClick();
                    };
                    result = form.ShowDialog();
                }
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(ev.AbsentCompetitors);
            Assert.Equal(2, ev.ScratchedCompetitors.Count());
            Assert.Single(ev.CheckedInCompetitors);

            // A team's name is edited in the list of absent teams.
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                TeamEvent teams = (TeamEvent)TeamMatchTests.NewRelayFinal(uow).TeamA.ParentEvent;
                teams.AllCompetitors.First().CheckInState = CheckInState.NotCheckedIn;
                TestEnv.OnUiThread(() =>
                {
                    using (AbsentCompetitorsForm form = new AbsentCompetitorsForm(teams))
                    {
                        DataGridView grid = (DataGridView)form.Controls.Find("gridComps", true)[0];
                        // Column 1 of the absent-teams grid holds the team name.
                        grid.Rows[0].Cells[1].Value = "Ardmore A";
                        Assert.Equal("Ardmore A", grid.Rows[0].Cells[1].Value);
                    }
                });
            }
        }

        [Fact]
        public void StartChecksFindIneligibleFencersAndExpiredMemberships()
        {
            IndividualEvent ev = NewEvent("", "A24", "", "");
            // At Division II, the A-rated fencer is reported as rated too high.
            ev.RatingLevel = UsfaEventLevel.DivisionII;
            List<Individual> inds = ev.AllCompetitors.Cast<Individual>().ToList();
            // A woman in a men's event. Her entry is the one reported as wrong gender.
            inds[2].Fencer.IsMale = false;
            // This membership expired before the event, so only this fencer is listed as expired.
            inds[3].Fencer.Memberships[0].ExpirationDate = new DateTime(2025, 1, 1);
            // The first fencer is also a woman but is scratched, and the result holds no entry for
            // her.
            inds[0].CheckInState = CheckInState.Scratched;
            inds[0].Fencer.IsMale = false;

            Dictionary<Person, Eligibility> bad = EligibilityChecker.FindIneligible(ev);
            Assert.Equal(new[] { Eligibility.RatingTooHigh, Eligibility.WrongGender }, bad.Values.ToArray());
            Assert.Equal(new[] { inds[3].Fencer }, EligibilityChecker.FindExpiredMemberships(ev));
        }

        [Fact]
        public void InitialSeedingShowsChangedRatingsAndKeepsThemOnlyWhenAsked()
        {
            TestEnv.NewDatabase();
            IndividualEvent ev = NewEvent("C24", "B23", "");
            List<Individual> inds = ev.AllCompetitors.Cast<Individual>().ToList();
            // The third fencer gains a rating only after NewEvent, so it differs from the one the
            // event holds.
            inds[2].Fencer.SetWeaponRating(AuthDataFactory.GetAuthData(s_auth).WeaponRatingFactory.Create(Weapon.Foil, "A25", s_auth));

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                InitialSeedingPresenter pres = new InitialSeedingPresenter(uow, ev);
                Assert.True(pres.HasNewSeeding);
                // The new seeding uses the updated rating: F3 (A) leads, then F2 (B) and F1 (C).
                Assert.Equal(new[] { "F3", "F2", "F1" }, pres.SeededCompetitors.Cast<Individual>().Select(Name));
                pres.KeepNewSeeding(false);
                // Rejecting the new seeding uses the event's ratings, so the unrated F3 falls to
                // last.
                Assert.Equal(new[] { "F2", "F1", "F3" }, pres.SeededCompetitors.Cast<Individual>().Select(Name));

                pres = new InitialSeedingPresenter(uow, ev);
                pres.KeepNewSeeding(true);
                Assert.Equal("A2025", inds[2].RatingInEvent.ToString());
                // Once kept, a new presenter finds nothing to change.
                Assert.False(new InitialSeedingPresenter(uow, ev).HasNewSeeding);
            }
        }

        [Fact]
        public void RatingsAreProposedFromTheClassificationChart()
        {
            // 15 fencers, 2 rated C, 2 D and 2 E: a C1 event (1st C, 2nd-3rd D, 4th-8th E).
            string[] ratings = { "", "B22", "", "E23", "E24", "D24", "", "", "C23", "D21", "", "", "", "", "C20" };
            IndividualEvent ev = NewEvent(ratings);
            // Places 1, 2, 3, 3, 5, 6, 7, 8, 9, with the remaining six taking 10 to 15 by default.
            RatingAwarder awarder = new RatingAwarder(ev, Places(ev, 1, 2, 3, 3, 5, 6, 7, 8, 9));
            Assert.Equal("C1", awarder.EventClass);

            Dictionary<Individual, WeaponRating> proposed = awarder.GetProposedRatings(null);
            // F2 (B) keeps his higher rating; F5 renews his E; F6 (D) is not lowered to E.
            Assert.Equal(new[] { "F1 C2025", "F3 D2025", "F4 D2025", "F5 E2025", "F7 E2025", "F8 E2025" },
                         proposed.Select(p => Name(p.Key) + " " + p.Value).OrderBy(s => s));

            // Overriding the class to E1 leaves only the winner with a new rating.
            awarder.EventClass = "E1";
            Assert.Equal(new[] { "F1 E2025" }, awarder.GetProposedRatings(null).Select(p => Name(p.Key) + " " + p.Value));
            awarder.Unsanctioned = true;
            Assert.Empty(awarder.GetProposedRatings(null));
            IndividualEvent small = NewEvent("", "", "", "", "");
            // Five unrated fencers give no event class.
            Assert.Equal("", new RatingAwarder(small, Places(small)).EventClass);
        }

        [Fact]
        public void QualifiersPassOverPrequalifiedAndUnmemberedFencersAndKeepTies()
        {
            IndividualEvent ev = NewEvent("", "", "", "", "", "", "", "");
            // Rule 1 has the code checked below.
            ev.QualRuleID = 1;
            List<Individual> inds = ev.AllCompetitors.Cast<Individual>().ToList();
            inds[0].PreQualified = true;
            // Without a membership, the second fencer is passed over like the prequalified first.
            inds[1].Fencer.Memberships.Clear();

            // 25% of 8: two places, which pass to the 3rd and the 4th; the 5th ties the 4th.
            QualificationAwarder awarder = new QualificationAwarder(ev, Places(ev, 1, 2, 3, 4, 4, 6, 7, 8));
            Assert.Equal(2, awarder.NumToQualify);
            Assert.Equal(new[] { "F3", "F4", "F5" }, awarder.GetQualifiers().Select(Name));
            Assert.Equal("DIV1", awarder.Rule.Code);
            // Four places pass over the same two fencers and reach the sixth, keeping the tie at
            // fourth.
            awarder.NumToQualify = 4;
            Assert.Equal(new[] { "F3", "F4", "F5", "F6" }, awarder.GetQualifiers().Select(Name));
        }

        [Fact]
        public void SeedingReportNotesWhoAdvancedWasEliminatedOrWithdrew()
        {
            // One pool of six; the sixth seed withdraws, the better seed wins each bout, half go on.
            IndividualEvent ev = PoolTests.NewEvent(null, 1, 2, 1, 2, 1, 2);
            ev.ParentTournament = new Tournament { Name = "Open" };
            ev.SeedStrategy = new SeedStrategy(SeedStrategyType.Rating);
            ev.AddRound(new RegRound());
            PoolRound pr = PoolTests.NewRound(ev, 1, 50);
            pr.CompleteSetup();
            List<Competitor> seeded = pr.Seeding;
            // The sixth seed is withdrawn before any bout is scored.
            pr.Withdraw(seeded[5], WDXReason.Withdrawn);
            foreach (PoolBout b in pr.GetPool(1).Bouts)
            {
                // The lower seed number wins 5 to 2.
                bool first = pr.GetSeed(b.Competitor1).Value < pr.GetSeed(b.Competitor2).Value;
                b.SetScore(b.Competitor1, first ? 5 : 2, first ? 2 : 5, first);
            }

            SeedOrderReport first1 = new SeedOrderReport(pr, pr.GetPoolResults(), false);
            // Seed, name, division, country, rating, V, V/M, TS, TR, Ind, notes (none in round 1).
            Assert.Equal(new[] { "1", "L0, F0", "4", "20", "" }, new[] { 0, 1, 5, 7, 10 }.Select(c => first1.GetRowData(0, c)));

            // A second round seeded with everyone, to show each note.
            PoolRound next = new PoolRound(ev, seeded, new PoolOptions(), PoolSizeSet.ForNumPools(6, 1), 0);
            ev.AddRound(next);
            SeedOrderReport report = new SeedOrderReport(next, null, false);
            string advanced = ValneTix.UI.Properties.Strings.SeedOrderReport_Advanced;
            string eliminated = ValneTix.UI.Properties.Strings.SeedOrderReport_Eliminated;
            // The top three are expected as advanced, the next two as eliminated and the withdrawn
            // sixth seed last.
            Assert.Equal(new[] { advanced, advanced, advanced, eliminated, eliminated, ValneTix.UI.Properties.Strings.SeedOrderReport_Withdrew },
                         Enumerable.Range(0, 6).Select(r => report.GetRowData(r, report.NumColumns - 1)));
        }
    }
}
