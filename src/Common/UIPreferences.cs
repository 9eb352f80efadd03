namespace ValneTix.Common
{
    /// <summary>
    /// The user interface preferences that EditPrefsForm edits; saved and restored by Preferences.
    /// </summary>
    public static class UIPreferences
    {
        [FTPreference("UI", "SkipLoginScreen")]
        public static bool SkipLoginScreen = false;

        [FTPreference("UI", "DefaultAuthAbbr")]
        public static string DefaultAuthAbbr = "";

        [FTPreference("UI", "DefaultCountryAbbr")]
        public static string DefaultCountryAbbr = "";

        /// <summary>
        /// The default division as "authority|division", or empty for none.
        /// </summary>
        [FTPreference("UI", "DefaultDivisionAbbr")]
        public static string DefaultDivisionAbbr = "";

        [FTPreference("UI", "DefaultClubID")]
        public static long DefaultClubID = 0;

        [FTPreference("UI", "Language")]
        public static string Language = "en-US";

        /// <summary>
        /// Minutes between automatic saves of the open tournament; 0 turns autosave off.
        /// </summary>
        [FTPreference("UI", "AutosaveMinutes")]
        public static int AutosaveMinutes = 0;

        /// <summary>
        /// The folder where tournament files are saved and loaded; empty for the documents folder.
        /// </summary>
        [FTPreference("UI", "DefaultTournPath")]
        public static string DefaultTournPath = "";

        [FTPreference("UI", "DontShowPrintDialog")]
        public static bool DontShowPrintDialog = false;

        [FTPreference("UI", "LoadLastTournamentAtStart")]
        public static bool LoadLastTournamentAtStart = false;

        [FTPreference("UI", "SaveAfterRound")]
        public static bool SaveAfterRound = true;
    }
}
