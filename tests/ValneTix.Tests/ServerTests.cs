/*
 * Tests server mode and the check-in station against a live PostgreSQL database. SetMode writes
 * AppInitializer's private static switches by reflection. Each test sets them first and puts back
 * local mode in its finally block, so a failing test does not leave later tests in server mode.
 * EmptyDatabase wipes the public schema so that NewTournament's OpenServerDatabase builds the
 * database anew. Station wraps a competitor-list presenter around a fake view that records what it
 * would show in a list the test then compares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Db;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Server mode and the check-in station, on the PostgreSQL server that .ci/run starts
    /// (VALNETIX_PG_SERVER, role and password valnetix, database valnetix_test): two stations'
    /// competitor lists on one database, the login's error codes, a lost server, the station's
    /// gates.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// Must be host:port, since ConnStr splits it at the colon; "db:6543" gives Host=db and
        /// Port=6543.
        /// </summary>
        private static readonly string s_server = Environment.GetEnvironmentVariable("VALNETIX_PG_SERVER") ?? "127.0.0.1:5432";

        /// <summary>
        /// Fields are found by name, so a renamed field makes GetField return null and the call
        /// throws. The database name is forced to valnetix_test even when resetting.
        /// </summary>
        private static void SetMode(bool useServer, bool checkIn)
        {
            foreach (var kv in new Dictionary<string, object> { { "s_useServer", useServer }, { "s_checkInMode", checkIn }, { "s_serverDatabase", "valnetix_test" } })
                typeof(AppInitializer).GetField(kv.Key, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, kv.Value);
        }

        /// <summary>
        /// Rebuilt on each use from s_server; the role, password and database are fixed.
        /// </summary>
        private static string ConnStr => $"Host={s_server.Split(':')[0]};Port={s_server.Split(':')[1]};Username=valnetix;Password=valnetix;Database=valnetix_test";

        private static void EmptyDatabase()
        {
            // A new scratch folder first, so preferences written during the test land there.
            TestEnv.NewFolder();
            // Idle pooled connections of an earlier test are let go before the schema they used is
            // dropped.
            NpgsqlConnection.ClearAllPools();
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnStr))
            {
                conn.Open();
                // CASCADE drops every table and object in public; the empty schema left behind
                // makes the next open count as a creation.
                new NpgsqlCommand("DROP SCHEMA public CASCADE; CREATE SCHEMA public", conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The test database emptied and opened as a server's; a tournament with one event whose
        /// check-in is open and four fencers entered.
        /// </summary>
        private static long NewTournament()
        {
            EmptyDatabase();
            bool created;
            AppInitializer.OpenServerDatabase(s_server, "valnetix", "valnetix", out created);
            // created is true only because EmptyDatabase left no tables.
            Assert.True(created && Database.Current.IsServer);
            StringRepository.SetProvider(new ModelStrings());
            // The new tournament takes this authority; TournamentTests checks the same for the
            // local database.
            UIPreferences.DefaultAuthAbbr = "NJSIAA";
            MainWindowPresenter main = new MainWindowPresenter(null);
            Tournament t = main.CreateTournament();
            t.Name = "County Championships";
            main.AddTournament(t);
            using (NewEventPresenter pres = new NewEventPresenter(t.ID))
            {
                pres.EventParams.GenderMix = GenderMix.Mixed;
                pres.EventParams.DateAndTime = DateTime.Now.AddMinutes(30);
                pres.EventParams.RegDuration = TimeSpan.FromHours(1);
                pres.AddNewEvent();
            }
            using (CompetitorListPresenter pres = new CompetitorListPresenter(null, new Fake<ICompetitorListView>().View, t.ID))
            {
                pres.OnSelectEvent(0);
                // Four people with distinct last names, all with the first name Al.
                pres.OnAddFencers(new[] { "Ames", "Brody", "Chen", "Diaz" }.Select(n => new Person { LastName = n, FirstName = "Al" }));
                // Saved, so presenters opened later, as stations, load them from the server.
                pres.OnSaveChanges();
            }
            return t.ID;
        }

        /// <summary>
        /// The list goes out through said but is captured through the local s, since a lambda
        /// cannot capture an out parameter. ShowError records its first argument, which test 117
        /// shows is the error code. AnnounceLostConnection records the string "lost".
        /// </summary>
        private static CompetitorListPresenter Station(long tid, out List<object> said)
        {
            Fake<ICompetitorListView> view = new Fake<ICompetitorListView>();
            List<object> s = said = new List<object>();
            view.Answers["ShowError"] = a => { s.Add(a[0]); return null; };
            view.Answers["AnnounceLostConnection"] = a => { s.Add("lost"); return null; };
            CompetitorListPresenter pres = new CompetitorListPresenter(null, view.View, tid);
            pres.OnSelectEvent(0);
            return pres;
        }

        [Fact]
        public void CheckInsOfOneStationShowOnTheOtherAndAConflictingSaveIsRefused()
        {
            SetMode(true, false);
            try
            {
                long tid = NewTournament();
                List<object> saidA, saidB;
                using (CompetitorListPresenter a = Station(tid, out saidA))
                using (CompetitorListPresenter b = Station(tid, out saidB))
                {
                    // Sorting by ID gives B's copies in a fixed order, matched to A's by ID below.
                    List<Competitor> compsB = b.CurEvent.AllCompetitors.OrderBy(c => c.ID).ToList();
                    b.OnChangeCheckInState(compsB[0], CheckInState.CheckedIn);
                    b.OnChangeCheckInState(compsB[1], CheckInState.CheckedIn);
                    b.OnSaveChanges();
                    // A still holds what it loaded before B's save, so it sees no change until it
                    // reloads.
                    Assert.Equal(0, a.NumCheckedIn);
                    a.OnSelectEvent(a.CurEvent.ID); // the list's Refresh button
                    Assert.Equal(2, a.NumCheckedIn);

                    // Both stations change the same fencer: the second save is refused and shows
                    // the first one's change; each station's new fencer gets its own id.
                    a.OnChangeCheckInState(a.CurEvent.AllCompetitors.Single(c => c.ID == compsB[2].ID), CheckInState.CheckedOut);
                    // A saves first and is accepted.
                    a.OnSaveChanges();
                    b.OnChangeCheckInState(compsB[2], CheckInState.CheckedIn);
                    // B's copy is stale, so this save is refused; afterwards B's object holds A's
                    // CheckedOut, so the presenter has reloaded it.
                    b.OnSaveChanges();
                    Assert.Empty(saidA);
                    Assert.Equal(new object[] { FTErrorCode.DbOptimisticConcurrency }, saidB);
                    Assert.Equal(CheckInState.CheckedOut, compsB[2].CheckInState);
                    a.OnAddFencers(new[] { new Person { LastName = "Egan", FirstName = "Kim" } });
                    b.OnAddFencers(new[] { new Person { LastName = "Funk", FirstName = "Lou" } });
                    b.OnSelectEvent(b.CurEvent.ID);
                    // 4 original fencers plus one added on each station give 6 distinct IDs; a
                    // reused ID would give fewer.
                    Assert.Equal(6, b.CurEvent.AllCompetitors.Select(c => c.ID).Distinct().Count());
                    // Both codes map to the same message text.
                    Assert.Equal(ErrorCodeStrings.Get(FTErrorCode.DbOptimisticConcurrency), ErrorCodeStrings.Get(FTErrorCode.ConcurrencyError));

                    // The server's connections are ended: the station tells and ends.
                    using (NpgsqlConnection conn = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(ConnStr) { Pooling = false }.ConnectionString))
                    {
                        conn.Open();
                        new NpgsqlCommand("SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE usename = current_user AND pid <> pg_backend_pid()", conn).ExecuteNonQuery();
                    }
                    a.OnSelectEvent(a.CurEvent.ID);
                    // The reload finds its connection gone: exactly one "lost" and no ShowError.
                    Assert.Equal(new object[] { "lost" }, saidA);
                }
            }
            finally
            {
                SetMode(false, false);
                // Terminated connections left in the pool are dropped, so no later test is handed
                // one.
                NpgsqlConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// The start of a station behind the licence: the login form's test tries a server that
        /// does not answer, a wrong password, then the right one; the shared database then opens.
        /// </summary>
        [Fact]
        public void StationLogsInAndOpensTheSharedDatabase()
        {
            // Check-in mode with the server switch off: the station starts by logging in.
            SetMode(false, true);
            try
            {
                EmptyDatabase();
                List<object> said = new List<object>();
                // Three tries in order: port 1, expected to have no server; the right server with
                // a wrong password; then the right login.
                foreach (string[] login in new[] { new[] { "127.0.0.1:1", "valnetix" }, new[] { s_server, "wrong" }, new[] { s_server, "valnetix" } })
                {
                    try
                    {
                        // Success returns true; a failure throws FTDatabaseException, and its code
                        // is recorded instead.
                        said.Add(AppInitializer.TestServerConnection(login[0], "valnetix", login[1]));
                    }
                    catch (FTDatabaseException ex)
                    {
                        said.Add(ex.ErrorCode);
                    }
                }
                Assert.Equal(new object[] { FTErrorCode.DbServerConnection, FTErrorCode.DbLogonFailure, true }, said);
                bool created;
                AppInitializer.OpenServerDatabase(s_server, "valnetix", "valnetix", out created);
                Assert.True(created && Database.Current.IsServer);
            }
            finally
            {
                SetMode(false, false);
            }
        }

        [Fact]
        public void CheckInStationMakesNoTournamentAndCannotStartTheEvent()
        {
            long tid;
            SetMode(true, false);
            try
            {
                tid = NewTournament();
                SetMode(false, true);
                // useServer was set false, yet UseServer is true: check-in mode alone makes
                // AppInitializer use the server.
                Assert.True(AppInitializer.UseServer);
                TestEnv.OnUiThread(() =>
                {
                    using (MainWindow w = new MainWindow("", false))
                    {
                        w.Show();
                        w.Presenter.OpenTournament(tid);
                        w.UpdateView();
                        // Reads the window's private menu item of the given field name by
                        // reflection and returns whether it is enabled.
                        Func<string, bool> menu = n => ((ToolStripMenuItem)typeof(MainWindow).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w)).Enabled;
                        // New tournament, new event and database reset are off for a station;
                        // opening a tournament and the competitor list stay on.
                        Assert.Equal(new[] { false, false, false, true, true }, new[] { "mnuNewTourn", "mnuNewEvent", "mnuResetDatabase", "mnuOpenTourn", "mnuCompetitors" }.Select(menu));
                        // Find searches nested controls too, and Single requires exactly one
                        // button of that name.
                        Assert.False(w.Controls.Find("butStartEvent", true).Single().Enabled);
                    }
                });
            }
            finally
            {
                SetMode(false, false);
            }
        }
    }
}
