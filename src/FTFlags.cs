using System.Drawing;

namespace ValneTix.UI
{
    /// <summary>
    /// The small country flags drawn beside affiliations, by country abbreviation. The program
    /// ships no flag images, so every country gets null and is drawn without a flag.
    /// </summary>
    internal class FTFlags
    {
        private static readonly FTFlags s_flags = new FTFlags();

        public static FTFlags Flags
        {
            get { return s_flags; }
        }

        public Image GetSmallFlag(string abbr)
        {
            return null;
        }
    }
}
