using System;
using System.IO;
using ValneTix.Common;
using ValneTix.Model.Db;
using ValneTix.Service;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Starts the application: preferences, DPI, first-run defaults, splash, the licence, login
    /// for a server or check-in station, the update check, then the database.
    /// </summary>
    public class AppInitializer
    {
        [FTPreference("Database", "FileName")]
        private static string s_dbFileName = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValneTix"), "ValneTix.db");

        [FTPreference("Database", "UseServer")]
        private static bool s_useServer = false;

        [FTPreference("Database", "CheckInStation")]
        private static bool s_checkInMode = false;

        /// <summary>
        /// The database on the server that the programs share (its administrator makes it).
        /// </summary>
        [FTPreference("Database", "ServerDatabase")]
        private static string s_serverDatabase = "valnetix";

        [FTPreference("Database", "ServerName")]
        private static string s_serverName = "";

        [FTPreference("Database", "UserName")]
        private static string s_userName = "";

        /// <summary>
        /// True when the database is on a server rather than in a local file; a check-in station
        /// always works on the server.
        /// </summary>
        public static bool UseServer
        {
            get { return s_useServer || s_checkInMode; }
        }

        /// <summary>
        /// True on a check-in station, which may only register and check in competitors.
        /// </summary>
        public static bool CheckInMode
        {
            get { return s_checkInMode; }
        }

        /// <summary>
        /// Runs the startup steps in order, calling back into the application for each prompt.
        /// Returns false when startup ends without the main window (a cancelled login); a refused
        /// licence or a database error ends it with an exception.
        /// </summary>
        public bool Initialize(IMainApp app, string licenseAppVersion, string filename, out bool newFile)
        {
            newFile = false;
            bool firstRun = !Preferences.Load();

            app.SetDPI();
            if (firstRun)
                app.ShowStartupDefaultSelection();
            CultureManager.Apply(app.Language);

            app.ShowSplash();
            try
            {
                app.ShowLicense();

                string password = "";
                if (UseServer && !UIPreferences.SkipLoginScreen)
                {
                    if (!app.ShowLoginSplash(s_checkInMode, out s_serverName, out s_userName, out password, TestServerConnection))
                        return false;
                }

                AppUpdater updater = new AppUpdater();
                int numFiles = updater.CheckForUpdates();
                if (numFiles > 0 && app.ShowUpdateNeeded(numFiles))
                    app.InstallUpdates(updater);

                if (UseServer)
                    OpenServerDatabase(s_serverName, s_userName, password, out newFile);
                else
                    OpenDatabase(s_dbFileName, out newFile);
            }
            finally
            {
                app.HideSplash();
            }
            return true;
        }

        /// <summary>
        /// Opens the local database file, making it from the schema when it is missing; newFile
        /// tells that it was made.
        /// </summary>
        public static Database OpenDatabase(string dbFileName, out bool newFile)
        {
            s_dbFileName = dbFileName;
            return Database.Open(dbFileName, out newFile);
        }

        /// <summary>
        /// Opens the shared database on the server ("host" or "host:port"), making its tables when
        /// it has none yet; newFile tells that they were made.
        /// </summary>
        public static Database OpenServerDatabase(string serverName, string userName, string password, out bool newFile)
        {
            return Database.OpenServer(serverName, userName, password, s_serverDatabase, out newFile);
        }

        /// <summary>
        /// The login form's test: true when the server answers at serverName ("host" or
        /// "host:port") and takes the login; else FTDatabaseException with DbLogonFailure (a
        /// wrong user name or password) or DbServerConnection (no answer).
        /// </summary>
        public static bool TestServerConnection(string serverName, string userName, string password)
        {
            Database.TestServerConnection(serverName, userName, password, s_serverDatabase);
            return true;
        }
    }
}
