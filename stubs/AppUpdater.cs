// Stand-in for the update server client of the published program. Instead of asking an update
// server, it looks for newer program files in a folder that the preference Update/Folder names
// and copies them over the installed ones.
using System;
using System.Collections.Generic;
using System.IO;
using ValneTix.Common;

namespace ValneTix.Service
{
    /// <summary>
    /// Finds and installs newer program files.
    /// </summary>
    public class AppUpdater
    {
        [FTPreference("Update", "Folder")]
        private static string s_updateFolder = "";

        private readonly string m_installFolder;
        private readonly List<string> m_newerFiles = new List<string>();

        public AppUpdater()
        {
            m_installFolder = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Counts the files in the update folder that are missing from the installation or newer
        /// than the installed ones.
        /// </summary>
        public int CheckForUpdates()
        {
            m_newerFiles.Clear();
            if (string.IsNullOrEmpty(s_updateFolder) || !Directory.Exists(s_updateFolder))
                return 0;

            foreach (string file in Directory.GetFiles(s_updateFolder))
            {
                string installed = Path.Combine(m_installFolder, Path.GetFileName(file));
                if (!File.Exists(installed) || File.GetLastWriteTimeUtc(file) > File.GetLastWriteTimeUtc(installed))
                    m_newerFiles.Add(file);
            }
            return m_newerFiles.Count;
        }

        /// <summary>
        /// Copies the newer files found by CheckForUpdates into the installation, reporting each.
        /// </summary>
        public void InstallUpdates(Action<int, int> progress)
        {
            for (int i = 0; i < m_newerFiles.Count; i++)
            {
                File.Copy(m_newerFiles[i], Path.Combine(m_installFolder, Path.GetFileName(m_newerFiles[i])), true);
                if (progress != null)
                    progress(i + 1, m_newerFiles.Count);
            }
        }
    }
}
