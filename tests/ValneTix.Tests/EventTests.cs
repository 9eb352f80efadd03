using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Events: making them with their format, seeding and rounds, event notes, and the names
    /// and descriptions of events, rounds, formats and seeding.
    /// </summary>
    public class EventTests
    {
        private static long NewTournament(string authAbbr)
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Tournament t = new Tournament { Name = "Spring Open", StartDate = new DateTime(2025, 4, 5), EndDate = new DateTime(2025, 4, 6) };
                t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, authAbbr);
                IoC.Resolve<ITournamentRepository>().Add(uow, t);
                uow.Save();
                return t.ID;
            }
        }

        private static Tournament Load(IUnitOfWork uow, long tournID)
        {
            return IoC.Resolve<ITournamentRepository>().GetByID(uow, tournID);
        }

        [Fact]
        public void NewEventsAreKeptWithTheirRoundsAndNames()
        {
            // Only USA Fencing's events take an age: elsewhere New Event offers none, as the event tab keeps none.
            using (NewEventPresenter pres = new NewEventPresenter(NewTournament("NJSIAA")))
                Assert.Empty(pres.AgeLimits);
            long tid = NewTournament("USFA");

            using (NewEventPresenter pres = new NewEventPresenter(tid))
            {
                NewEventParams p = pres.EventParams;
                p.Weapon = Weapon.Epee;
                p.GenderMix = GenderMix.Womens;
                p.AgeLimit = pres.AgeLimits.First(a => a.Abbreviation == "JR");
                p.EventLevel = UsfaEventLevel.DivisionII;
                p.Wheelchair = WheelchairCategory.B;
                p.DateAndTime = new DateTime(2025, 4, 5, 8, 30, 0);
                p.RegDuration = TimeSpan.FromMinutes(45);
                p.EntryFee = 35.5f;
                p.FormatID = "P80-DE";
                p.QualRuleID = 3;
                pres.AddNewEvent();
            }
            using (NewEventPresenter pres = new NewEventPresenter(tid))
            {
                NewEventParams p = pres.EventParams;
                p.IsTeamEvent = true;
                p.TeamType = TeamType.Relay;
                p.Weapon = Weapon.Saber;
                p.GenderMix = GenderMix.Mens;
                p.FormatID = "TEAM-DE-FO";
                p.AutoFormat = true;
                pres.AddNewEvent();
            }

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                List<FencingEvent> events = Load(uow, tid).Events;
                Assert.Equal(2, events.Count);

                FencingEvent ind = events.Single(e => e is IndividualEvent);
                Assert.Equal(new object[] { Weapon.Epee, GenderMix.Womens, "JR", UsfaEventLevel.DivisionII, WheelchairCategory.B },
                             new object[] { ind.Weapon, ind.GenderMix, ind.AgeLimit.Abbreviation, ind.RatingLevel, ind.Wheelchair });
                Assert.Equal(new DateTime(2025, 4, 5, 8, 30, 0), ind.DateAndTime);
                Assert.Equal(TimeSpan.FromMinutes(45), ind.RegDuration);
                Assert.Equal(35.5f, ind.EntryFee);
                Assert.Equal(3, ind.QualRuleID);
                Assert.Equal(SeedStrategyType.Rating, ind.SeedStrategy.SeedStratType);
                Assert.Equal("Div II Junior Wheelchair Cat. B Women's Epee", EventNameBuilder.Build(ind));
                Assert.Equal(2, EventTemplates.GetEventTemplate(ind.FormatID).ApplyToEvent(ind, false).Count());

                FencingEvent team = events.Single(e => e is TeamEvent);
                Assert.Equal(TeamType.Relay, team.TeamType);
                Assert.True(team.AutoFormat);
                Assert.Equal(0, team.QualRuleID);
                Assert.Equal(SeedStrategyType.Team, team.SeedStrategy.SeedStratType);
                Assert.Equal("Team Men's Saber", EventNameBuilder.Build(team));
                // Edit Event Name: the name typed stands for the built one.
                TestEnv.OnUiThread(() =>
                {
                    using (EventNameForm form = new EventNameForm(team))
                    {
                        form.Show();
                        form.Controls.Find("txtName", true)[0].Text = "Club Night";
                        ((Button)form.Controls.Find("butOk", true)[0]).PerformClick();
                    }
                });
                Assert.Equal("Club Night", EventNameBuilder.Build(team));
                Assert.IsType<ElimRoundFormat>(EventTemplates.GetEventTemplate(team.FormatID).ApplyToEvent(team, false).Single());

                foreach (FencingEvent ev in events)
                {
                    Assert.IsType<RegRound>(ev.Rounds.Single());
                    Assert.Equal(0, ev.Rounds[0].RoundNum);
                    Assert.False(ev.IsStarted);
                }
            }
        }

        /// <summary>
        /// Plays the wizard's pages: each answers as its page does on Next, Back or Cancel.
        /// </summary>
        private class ScriptedWizard : ISeedingWizardView
        {
            public SeedingWizardPresenter Pres;
            public readonly List<SeedingWizardState> Shown = new List<SeedingWizardState>();
            public readonly Queue<Func<SeedingWizardData, WizardAction>> Pages = new Queue<Func<SeedingWizardData, WizardAction>>();

            public WizardAction ShowWizardPage(SeedingWizardState curState, bool bAllowBack)
            {
                Shown.Add(curState);
                return Pages.Dequeue()(Pres.Data);
            }

            public PointList EditNewPointList()
            {
                return new PointList { Name = "State Ranking", Abbreviation = "SR1" };
            }
        }

        [Fact]
        public void NewEventFeeIsReadInTheFormatItIsShownIn()
        {
            // An English UI with German regional settings: the fee shows as "0,00 €", and "12,50 €" typed there is kept.
            long tid = NewTournament("USFA");
            TestEnv.OnUiThread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                using (NewEventForm form = new NewEventForm(tid))
                {
                    form.Show();
                    TabControl tabs = (TabControl)form.Controls.Find("tabControl", true)[0];
                    tabs.SelectedTab = tabs.TabPages["tabPageTimeFee"];
                    form.Controls.Find("txtEventFee", true)[0].Text = "12,50 €";
                    ((Button)form.Controls.Find("butOk", true)[0]).PerformClick();
                }
            });
            using (IUnitOfWork uow = UnitOfWork.Create())
                Assert.Equal(12.5f, Load(uow, tid).Events.Single().EntryFee);
        }

        [Fact]
        public void SeedingWizardResultIsKeptOnTheEvent()
        {
            long tid = NewTournament("USFA");
            using (NewEventPresenter pres = new NewEventPresenter(tid))
            {
                ScriptedWizard view = new ScriptedWizard();
                view.Pres = new SeedingWizardPresenter(view, pres.UnitOfWork, pres.Tournament, false);
                PointList list = null;
                view.Pages.Enqueue(d => { d.CustomSeeding = true; return WizardAction.Continue; });
                view.Pages.Enqueue(d => { d.UseRank = d.UseRating = true; return WizardAction.Continue; });
                view.Pages.Enqueue(d => { WizardNavigation.RequestBack(); return WizardAction.Continue; });
                view.Pages.Enqueue(d => { d.UseRank = d.UseRating = true; return WizardAction.Continue; });
                view.Pages.Enqueue(d =>
                {
                    list = view.Pres.OnNewPointList();
                    d.PrimaryPoints = list;
                    d.RatingFirst = true;
                    d.NumToProtect = 8;
                    return WizardAction.Continue;
                });
                view.Pages.Enqueue(d => WizardAction.Continue);

                pres.EventParams.SeedStrategy = view.Pres.RunWizard();
                Assert.Equal("SelectType CustomRule PointsAndProtect CustomRule PointsAndProtect Summary", string.Join(" ", view.Shown));
                Assert.Same(list, pres.Tournament.GetPointList("SR1"));
                pres.AddNewEvent();
            }

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                SeedStrategy s = Load(uow, tid).Events.Single().SeedStrategy;
                Assert.Equal(SeedStrategyType.PointListWithinRating, s.SeedStratType);
                Assert.Equal("State Ranking", s.PrimaryPointList.Name);
                Assert.Null(s.SecondaryPointList);
                Assert.Equal(8, s.NumToProtect);
            }
        }

        [Fact]
        public void EventNotesAreSaved()
        {
            long tid = NewTournament("NJSIAA");
            using (NewEventPresenter pres = new NewEventPresenter(tid))
                pres.AddNewEvent();

            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                FencingEvent ev = Load(uow, tid).Events.Single();
                TestEnv.OnUiThread(() =>
                {
                    using (EventNotesForm form = new EventNotesForm(ev))
                    {
                        form.Shown += (s, e) =>
                        {
                            form.Controls.OfType<TextBox>().Single().Text = "  Strip 4 is short a reel.  ";
                            form.Controls.OfType<Button>().Single(b => b.DialogResult != DialogResult.Cancel).PerformClick();
                        };
                        Assert.Equal(DialogResult.OK, form.ShowDialog());
                    }
                });
                uow.Save();
            }

            using (IUnitOfWork uow = UnitOfWork.Create())
                Assert.Equal("Strip 4 is short a reel.", Load(uow, tid).Events.Single().Notes);
        }

        [Theory]
        [InlineData("USFA", "SR", UsfaEventLevel.DivisionI, EventType.Individual, TeamType.None, GenderMix.Mens, Weapon.Foil, "Div I Men's Foil")]
        [InlineData("NJSIAA", "SR", null, EventType.Individual, TeamType.None, GenderMix.Womens, Weapon.Epee, "Senior Women's Epee")]
        [InlineData("USFA", "Y14", UsfaEventLevel.NoDivisions, EventType.Team, TeamType.Relay, GenderMix.Mixed, Weapon.Saber, "Y14 Team Mixed Saber")]
        [InlineData("USFA", null, UsfaEventLevel.EAndUnder, EventType.Individual, TeamType.None, GenderMix.Womens, Weapon.Saber, "E & Under Women's Saber")]
        [InlineData("NJSIAA", null, null, EventType.Team, TeamType.Dual, GenderMix.Womens, Weapon.Foil, "Women's Dual Meet")]
        [InlineData("NJSIAA", null, null, EventType.Team, TeamType.CetruloSchoolsChallenge, GenderMix.Mens, Weapon.Saber, "Cetrulo Boys' Saber")]
        [InlineData("NJSIAA", null, null, EventType.Team, TeamType.CetruloSchoolsChallenge, GenderMix.Mixed, Weapon.Foil, "Santelli Girls' Foil")]
        [InlineData("NJSIAA", null, null, EventType.Team, TeamType.ABC, GenderMix.Mens, Weapon.Epee, "Boys' ABC Team Epee")]
        [InlineData("NJSIAA", null, null, EventType.Team, TeamType.ABC, GenderMix.Womens, Weapon.Epee, "Girls' ABC Team Epee")]
        [InlineData("NJSIAA", null, null, EventType.Team, TeamType.ABC, GenderMix.Mixed, Weapon.Foil, "Mixed ABC Team Foil")]
        public void EventNameBuilderBranches(string auth, string age, UsfaEventLevel? level, EventType type, TeamType teamType,
                                             GenderMix gender, Weapon weapon, string expected)
        {
            FencingEvent ev = type == EventType.Team ? (FencingEvent)new TeamEvent { TeamType = teamType } : new IndividualEvent();
            ev.Authority = new Authority { Abbreviation = auth };
            ev.AgeLimit = age == null ? null : new AgeLimit { Abbreviation = age, ShortName = age == "SR" ? "Senior" : age };
            ev.RatingLevel = level;
            ev.GenderMix = gender;
            ev.Weapon = weapon;
            Assert.Equal(expected, EventNameBuilder.Build(ev));
        }

        [Theory]
        [InlineData(WheelchairCategory.Category, "Wheelchair Men's Foil")]
        [InlineData(WheelchairCategory.A, "Wheelchair Cat. A Men's Foil")]
        [InlineData(WheelchairCategory.C, "Wheelchair Cat. C Men's Foil")]
        public void EventNameDropsSeniorForWheelchair(WheelchairCategory cat, string expected)
        {
            FencingEvent ev = new IndividualEvent { Authority = new Authority { Abbreviation = "USFA" }, GenderMix = GenderMix.Mens, Wheelchair = cat };
            ev.AgeLimit = new AgeLimit { Abbreviation = "SR", ShortName = "Senior" };
            Assert.Equal(expected, EventNameBuilder.Build(ev));
        }

        [Theory]
        [InlineData("USFA", SeedStrategyType.Rating, 0, "Seed by rating and year")]
        [InlineData("CFF", SeedStrategyType.Rating, 0, "Seed by rating")]
        [InlineData("USFA", SeedStrategyType.PointList, 0, "Seed by National Points rank")]
        [InlineData("USFA", SeedStrategyType.PointListRating, 0, "Seed by National Points rank, then by rating and year")]
        [InlineData("USFA", SeedStrategyType.PointListWithinRating, SeedStrategy.kProtectAll, "Seed by rating and year, then by National Points rank within each rating (all ratings protected)")]
        [InlineData("USFA", SeedStrategyType.PointListWithinRating, 4, "Seed by rating and year, then by National Points rank within each rating (top 4 protected)")]
        [InlineData("USFA", SeedStrategyType.PointListWithinRating, 0, "Seed by rating and year, then by National Points rank within each rating")]
        [InlineData("USFA", SeedStrategyType.TwoPointLists, 0, "Seed by National Points rank, then by Regional Points rank")]
        [InlineData("USFA", SeedStrategyType.TwoPointListsRating, 0, "Seed by National Points rank, then by Regional Points rank, then by rating and year")]
        [InlineData("USFA", SeedStrategyType.Team, 0, "Seed by team points")]
        [InlineData("USFA", SeedStrategyType.TeamUSFAFormula, 0, "Seed by the USFA team formula using National Points")]
        [InlineData("USFA", SeedStrategyType.TeamRank, 0, "Seed by team rank")]
        [InlineData("USFA", SeedStrategyType.CompetitorResultsFromEvent, 0, "Seed by the results of Y14 Women's Foil")]
        [InlineData("USFA", SeedStrategyType.ManualTeamPoints, 0, "")]
        public void SeedStrategyDescriptionForEachKind(string authAbbr, SeedStrategyType type, int protect, string expected)
        {
            Tournament t = new Tournament { Authority = new Authority { Abbreviation = authAbbr } };
            t.AddPointList(new PointList { Name = "National Points", Abbreviation = "NAT" });
            t.AddPointList(new PointList { Name = "Regional Points", Abbreviation = "REG" });
            FencingEvent from = new IndividualEvent { Authority = t.Authority, GenderMix = GenderMix.Womens };
            from.AgeLimit = new AgeLimit { Abbreviation = "Y14", ShortName = "Y14" };
            SeedingRule rule = new SeedingRule { StrategyType = type, AuthListAbbr1 = "NAT", AuthListAbbr2 = "REG", NumProt = protect, SeedFromEvent = from };

            Assert.Equal(expected, SeedStrategyDescription.Build(t, rule));
            Assert.Equal(expected, SeedStrategyDescription.Build(SeedStrategy.FromRule(t, rule), t.Authority));
        }

        public static IEnumerable<object[]> Formats()
        {
            yield return new object[] { new PoolRoundFormat { MaxPoolSize = 7, PercentToPromote = 80, NumByes = 4 }, 31,
                                        new[] { "Top 4 byes", "4 pools", "3 pools of 7 and 1 pool of 6", "22 promoted (80% of 27, rounded)" } };
            yield return new object[] { new PoolRoundFormat { MaxPoolSize = 6, NumToPromote = 8 }, 12,
                                        new[] { "2 pools", "2 pools of 6", "8 promoted (66% of 12)" } };
            yield return new object[] { new PoolRoundFormat { MaxPoolSize = 7, PercentToPromote = 100 }, 5,
                                        new[] { "1 pool", "1 pool of 5", "All promoted" } };
            yield return new object[] { new ElimRoundFormat { DETo = 1, FenceOff = true }, 16,
                                        new[] { "Complete DE table of 16 fenced to the finals with a fence-off for third" } };
            yield return new object[] { new ElimRoundFormat { DETo = 8, NumByes = 2 }, 20,
                                        new[] { "Top 2 byes", "Incomplete DE table of 32 fenced until 8 remain" } };
            yield return new object[] { new RepRoundFormat { RepSize = 16 }, 30, new[] { "Repechage (16)" } };
            yield return new object[] { new APFRoundFormat { APFSize = 8, NumByes = 1 }, 8, new[] { "Top 1 byes", "All places fenced (8)" } };
        }

        [Theory]
        [MemberData(nameof(Formats))]
        public void RoundFormatDescriptionForEachKind(RoundFormat template, int numFencers, string[] expected)
        {
            int numOut;
            Assert.Equal(expected, RoundFormatDescription.Get(template.Apply(1, numFencers, out numOut)).ToArray());
        }

        public static IEnumerable<object[]> Rounds()
        {
            yield return new object[] { new RegRound(), "Summary" };
            yield return new object[] { new PoolRound(), "Round 1: Pools" };
            yield return new object[] { new EliminationRound { ElimType = EliminationType.DE }, "Round 1: Direct Elimination" };
            yield return new object[] { new EliminationRound { ElimType = EliminationType.REP32 }, "Round 1: Repechage 32" };
            yield return new object[] { new EliminationRound { ElimType = EliminationType.APF }, "Round 1: All Places Fenced" };
            yield return new object[] { new ResultsRound(), "Final Results" };
            yield return new object[] { new DualMeetRound(), "Matches" };
        }

        [Theory]
        [MemberData(nameof(Rounds))]
        public void RoundNameBuilderForEachKind(Round round, string expected)
        {
            round.RoundNum = 1;
            Assert.Equal(expected, RoundNameBuilder.Build(round));
        }
    }
}
