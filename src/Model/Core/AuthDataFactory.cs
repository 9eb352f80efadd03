using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The rules of each authority, by its abbreviation:
    /// USFA: divisions, letter classifications, referee ratings 10 (lowest) to 1;
    /// NJSIAA and NCAA: no divisions, letter classifications, the USFA referee ratings;
    /// CFF: divisions (provinces), numeric ratings, referee ratings Regional to International;
    /// FIE: no divisions, no weapon ratings (events seed by ranking lists), referee categories B
    /// and A. Another authority has no divisions, no weapon ratings and the USFA referee ratings.
    /// </summary>
    public static class AuthDataFactory
    {
        private static readonly string[] s_usfaRefRatings = { "10", "9", "8", "7", "6", "5", "4", "3", "2", "1" };
        private static readonly object s_lock = new object();
        private static readonly Dictionary<string, IAuthorityData> s_cache = new Dictionary<string, IAuthorityData>();

        public static IAuthorityData GetAuthData(Authority auth)
        {
            return GetAuthData(auth == null ? "" : auth.Abbreviation);
        }

        public static IAuthorityData GetAuthData(string authAbbr)
        {
            string abbr = (authAbbr ?? "").Trim().ToUpperInvariant();
            lock (s_lock)
            {
                IAuthorityData data;
                if (!s_cache.TryGetValue(abbr, out data))
                    s_cache[abbr] = data = Create(abbr);
                return data;
            }
        }

        private static IAuthorityData Create(string abbr)
        {
            switch (abbr)
            {
                case "USFA":
                    return new AuthorityData(abbr, true, new LetterWeaponRatingFactory(abbr), new RefRatingFactory(s_usfaRefRatings));
                case "NJSIAA":
                case "NCAA":
                    return new AuthorityData(abbr, false, new LetterWeaponRatingFactory(abbr), new RefRatingFactory(s_usfaRefRatings));
                case "CFF":
                    return new AuthorityData(abbr, true, new NumericWeaponRatingFactory(abbr),
                                             new RefRatingFactory("Regional", "Provincial", "National", "International")) { UseFIERules = true };
                case "FIE":
                    return new AuthorityData(abbr, false, null, new RefRatingFactory("B", "A")) { UseFIERules = true };
                default:
                    return new AuthorityData(abbr, false, null, new RefRatingFactory(s_usfaRefRatings));
            }
        }
    }
}
