/*
 * Tests tournaments on a local SQLite database: listing, hiding and deleting; finding preference
 * defaults again; resetting to the shipped data; tournament files; the autosave after a round; the
 * error codes of a conflicting save and a lost file; and the default file name. Each test starts
 * on a new database from TestEnv.NewDatabase or NewTournament. Describe flattens a tournament into
 * strings, so a file round trip is checked by comparing two lists. The run test builds its events
 * with helpers of DualMeetTests, EventRunTests and EliminationTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Db;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using Xunit;

namespace ValneTix.Tests
{
    public class TournamentTests
    {
        /// <summary>
        /// A main window presenter on a new database, with one stored tournament open.
        /// </summary>
        private static MainWindowPresenter NewTournament(string name)
        {
            // The new database becomes current, so presenters made next use it.
            TestEnv.NewDatabase();
            // The tournament takes this authority; test 478 checks it.
            UIPreferences.DefaultAuthAbbr = "NJSIAA";
            MainWindowPresenter pres = new MainWindowPresenter(null);
            Tournament t = pres.CreateTournament();
            t.Name = name;
            t.Location = "Newark";
            // The start date becomes the date part of the default file name checked in test 646.
            t.StartDate = new DateTime(2026, 3, 7);
            t.EndDate = new DateTime(2026, 3, 8);
            t.RegFee = 15m;
            pres.AddTournament(t);
            return pres;
        }

        [Fact]
        public void TournamentIsListedHiddenShownAndDeleted()
        {
            MainWindowPresenter main = NewTournament("Spring Open");
            long id = main.Tournament.ID;

            using (TournamentDatabasePresenter pres = new TournamentDatabasePresenter(null))
            {
                // false leaves hidden tournaments out; true takes them in.
                Tournament listed = pres.GetTournaments(false).Single();
                Assert.Equal("Spring Open", listed.Name);
                Assert.Equal("NJSIAA", listed.Authority.Abbreviation);
                Assert.Equal(15m, listed.RegFee);

                pres.SetHidden(listed, true);
                Assert.Empty(pres.GetTournaments(false));
                Assert.Single(pres.GetTournaments(true));
                pres.SetHidden(listed, false);
                Assert.Single(pres.GetTournaments(false));

                pres.DeleteTournament(listed);
            }
            // A fresh presenter reads the database again; even with hidden ones included, nothing
            // is left.
            using (TournamentDatabasePresenter pres = new TournamentDatabasePresenter(null))
                Assert.Empty(pres.GetTournaments(true));

            main.CloseTournament();
            // Closing leaves the presenter with no tournament.
            Assert.Null(main.Tournament);
        }

        [Fact]
        public void PreferencesDefaultsAreFoundAgain()
        {
            TestEnv.NewDatabase();
            using (EditPrefsPresenter pres = new EditPrefsPresenter("USFA", "USA", "", 0))
            {
                Assert.Equal("USFA", pres.DefaultAuth.Abbreviation);
                Assert.Equal("USA", pres.DefaultCountry.Abbreviation);
                Division div = pres.GetDivisionList(pres.DefaultAuth).First();
                // The division key joins the authority and division abbreviations with "|", for
                // example "USFA|" followed by the division's abbreviation; passing it back finds
                // the same division.
                string divAbbr = div.Authority.Abbreviation + "|" + div.Abbreviation;
                using (EditPrefsPresenter again = new EditPrefsPresenter("USFA", "USA", divAbbr, 0))
                    Assert.Equal(div.ID, again.DefaultDivision.ID);
            }
        }

        [Fact]
        public void ResetLeavesOnlyTheShippedData()
        {
            MainWindowPresenter main = NewTournament("Reset Me");
            // The shipped authorities are counted before reset, so the reset must keep all of
            // them.
            int authorities = IoC.Resolve<IAuthorityRepository>().GetAll(main.UnitOfWork).Count;
            main.UnitOfWork.Add(new Person { FirstName = "Ann", LastName = "Lee" });
            // A person outside any tournament, which the reset must also remove.
            main.UnitOfWork.Save();
            main.CloseTournament();

            main.ResetDatabase();

            // true takes hidden tournaments in, so none is left of any kind.
            Assert.Empty(IoC.Resolve<ITournamentRepository>().GetAll(main.UnitOfWork, true));
            Assert.Empty(IoC.Resolve<IPersonRepository>().GetAll(main.UnitOfWork));
            Assert.Equal(authorities, IoC.Resolve<IAuthorityRepository>().GetAll(main.UnitOfWork).Count);
            // Shipped countries remain after the reset.
            Assert.NotNull(IoC.Resolve<ICountryRepository>().GetByAbbr(main.UnitOfWork, "USA"));
        }

        [Fact]
        public void TournamentFileHoldsChangesMadeByOtherForms()
        {
            MainWindowPresenter main = NewTournament("Relay Cup");
            IndividualEvent ev = new IndividualEvent { Authority = main.Tournament.Authority, DateAndTime = main.Tournament.StartDate };
            main.Tournament.Events.Add(ev);
            ev.AddCompetitor(new Individual { Fencer = new Person { FirstName = "Ann", LastName = "Lee" } });
            main.SaveTournament();

            // The competitor list renames the fencer on its own unit of work.
            using (IUnitOfWork other = UnitOfWork.Create())
            {
                // Single works because the database holds only Ann.
                IoC.Resolve<IPersonRepository>().GetAll(other).Single().FirstName = "Anna";
                other.Save();
            }
            // Without this reload, main's copy would still say Ann, and so would the file written
            // next.
            main.RefreshTournament();
            string file = Path.Combine(Path.GetDirectoryName(Database.Current.FileName), "relay.vtx");
            main.SaveTournamentFile(file);

            // A new empty database, so the loaded tournament can only come from the file.
            TestEnv.NewDatabase();
            MainWindowPresenter loaded = new MainWindowPresenter(null);
            loaded.LoadTournamentFile(file);
            Assert.Equal("Anna", ((Individual)loaded.Tournament.Events.Single().CompetitorList.Single()).Fencer.FirstName);
        }

        /// <summary>
        /// What a tournament file must give back of a tournament: its name, authority, notes and
        /// staff, rounds, pool scores, DE winners, final places and ratings, referees of rounds,
        /// pools and bouts, the dual meet.
        /// </summary>
        private static List<string> Describe(Tournament t)
        {
            // Individuals are named by last name, teams by team name.
            Func<Competitor, string> name = c => c is Individual ? ((Individual)c).Fencer.LastName : ((Team)c).Name;
            // A missing referee shows as "-".
            Func<Referee, string> refName = r => r == null ? "-" : r.Person.LastName;
            // The first string holds name, authority abbreviation, notes, chair and staff, joined
            // with "|". Each referee's last name follows.
            List<string> d = new List<string> { string.Join("|", t.Name, t.Authority.Abbreviation, t.Notes, t.BoutCommitteeChair, t.BoutCommitteeStaff) };
            d.AddRange(t.Referees.Select(refName));
            foreach (FencingEvent ev in t.Events)
            {
                // One line per event: the round count, each round's type with its round referees,
                // then the competitors.
                d.Add(ev.Rounds.Count + " rounds " + string.Join(",", ev.Rounds.Select(r => r.RoundType + ":" + string.Join("/", r.RoundRefs.Select(refName))))
                      + " " + string.Join(",", ev.CompetitorList.Select(name)));
                foreach (PoolData pd in ev.Rounds.OfType<PoolRound>().SelectMany(r => r.Pools))
                    d.Add(refName(pd.Referee1) + string.Concat(pd.Bouts.Select(b => " " + name(b.Competitor1) + b.Score1 + "-" + b.Score2 + name(b.Competitor2))));
                bool bye;
                foreach (EliminationBout b in ev.Rounds.OfType<EliminationRound>().SelectMany(r => r.AllBouts))
                    d.Add(refName(b.Referee1) + " " + (b.GetWinner(out bye) == null ? "" : name(b.GetWinner(out bye))));
                foreach (FinalResult r in ev.Rounds.OfType<ResultsRound>().SelectMany(r => r.Results))
                    d.Add(r.FinalPlace + name(r.Competitor) + (r is IndividualResult && ((IndividualResult)r).NewRating != null ? ((IndividualResult)r).NewRating.Letter : ""));
                foreach (DualMeetRound dmr in ev.Rounds.OfType<DualMeetRound>())
                    d.Add(dmr.HomeTeam.Name + refName(dmr.FoilMatch.Referee) + string.Concat(dmr.FoilMatch.Encounters.Select(e => e.HomeFencer.Fencer.FirstName + e.AwayFencer.Fencer.FirstName)));
            }
            return d;
        }

        [Fact]
        public void TournamentFileKeepsEventsRunThroughPoolsDEAndADualMeetWithTheirReferees()
        {
            long roundID;
            // Builds a dual meet event; its tournament is reused, so both events are in one
            // tournament.
            long dualID = DualMeetTests.NewDualMeet(out roundID);
            long tid = new Repository<FencingEvent>().GetByID(UnitOfWork.Create(), dualID).ParentTournament.ID;
            EventRunTests.View view = new EventRunTests.View();
            // An event of 8 competitors in the same tournament.
            EventPresenter pres = EventRunTests.NewPresenter(EventRunTests.NewEvent(8, false, tid), view);
            // Answers queued for the round-type questions: pools first, then DE.
            view.Resp.Next.Enqueue(NewRoundType.Pools);
            view.Resp.Next.Enqueue(NewRoundType.DE);
            pres.StartEventCommand();
            Tournament t = pres.Event.ParentTournament;
            t.Notes = "Strip 4 is short.";
            t.BoutCommitteeChair = "Pat Chair";
            t.BoutCommitteeStaff = "Lee One\r\nKim Two";
            Referee ames = t.AddReferee(new Person { FirstName = "Lee", LastName = "Ames" }), cole = t.AddReferee(new Person { FirstName = "Jo", LastName = "Cole" });
            PoolRound pr = (PoolRound)pres.Event.CurrentRound;
            EventRunTests.FencePools(pr);
            pr.Pools.First().Referee1 = ames;
            pr.RoundRefs.Add(ames);
            // Saved before StartRoundCommand, so the pool referees are stored before the next
            // round begins.
            pres.UnitOfWork.Save();
            pres.StartRoundCommand();
            EliminationRound er = (EliminationRound)pres.Event.CurrentRound;
            er.RoundRefs.Add(cole);
            EliminationTests.FenceAll(er);
            er.AllBouts.Last().Referee1 = cole;
            pres.FinishEventCommand();
            ((DualMeetRound)new Repository<FencingEvent>().GetByID(pres.UnitOfWork, dualID).Rounds.Last()).FoilMatch.Referee = cole;
            pres.UnitOfWork.Save();

            MainWindowPresenter main = new MainWindowPresenter(null);
            main.OpenTournament(tid);
            List<string> before = Describe(main.Tournament);
            string file = Path.Combine(TestEnv.NewFolder(), "run.vtx");
            main.SaveTournamentFile(file);
            TestEnv.NewDatabase();
            main = new MainWindowPresenter(null);
            main.LoadTournamentFile(file);
            main = new MainWindowPresenter(null);
            // A fresh presenter reads the one stored tournament, so the comparison checks what the
            // load wrote to the database rather than objects kept in memory.
            main.OpenTournament(IoC.Resolve<ITournamentRepository>().GetAll(main.UnitOfWork, true).Single().ID);
            Assert.Equal(before, Describe(main.Tournament));
            // Tournament line, the two referees, then the dual meet event: a Regular and a
            // DualMeet round with no round referees, and teams Ardmore and Bexley.
            Assert.Equal(new[] { "League Night|USFA|Strip 4 is short.|Pat Chair|Lee One\r\nKim Two", "Ames", "Cole", "2 rounds Regular:,DualMeet: Ardmore,Bexley" }, before.Take(4));
            // The 8-fencer event: Regular, Pool refereed by Ames, Elimination by Cole, Results;
            // competitors L0 to L7.
            Assert.Contains("4 rounds Regular:,Pool:Ames,Elimination:Cole,Results: L0,L1,L2,L3,L4,L5,L6,L7", before);
            // The last DE bout, refereed by Cole, won by L0.
            Assert.Contains("Cole L0", before);
            // First place L0 with new rating E.
            Assert.Contains("1L0E", before);
        }

        [Fact]
        public void FinishedRoundSavesTheTournamentFile()
        {
            MainWindowPresenter main = NewTournament("Autosave Games");
            // The database folder becomes the default folder, so the autosave writes next to it;
            // it is cleared at 644 so later tests do not inherit it.
            UIPreferences.DefaultTournPath = Path.GetDirectoryName(Database.Current.FileName);
            UIPreferences.SaveAfterRound = true;
            string file = null;
            TestEnv.OnUiThread(() =>
            {
                using (ValneTix.UI.Forms.MainWindow window = new ValneTix.UI.Forms.MainWindow("", false))
                {
                    window.Presenter.OpenTournament(main.Tournament.ID);
                    // What the window does after a round ends with SaveAfterRound on: the
                    // tournament file is written.
                    window.SaveAfterRoundFinished();
                    file = window.Presenter.GetTournamentFileName();
                }
            });
            UIPreferences.DefaultTournPath = "";

            // The default name: start date, "_", then the name without spaces: "Autosave Games"
            // gives "AutosaveGames".
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Database.Current.FileName), "2026March07_AutosaveGames.vtx"), file);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void ConflictingAndLostConnectionsGiveTheirErrorCodes()
        {
            MainWindowPresenter first = NewTournament("Conflict");
            MainWindowPresenter second = new MainWindowPresenter(null);
            // A second presenter holds its own copy of the same tournament.
            second.OpenTournament(first.Tournament.ID);

            first.Tournament.Notes = "one";
            first.SaveTournament();
            second.Tournament.Notes = "two";
            // second's copy predates first's save, so its save is refused.
            FTDatabaseException ex = Assert.Throws<FTDatabaseException>(() => second.SaveTournament());
            Assert.Equal(FTErrorCode.DbOptimisticConcurrency, ex.ErrorCode);

            // The open database's file is removed from under both presenters; the next save
            // reports a lost connection.
            File.Delete(Database.Current.FileName);
            first.Tournament.Notes = "three";
            ex = Assert.Throws<FTDatabaseException>(() => first.SaveTournament());
            Assert.Equal(FTErrorCode.DbConnectionLost, ex.ErrorCode);
        }

        [Fact]
        public void DefaultTournamentFileNameDropsSpacesAndPunctuation()
        {
            // Dots, dashes and extra spaces are dropped and each word starts with a capital: "N.J.
            // state -- finals 2 " gives "NJStateFinals2" after the date part.
            Tournament t = new Tournament { Name = "N.J.  state -- finals 2 ", StartDate = new DateTime(2026, 3, 7) };
            Assert.Equal("2026March07_NJStateFinals2", SaveUtil.GetDefaultTournamentFilename(t));
        }
    }
}
