/*
 * Starts the desktop app as a single instance per major and minor version and runs its startup,
 * main window and shutdown. Main takes a named mutex, exits after a message if another process
 * already holds it, and otherwise runs ValneTixApp.Run, releasing the mutex afterwards. Run
 * prepares WinForms and the exception handlers, then passes itself as IMainApp to
 * AppInitializer.Initialize, so the public dialog and prompt methods here (splash, login, license,
 * updates, DPI, defaults) are reachable from the initializer. Depending on its result the main
 * window runs, after which preferences are saved and, without a server, the monitor process is
 * shut down.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using JetBrains.Annotations;

using ValneTix.Presenters;
using ValneTix.UI.Forms;
using ValneTix.Common;

using Logger = log4net.ILog;
using LogManager = log4net.LogManager;
using ValneTix.Service;

namespace ValneTix.UI
{
    [UsedImplicitly]
    public class AppMain
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Version version = new Version(Application.ProductVersion);
            // The name carries only the major and minor parts, so different versions get different
            // mutexes; version 4.2 gives "FT42HSSingleInstanceMutex".
            string appMutexName = string.Format("FT{0}{1}HSSingleInstanceMutex", version.Major, version.Minor);
            bool bIsNew;
            // Asks to own the mutex at creation; bIsNew comes back false when the named mutex
            // already existed, and in that case this thread does not own it.
            Mutex hsMutex = new Mutex(true, appMutexName, out bIsNew);
            if (!bIsNew)
            {
                // Display a messagebox indicating we already have an active instance.  
                MessageBox.Show(string.Format(Properties.Strings.AppMain_AnotherInstanceRunning, version.Major, version.Minor),
                    Properties.Strings.General_ValneTix);
                // Returns without ReleaseMutex, since the mutex is not owned here.
                return;
            }

            // The finally block releases the mutex even when Run throws; it runs on the thread
            // that acquired it, which ReleaseMutex requires.
            try
            {
                ValneTixApp app = new ValneTixApp();
                app.Run(args);
            }
            finally
            {
                // Release the HS app mutex regardless.
                hsMutex.ReleaseMutex();
            }
        }
    }

    class ValneTixApp : IMainApp
    {
        /// <summary>
        /// Application version string handed to AppInitializer.Initialize.
        /// </summary>
        private const string kLicenseAppVersion = "4.0hs";

        private static Logger s_log = LogManager.GetLogger(typeof(ValneTixApp));
        private Form m_splash = null;

        public void Run(string[] args)
        {
            Logger log = LogManager.GetLogger(typeof(ValneTixApp));

            log.Info("-------------------------------------------------");
            log.Info("Starting ValneTix HS");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both handlers are hooked before CheckBetaVersion and initialization, so failures
            // during startup already reach them.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // CheckBetaVersion returns true, so Run never stops here.
            if (!CheckBetaVersion())
                return;

            string filename = "";
            if (args.Length != 0)
            {
                // Only the first argument is used, as the file to open; an empty string means none
                // was given.
                filename = args[0];
            }

            // The string provider is registered before Initialize runs.
            StringRepository.SetProvider(new ModelStrings());

            AppInitializer appInit = new AppInitializer();

            bool showMainWindow;
            bool newFile = false;
            try {
                // Initialize also reports through newFile, which is passed on to MainWindow.
                showMainWindow = appInit.Initialize(this, kLicenseAppVersion, filename, out newFile);
            }
            catch(FTException ex) {
                // FTException goes to its own ShowError overload; any other exception shows only
                // its message. Either way startup ends.
                UIUtil.ShowError(ex, "Startup");
                return;
            }
            catch (Exception ex) {
                UIUtil.ShowError(ex.Message, "Startup");
                return;
            }

            // When Initialize returns false no window is shown and Run goes straight to saving
            // preferences.
            if (showMainWindow)
                Application.Run(new MainWindow(filename, newFile));

            try {
                // Failures while saving preferences are swallowed so shutdown continues.
                Preferences.Save();
            }
            catch {
            }

            // Shut down the monitor process if we started it (exit code does not matter).
            // DO NOT SHUT DOWN THE SERVICE; that is the normal desired running state of that process.
            // We only should be talking to it anyway, not directly starting/stopping it.
            if (!AppInitializer.UseServer)
                FTMonitorProcess.Shutdown();
        }

        private static bool CheckBetaVersion()
        {
            return true;
        }

        /// <summary>
        /// Shows and closes a DpiTestForm, then returns FontFixer.ScreenDPI as read after that.
        /// </summary>
        public float SetDPI()
        {
            using (DpiTestForm dlg = new DpiTestForm())
            {
                dlg.Show();
                dlg.Close();
            }
            return FontFixer.ScreenDPI;
        }

        /// <summary>
        /// Writes fixed defaults without showing any dialog.
        /// </summary>
        public void ShowStartupDefaultSelection()
        {
            UIPreferences.SkipLoginScreen = false;
            UIPreferences.DefaultAuthAbbr = "NJSIAA";
            UIPreferences.DefaultCountryAbbr = "USA";
            UIPreferences.DefaultDivisionAbbr = "";
            UIPreferences.Language = "en-US";
        }

        /// <summary>
        /// With no license found, the entry form is shown. An invalid license shows an error, then
        /// the entry form. An expired one shows the reminder with -1, and Cancel there skips the
        /// entry form. A current license with 0 to 30 days left, e.g. 12, shows the reminder(12),
        /// opens the entry form only on OK, and then returns without the final check. Every other
        /// path ends in the IsValidAndUnexpired check.
        /// </summary>
        public void ShowLicense()
        {
            bool isValidLicense = true;

            if (ClientLicenseManager.Instance.LicenseFound)
            {
                if (!ClientLicenseManager.Instance.IsValid)
                {
                    UIUtil.ShowError(FTErrorCode.errInvalidLicense, "License");
                }
                else if (ClientLicenseManager.Instance.IsExpired)
                {
                    using (RenewReminderForm dlg = new RenewReminderForm(-1))
                    {
                        if (dlg.ShowDialog() == DialogResult.Cancel)
                            isValidLicense = false;
                    }
                }
                else
                {
                    int daysRemaining = ClientLicenseManager.Instance.DaysRemaining;
                    if (daysRemaining >= 0 && daysRemaining <= 30)
                    {
                        using (RenewReminderForm dlg = new RenewReminderForm(daysRemaining))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                using (EnterLicenseForm dlg2 = new EnterLicenseForm(null, true))
                                    dlg2.ShowDialog();
                            }
                        }
                    }

                    // No license required
                    return;
                }
            }

            if (isValidLicense)
            {
                using (EnterLicenseForm dlg = new EnterLicenseForm(null, true))
                    dlg.ShowDialog();
            }

            // Throws a plain Exception rather than an FTException.
            if (!ClientLicenseManager.Instance.IsValidAndUnexpired)
                throw new Exception("A valid license is required to run this version of ValneTix.");
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The app is toast so just exit
            FTExceptionHandler.HandleException(e.ExceptionObject as Exception, false, "DomainGeneral");
            Application.Exit();
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // If the exception is a database error, bubble the exception back to AppInitializer
            //   so that it may shutdown the database.
            // If the database shutdown doesn't occur, there are file locking issues in case of a database upgrade.
            if (e.Exception is FTDatabaseException)
                throw e.Exception;

            // It might be possible to continue, but we'll just exit
            FTExceptionHandler.HandleException(e.Exception, false, "AppGeneral");
            Application.Exit();
        }

        public bool ShowLoginSplash(bool bCheckInOnly, out string serverName, out string userName, out string password, TestConnectionFunc func)
        {
            using (LoginForm dlg = new LoginForm(bCheckInOnly, func))
            {
                // Cancel clears all three outputs to empty strings and returns false; any other
                // result copies them from the form.
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    serverName = "";
                    userName = "";
                    password = "";
                    return false;
                }

                serverName = dlg.ServerName;
                userName = dlg.UserName;
                password = dlg.Password;
            }
            return true;
        }

        public void ShowSplash()
        {
            m_splash = new SplashScreen();
            m_splash.Show();
            m_splash.Refresh();
        }

        public void HideSplash()
        {
            Cursor.Current = Cursors.Default;
            // Checks for null so HideSplash can be called when no splash is shown or more than
            // once; it always resets the cursor.
            if (m_splash != null)
            {
                m_splash.Close();
                m_splash.Dispose();
                m_splash = null;
            }
        }

        public bool ShowUpdateNeeded(int numFilesToUpdate)
        {
            string prompt;

            // Exactly one file uses the singular message; any other count, including zero, is
            // formatted into the plural one.
            if (numFilesToUpdate == 1)
                prompt = Properties.Strings.ValneTixApp_OneUpdate;
            else
                prompt = string.Format(Properties.Strings.ValneTixApp_MultiUpdates, numFilesToUpdate);

            return UIUtil.ShowYesNoPrompt(prompt, Properties.Strings.ValneTixApp_UpdateValneTix, false);
        }

        public void InstallUpdates(AppUpdater updater)
        {
            // Display UI with progress indication
            using (AppUpdateProgressDialog dlg = new AppUpdateProgressDialog(updater))
            {
                dlg.ShowDialog();

                // A non-null ThreadException after the dialog closes means the update failed, so
                // the success message is skipped.
                if (dlg.ThreadException != null)
                {
                    UIUtil.ShowWarning(Properties.Strings.ValneTixApp_UpdateFailed);
                    return;
                }

                MessageBox.Show(Properties.Strings.ValneTixApp_UpdateSuccess, Properties.Strings.ValneTixApp_UpdateSuccessTitle);
            }
        }

        public string Language
        {
            get { return UIPreferences.Language; }
        }
    }
}
