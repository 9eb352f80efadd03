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

        /// <summary>
        /// The full path of a data file shipped with the program (in its Data folder, or beside
        /// it); FileNotFoundException when it is in neither.
        /// </summary>
        public static string LocateDataFile(string fileName)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string path in new[] { Path.Combine(Path.Combine(baseDir, "Data"), fileName), Path.Combine(baseDir, fileName) })
            {
                if (File.Exists(path))
                    return path;
            }
            throw new FileNotFoundException("Data file not found", fileName);
        }
    }
}
