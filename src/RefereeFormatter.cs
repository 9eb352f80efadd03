using System.Collections.Generic;
using ValneTix.Presenters;

namespace ValneTix.UI
{
    /// <summary>
    /// The text of a referee in the referee drop-down lists: the name, then the affiliations asked
    /// for in parentheses and the rating after a dash ("Smith J. (NYFC / USA) - 2012").
    /// </summary>
    internal static class RefereeFormatter
    {
        public static string Format(RefereeViewModel r, bool bClub = true, bool bDivision = false, bool bCountry = false, bool bRating = true)
        {
            List<string> affils = new List<string>();
            if (bClub && r.Club.Abbreviation.Length > 0)
                affils.Add(r.Club.Abbreviation);
            if (bDivision && r.Division.Abbreviation.Length > 0)
                affils.Add(r.Division.Abbreviation);
            if (bCountry && r.Country.Abbreviation.Length > 0)
                affils.Add(r.Country.Abbreviation);
            string s = r.Name;
            if (affils.Count > 0)
                s += " (" + string.Join(" / ", affils) + ")";
            if (bRating && r.Rating.Length > 0)
                s += " - " + r.Rating;
            return s;
        }
    }
}
