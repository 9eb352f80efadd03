using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.UI
{
    /// <summary>
    /// The affiliations shown after a name: the abbreviations of the clubs, division and country
    /// given (null ones left out) joined with " / ", in parentheses when asked; "" when none.
    /// </summary>
    internal static class AffiliationBuilder
    {
        public static string Build(FencingClub club1, FencingClub club2, Division div, Country country, bool bParens)
        {
            List<string> parts = new List<string>();
            if (club1 != null && club1.Abbreviation.Length > 0)
                parts.Add(club1.Abbreviation);
            if (club2 != null && club2.Abbreviation.Length > 0)
                parts.Add(club2.Abbreviation);
            if (div != null && div.Abbreviation.Length > 0)
                parts.Add(div.Abbreviation);
            if (country != null && country.Abbreviation.Length > 0)
                parts.Add(country.Abbreviation);
            if (parts.Count == 0)
                return "";
            string s = string.Join(" / ", parts);
            return bParens ? "(" + s + ")" : s;
        }
    }
}
