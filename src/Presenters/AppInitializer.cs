using System;
using System.IO;
using System.Net.Sockets;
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
        private const int kDefaultServerPort = 5432;

        [FTPreference("Database", "FileName")]
        private static string s_dbFileName = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValneTix"), "ValneTix.db");

        [FTPreference("Database", "UseServer")]
        private static bool s_useServer = false;

        [FTPreference("Database", "CheckInStation")]
        private static bool s_checkInMode = false;

        private static string s_serverName = "";
        private static string s_userName = "";

        /// <summary>
        /// True when the database is on a server rather than in a local file.
        /// </summary>
        public static bool UseServer
        {
            get { return s_useServer; }
        }

        /// <summary>
        /// True on a check-in station, which may only register and check in competitors.
        /// </summary>
        public static bool CheckInMode
        {
            get { return s_checkInMode; }
        }

        /// <summary>
        /// The local database file.
        /// </summary>
        public static string DatabaseFileName
        {
            get { return s_dbFileName; }
            set { s_dbFileName = value; }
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

                if ((s_useServer || s_checkInMode) && !UIPreferences.SkipLoginScreen)
                {
                    string password;
                    if (!app.ShowLoginSplash(s_checkInMode, out s_serverName, out s_userName, out password, TestServerConnection))
                        return false;
                }

                AppUpdater updater = new AppUpdater(licenseAppVersion);
                int numFiles = updater.CheckForUpdates();
                if (numFiles > 0 && app.ShowUpdateNeeded(numFiles))
                    app.InstallUpdates(updater);

                if (s_useServer)
                    throw new FTDatabaseException(FTErrorCode.DbServerConnection);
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
        /// Whether the database server answers at serverName ("host" or "host:port").
        /// </summary>
        private static bool TestServerConnection(string serverName, string userName, string password)
        {
            string host = serverName;
            int port = kDefaultServerPort;
            int colon = serverName.LastIndexOf(':');
            if (colon > 0 && int.TryParse(serverName.Substring(colon + 1), out port))
                host = serverName.Substring(0, colon);
            else
                port = kDefaultServerPort;

            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult result = client.BeginConnect(host, port, null, null);
                    bool connected = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5)) && client.Connected;
                    if (connected)
                        client.EndConnect(result);
                    return connected;
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ArgumentOutOfRangeException)
            {
                return false;
            }
        }
    }
}
