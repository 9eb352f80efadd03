using System;
using System.Diagnostics;
using System.IO;
using ValneTix.Common;
using ValneTix.Model.LiveResults;
using ValneTix.UI;
using ValneTix.UI.Properties;

namespace ValneTix
{
    /// <summary>
    /// The remote monitor process that this program may start and stop: the program that the
    /// preference Monitor/ProgramPath names, given the publish folder and the port of the
    /// preference Monitor/Port; with no program set, the monitor counts as not installed.
    /// </summary>
    public static class FTMonitorProcess
    {
        /// <summary>
        /// How long a started monitor may take to fail (a port in use...) before it counts as running.
        /// </summary>
        private const int kStartCheckMs = 700;

        [FTPreference("Monitor", "ProgramPath")]
        private static string s_programPath = "";

        [FTPreference("Monitor", "Port")]
        private static int s_port = 8317;

        private static Process s_process;

        public static bool IsInstalled
        {
            get { return !string.IsNullOrEmpty(s_programPath) && File.Exists(s_programPath); }
        }

        public static bool IsRunning
        {
            get { return s_process != null && !s_process.HasExited; }
        }

        /// <summary>
        /// Starts the monitor program on the publish folder; false when it is not installed or did
        /// not start (this reports why).
        /// </summary>
        public static bool Start()
        {
            if (IsRunning)
                return true;
            if (!IsInstalled)
                return false;
            try
            {
                Directory.CreateDirectory(LiveResultPublisher.PublishFolder);
                ProcessStartInfo psi = new ProcessStartInfo(s_programPath,
                    string.Format("\"{0}\" {1}", LiveResultPublisher.PublishFolder, s_port));
                psi.UseShellExecute = false;
                s_process = Process.Start(psi);
                if (s_process == null || s_process.WaitForExit(kStartCheckMs))
                    throw new InvalidOperationException("The monitor ended at once.");
                return true;
            }
            catch (Exception ex)
            {
                s_process = null;
                UIUtil.ShowError(Strings.RemoteMonitor_StartFailed + Environment.NewLine + ex.Message, "Monitor");
                return false;
            }
        }

        /// <summary>
        /// Stops the monitor program if this program started it.
        /// </summary>
        public static void Shutdown()
        {
            if (IsRunning)
            {
                s_process.Kill();
                s_process.WaitForExit();
            }
            s_process = null;
        }
    }
}
