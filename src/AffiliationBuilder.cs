/*
 * The Build overloads collect the non-empty abbreviations of a person's affiliations in a fixed
 * order (clubs, division, country) and pass them to Join, which adds the separators and the
 * optional parentheses. The Competitor and Referee overloads only forward their four affiliations
 * to the first overload. The view model overload reads one club, the division and the country.
 */
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI
{
    /// <summary>
    /// The affiliation text printed after a name: club(s), division and country abbreviations
    /// joined with " / ", those missing left out; with bParens, " (…)" (nothing when none).
    /// </summary>
    internal static class AffiliationBuilder
    {
        public static string Build(FencingClub club1, FencingClub club2, Division div, Country ctry, bool bParens)
        {
            var parts = new List<string>();
            if (club1 != null && club1.ShortName.Length > 0)
                parts.Add(club1.ShortName);
            // A second club that is the same as the first is skipped, so one club is not printed
            // twice.
            if (club2 != null && club2 != club1 && club2.ShortName.Length > 0)
                parts.Add(club2.ShortName);
            if (div != null && div.Abbreviation.Length > 0)
                parts.Add(div.Abbreviation);
            if (ctry != null && ctry.Abbreviation.Length > 0)
                parts.Add(ctry.Abbreviation);
            return Join(parts, bParens);
        }

        public static string Build(Competitor c, bool bParens)
        {
            return Build(c.Club1, c.Club2, c.Division, c.Country, bParens);
        }

        public static string Build(Referee r, bool bParens)
        {
            return Build(r.Club1, r.Club2, r.Division, r.Country, bParens);
        }

        public static string Build(RefereeViewModel r, bool bParens)
        {
            var parts = new List<string>();
            foreach (AffiliationViewModel a in new[] { r.Club, r.Division, r.Country })
            {
                if (a.Abbreviation.Length > 0)
                    parts.Add(a.Abbreviation);
            }
            return Join(parts, bParens);
        }

        private static string Join(List<string> parts, bool bParens)
        {
            // With no parts the result is an empty string even with bParens, never " ()". For
            // example, SA and FRA with bParens give " (SA / FRA)", leading space included.
            if (parts.Count == 0)
                return "";
            string s = string.Join(" / ", parts);
            return bParens ? " (" + s + ")" : s;
        }
    }
}
