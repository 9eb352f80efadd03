// Stand-in for the remote monitor program of the published program, which shows live results
// on other screens. It starts and stops whatever program the preference Monitor/ProgramPath
// names; with none set, the monitor counts as not installed.
using System.Diagnostics;
using System.IO;
using ValneTix.Common;

namespace ValneTix
{
    /// <summary>
    /// The remote monitor process that this program may start and stop.
    /// </summary>
    public static class FTMonitorProcess
    {
        [FTPreference("Monitor", "ProgramPath")]
        private static string s_programPath = "";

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
        /// Starts the monitor program; false when it is not installed or did not start.
        /// </summary>
        public static bool Start()
        {
            if (IsRunning)
                return true;
            if (!IsInstalled)
                return false;
            s_process = Process.Start(s_programPath);
            return s_process != null;
        }

        /// <summary>
        /// Stops the monitor program if this program started it.
        /// </summary>
        public static void Shutdown()
        {
            if (IsRunning)
                s_process.Kill();
            s_process = null;
        }
    }
}
