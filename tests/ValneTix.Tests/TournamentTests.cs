using System;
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
            TestEnv.NewDatabase();
            UIPreferences.DefaultAuthAbbr = "NJSIAA";
            MainWindowPresenter pres = new MainWindowPresenter(null);
            Tournament t = pres.CreateTournament();
            t.Name = name;
            t.Location = "Newark";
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
            using (TournamentDatabasePresenter pres = new TournamentDatabasePresenter(null))
                Assert.Empty(pres.GetTournaments(true));

            main.CloseTournament();
            Assert.Null(main.Tournament);
        }

        [Fact]
        public void NotesAndStaffAreKept()
        {
            MainWindowPresenter main = NewTournament("Notes Cup");
            main.Tournament.Notes = "Strip 4 is short.";
            main.Tournament.BoutCommitteeChair = "Pat Chair";
            main.Tournament.BoutCommitteeStaff = "Lee One\r\nKim Two";
            main.SaveTournament();

            MainWindowPresenter reopened = new MainWindowPresenter(null);
            reopened.OpenTournament(main.Tournament.ID);
            Assert.Equal("Strip 4 is short.", reopened.Tournament.Notes);
            Assert.Equal("Pat Chair", reopened.Tournament.BoutCommitteeChair);
            Assert.Equal("Lee One\r\nKim Two", reopened.Tournament.BoutCommitteeStaff);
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
                string divAbbr = div.Authority.Abbreviation + "|" + div.Abbreviation;
                using (EditPrefsPresenter again = new EditPrefsPresenter("USFA", "USA", divAbbr, 0))
                    Assert.Equal(div.ID, again.DefaultDivision.ID);
            }
        }

        [Fact]
        public void ResetLeavesOnlyTheShippedData()
        {
            MainWindowPresenter main = NewTournament("Reset Me");
            int authorities = IoC.Resolve<IAuthorityRepository>().GetAll(main.UnitOfWork).Count;
            main.UnitOfWork.Add(new Person { FirstName = "Ann", LastName = "Lee" });
            main.UnitOfWork.Save();
            main.CloseTournament();

            main.ResetDatabase();

            Assert.Empty(IoC.Resolve<ITournamentRepository>().GetAll(main.UnitOfWork, true));
            Assert.Empty(IoC.Resolve<IPersonRepository>().GetAll(main.UnitOfWork));
            Assert.Equal(authorities, IoC.Resolve<IAuthorityRepository>().GetAll(main.UnitOfWork).Count);
            Assert.NotNull(IoC.Resolve<ICountryRepository>().GetByAbbr(main.UnitOfWork, "USA"));
        }

        [Fact]
        public void TournamentFileLoadsIntoAFreshDatabase()
        {
            MainWindowPresenter main = NewTournament("File Classic");
            main.Tournament.Notes = "Bring extension cords.";
            main.SaveTournament();
            string file = Path.Combine(Path.GetTempPath(), "vtx-" + Guid.NewGuid().ToString("N") + ".vtx");
            main.SaveTournamentFile(file);

            TestEnv.NewDatabase();
            MainWindowPresenter other = new MainWindowPresenter(null);
            other.LoadTournamentFile(file);

            Tournament t = other.Tournament;
            Assert.Equal("File Classic", t.Name);
            Assert.Equal("Newark", t.Location);
            Assert.Equal(new DateTime(2026, 3, 7), t.StartDate);
            Assert.Equal("NJSIAA", t.Authority.Abbreviation);
            Assert.Equal("Bring extension cords.", t.Notes);
            Assert.Single(IoC.Resolve<ITournamentRepository>().GetAll(other.UnitOfWork, true));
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
                IoC.Resolve<IPersonRepository>().GetAll(other).Single().FirstName = "Anna";
                other.Save();
            }
            main.RefreshTournament();
            string file = Path.Combine(Path.GetDirectoryName(Database.Current.FileName), "relay.vtx");
            main.SaveTournamentFile(file);

            TestEnv.NewDatabase();
            MainWindowPresenter loaded = new MainWindowPresenter(null);
            loaded.LoadTournamentFile(file);
            Assert.Equal("Anna", ((Individual)loaded.Tournament.Events.Single().CompetitorList.Single()).Fencer.FirstName);
        }

        [Fact]
        public void FinishedRoundSavesTheTournamentFile()
        {
            MainWindowPresenter main = NewTournament("Autosave Games");
            UIPreferences.DefaultTournPath = Path.GetDirectoryName(Database.Current.FileName);
            UIPreferences.SaveAfterRound = true;
            string file = null;
            TestEnv.OnUiThread(() =>
            {
                using (ValneTix.UI.Forms.MainWindow window = new ValneTix.UI.Forms.MainWindow("", false))
                {
                    window.Presenter.OpenTournament(main.Tournament.ID);
                    window.SaveAfterRoundFinished();
                    file = window.Presenter.GetTournamentFileName();
                }
            });
            UIPreferences.DefaultTournPath = "";

            Assert.Equal(Path.Combine(Path.GetDirectoryName(Database.Current.FileName), "2026March07_AutosaveGames.vtx"), file);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void ConflictingAndLostConnectionsGiveTheirErrorCodes()
        {
            MainWindowPresenter first = NewTournament("Conflict");
            MainWindowPresenter second = new MainWindowPresenter(null);
            second.OpenTournament(first.Tournament.ID);

            first.Tournament.Notes = "one";
            first.SaveTournament();
            second.Tournament.Notes = "two";
            FTDatabaseException ex = Assert.Throws<FTDatabaseException>(() => second.SaveTournament());
            Assert.Equal(FTErrorCode.DbOptimisticConcurrency, ex.ErrorCode);

            File.Delete(Database.Current.FileName);
            first.Tournament.Notes = "three";
            ex = Assert.Throws<FTDatabaseException>(() => first.SaveTournament());
            Assert.Equal(FTErrorCode.DbConnectionLost, ex.ErrorCode);
        }

        [Theory]
        [InlineData("Spring   Open", "2026March07_SpringOpen")]
        [InlineData("N.J. State -- Finals!", "2026March07_NJStateFinals")]
        [InlineData("  county  cup 2 ", "2026March07_CountyCup2")]
        public void DefaultTournamentFileNameDropsSpacesAndPunctuation(string name, string expected)
        {
            Tournament t = new Tournament { Name = name, StartDate = new DateTime(2026, 3, 7) };
            Assert.Equal(expected, SaveUtil.GetDefaultTournamentFilename(t));
        }
    }
}
