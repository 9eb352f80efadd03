/*
 * Holds the default print settings for each report kind. Each one is a ReportPrintSettings that
 * pairs an orientation flag with a font index, and both values are fixed once the instance is
 * built. The static fields themselves are not readonly, so code can swap in a different instance.
 */
using System;

namespace ValneTix.UI.Printing
{
    internal static class DefaultPrintSettings
    {
        // Seeded and Random Pools have two-column reports
        public static ReportPrintSettings SeededPools = new ReportPrintSettings( true, /*font*/ReportPrintSettings.kFontSmall );
        public static ReportPrintSettings RandomPools = new ReportPrintSettings( false, ReportPrintSettings.kFontMedium );

        // Strip Assignments and Seeding reports use Fit-to-Page button
        public static ReportPrintSettings PoolStripAssignments = new ReportPrintSettings( false, ReportPrintSettings.kFontFitPage );
        public static ReportPrintSettings DEStripAssignments = new ReportPrintSettings( false, ReportPrintSettings.kFontFitPage );
        public static ReportPrintSettings Seeding = new ReportPrintSettings( false, ReportPrintSettings.kFontFitPage );
    }

    // ========================================================================
    class ReportPrintSettings
    {
        // Predefined font options
        public const int kFontSmall = 0;
        public const int kFontMedium = 1;
        public const int kFontLarge = 2;
        public const int kFontFitPage = 3;

        /// <summary>
        /// fontSize is stored as given, with no range check, so callers should pass one of the
        /// kFont constants (0 to 3).
        /// </summary>
        public ReportPrintSettings( bool bLandscape, int fontSize )
        {
            Landscape = bLandscape;
            FontSize = fontSize;
        }

        // The settings
        public bool Landscape { get; private set; }         // orientation
        public int FontSize { get; private set; }           // font index (See kFontXXXXX constants)
    }
}
