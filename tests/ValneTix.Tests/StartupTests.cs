/*
 * Tests the program's start: a new or existing SQLite file, the main window on a new database, a
 * refused licence, the preferences round trip, and how a mismatched schema version maps to error
 * codes. UI steps run through TestEnv.OnUiThread, and CloseWhenShown answers each expected dialog
 * by timer so no test waits on a person.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ValneTix.Common;
using ValneTix.Model.Db;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Forms;
using Xunit;

namespace ValneTix.Tests
{
    public class StartupTests
    {
        [Fact]
        public void NewDatabaseFileOpensInMainWindow()
        {
            string dir = TestEnv.NewFolder();
            string dbFile = Path.Combine(dir, "new.db");
            bool newFile;
            // A path with no file yet: the file is created, newFile is true and it becomes the
            // current database.
            Database db = AppInitializer.OpenDatabase(dbFile, out newFile);

            Assert.True(newFile);
            Assert.True(File.Exists(dbFile));
            using (var conn = db.CreateConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT Version FROM DatabaseInfo";
                // A new file records the schema version of this code.
                Assert.Equal(Database.kSchemaVersion, Convert.ToInt32(cmd.ExecuteScalar()));
            }

            // Opening the same file again does not count as new.
            AppInitializer.OpenDatabase(dbFile, out newFile);
            Assert.False(newFile);

            bool sawNewTournament = false;
            TestEnv.OnUiThread(() =>
            {
                // The timer cancels the tournament dialog when it shows and sets the flag; the
                // window is built after it, so the timer is already running.
                using (TestEnv.CloseWhenShown<EditTournamentForm>(DialogResult.Cancel, () => sawNewTournament = true))
                using (MainWindow window = new MainWindow("", true))
                {
                    // BeginInvoke defers Close until the Shown handlers return, which ends
                    // Application.Run.
                    window.Shown += (s, e) => window.BeginInvoke((MethodInvoker)window.Close);
                    Application.Run(window);
                }
            });
            Assert.True(sawNewTournament);
        }

        [Fact]
        public void RefusedLicenseEndsStartupWithoutMainWindow()
        {
            // A unique temp path that nothing creates, so 281 proves startup made no database
            // file.
            string db = Path.Combine(Path.GetTempPath(), "vtx-never-" + Guid.NewGuid().ToString("N") + ".db");
            TestEnv.SetPreference("Database", "FileName", db);
            Exception error = null;
            bool showMain = true;

            TestEnv.OnUiThread(() =>
            {
                // Cancelling the licence form is what refuses the licence.
                using (TestEnv.CloseWhenShown<EnterLicenseForm>(DialogResult.Cancel))
                {
                    try
                    {
                        bool newFile;
                        showMain = new AppInitializer().Initialize(new ValneTixApp(), "4.0hs", "", out newFile);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                }
            });

            Assert.NotNull(error);
            Assert.Contains("valid license is required", error.Message);
            Assert.False(File.Exists(db));
        }

        [Fact]
        public void PreferenceIsSavedAndReadBack()
        {
            TestEnv.NewFolder();
            // A new folder has no preferences file, so Load reports false.
            Assert.False(Preferences.Load());

            UIPreferences.AutosaveMinutes = 7;
            UIPreferences.DefaultAuthAbbr = "NJSIAA";
            Preferences.Save();
            // Cleared, so the values checked below can only come from the file.
            UIPreferences.AutosaveMinutes = 0;
            UIPreferences.DefaultAuthAbbr = "";

            Assert.True(Preferences.Load());
            Assert.Equal(7, UIPreferences.AutosaveMinutes);
            Assert.Equal("NJSIAA", UIPreferences.DefaultAuthAbbr);
        }

        /// <summary>
        /// The DatabaseInfo version one higher than the code's means newer code is needed
        /// (DbOldCode); one lower means an older database. No row gives DatabaseInfoMissing; no
        /// table gives NotInitialized.
        /// </summary>
        [Theory]
        [InlineData("UPDATE DatabaseInfo SET Version = Version + 1", FTErrorCode.DbOldCode)]
        [InlineData("UPDATE DatabaseInfo SET Version = Version - 1", FTErrorCode.DbOldDatabase)]
        [InlineData("DELETE FROM DatabaseInfo", FTErrorCode.DbDatabaseInfoMissing)]
        [InlineData("DROP TABLE DatabaseInfo", FTErrorCode.DbNotInitialized)]
        public void DatabaseVersionMismatchGivesItsErrorCode(string change, FTErrorCode expected)
        {
            Database db = TestEnv.NewDatabase();
            using (var conn = db.CreateConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = change;
                cmd.ExecuteNonQuery();
            }

            bool newFile;
            // Reopens the changed file by name.
            FTDatabaseException ex = Assert.Throws<FTDatabaseException>(() => Database.Open(db.FileName, out newFile));
            Assert.Equal(expected, ex.ErrorCode);
        }
    }
}
