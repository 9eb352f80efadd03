using System;
using System.IO;

namespace ValneTix.Common
{
    /// <summary>
    /// Where the program keeps its files.
    /// </summary>
    public static class PathManager
    {
        /// <summary>
        /// The standard folder for tournament files, in the user's documents.
        /// </summary>
        public static string MyTournamentsPath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ValneTix"), "Tournaments");
            }
        }

        /// <summary>
        /// The folder where tournament files are saved and loaded: the user's preference, or the
        /// standard one; made if it is missing.
        /// </summary>
        public static string TournamentsPath
        {
            get
            {
                string path = string.IsNullOrEmpty(UIPreferences.DefaultTournPath) ? MyTournamentsPath : UIPreferences.DefaultTournPath;
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
