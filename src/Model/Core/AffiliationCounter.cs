using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Competitors' clubs, divisions and countries as the pool layout compares them, and how
    /// many competitors each has. An affiliation with ID 0 (none) never counts.
    /// </summary>
    public static class AffiliationCounter
    {
        /// <summary>
        /// The competitor's affiliation of the kind (its first club for atClub), or null.
        /// </summary>
        public static object Key(Competitor c, AffiliationType at)
        {
            return Keys(c, at, false).FirstOrDefault();
        }

        /// <summary>
        /// The competitor's affiliations of the kind: its clubs (the second one too when
        /// bClub2), its division or its country; none with ID 0.
        /// </summary>
        public static IEnumerable<object> Keys(Competitor c, AffiliationType at, bool bClub2)
        {
            var ind = c as Individual;
            var team = c as Team;
            var keys = new List<object>();
            switch (at)
            {
                case AffiliationType.atClub:
                    FencingClub club1 = ind != null ? ind.Club1 : team != null ? team.Club1 : null;
                    if (club1 != null && club1.ID != 0)
                        keys.Add(club1);
                    if (bClub2 && ind != null && ind.Club2 != null && ind.Club2.ID != 0 && ind.Club2 != club1)
                        keys.Add(ind.Club2);
                    break;
                case AffiliationType.atDivision:
                    Division div = ind != null ? ind.Division : team != null ? team.Division : null;
                    if (div != null && div.ID != 0)
                        keys.Add(div);
                    break;
                case AffiliationType.atCountry:
                    Country ctry = ind != null ? ind.Country : team != null ? team.Country : null;
                    if (ctry != null && ctry.ID != 0)
                        keys.Add(ctry);
                    break;
            }
            return keys;
        }

        public static Dictionary<object, int> GetCounts(IEnumerable<Competitor> comps, AffiliationType at, bool bClub2)
        {
            var counts = new Dictionary<object, int>();
            foreach (Competitor c in comps.Where(x => x != null))
            {
                foreach (object k in Keys(c, at, bClub2))
                {
                    int n;
                    counts.TryGetValue(k, out n);
                    counts[k] = n + 1;
                }
            }
            return counts;
        }

        public static Dictionary<object, int> GetClubCounts(IEnumerable<Competitor> comps, bool bClub2)
        {
            return GetCounts(comps, AffiliationType.atClub, bClub2);
        }

        public static Dictionary<object, int> GetDivisionCounts(IEnumerable<Competitor> comps)
        {
            return GetCounts(comps, AffiliationType.atDivision, false);
        }

        public static Dictionary<object, int> GetCountryCounts(IEnumerable<Competitor> comps)
        {
            return GetCounts(comps, AffiliationType.atCountry, false);
        }
    }
}
