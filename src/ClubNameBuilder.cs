using ValneTix.Model.Core;

namespace ValneTix.UI
{
    /// <summary>
    /// Builds the club text of a competitor for grids and reports: the first club, then the
    /// second after a slash ("Salle A / Club B"); either may be missing.
    /// </summary>
    public static class ClubNameBuilder
    {
        /// <summary>
        /// bShort gives the clubs' abbreviations (their names where they have none).
        /// </summary>
        public static string Build(FencingClub club1, FencingClub club2, bool bShort)
        {
            string name1 = club1 == null ? "" : (bShort ? club1.ShortName : club1.Name);
            string name2 = club2 == null ? "" : (bShort ? club2.ShortName : club2.Name);
            if (name1.Length == 0)
                return name2;
            if (name2.Length == 0)
                return name1;
            return name1 + " / " + name2;
        }

        /// <summary>
        /// The clubs of a layout row by their abbreviations.
        /// </summary>
        public static string Build(Presenters.AffiliationViewModel club1, Presenters.AffiliationViewModel club2)
        {
            string name1 = club1 == null ? "" : club1.Abbreviation;
            string name2 = club2 == null ? "" : club2.Abbreviation;
            if (name1.Length == 0)
                return name2;
            if (name2.Length == 0)
                return name1;
            return name1 + " / " + name2;
        }
    }
}
