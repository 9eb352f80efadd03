/*
 * Reads numeric ratings typed as whole numbers into WeaponRating objects that carry only a Rank; a
 * value of 0 means unrated and yields null, and there are no letters to offer.
 */
using System.Collections.Generic;
using System.Globalization;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Numeric weapon ratings, higher is better; 0 is unrated.
    /// </summary>
    public class NumericWeaponRatingFactory : IWeaponRatingFactory
    {
        private const string kUnrated = "0";
        private static readonly IList<string> s_noLetters = new string[0];

        private readonly string m_authAbbr;

        public NumericWeaponRatingFactory(string authAbbr)
        {
            m_authAbbr = authAbbr;
        }

        public string AuthAbbr
        {
            get { return m_authAbbr; }
        }

        public bool IsNumeric
        {
            get { return true; }
        }

        public string UnratedStr
        {
            get { return kUnrated; }
        }

        public IList<string> RatingLetters
        {
            get { return s_noLetters; }
        }

        public WeaponRating Create(Weapon weapon, string text, Authority auth)
        {
            // Only outer whitespace is trimmed, so a space inside the number makes parsing fail.
            string t = (text ?? "").Trim();
            if (t.Length == 0)
                throw new FTValidationException(FTErrorCode.WeaponRatingMissing);
            int value;
            // NumberStyles.None accepts plain digits only, so "-5", "+5", "1,450" and "14.5" all
            // raise WeaponRatingInvalidNumeric, as does a value too large for an int.
            if (!int.TryParse(t, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                throw new FTValidationException(FTErrorCode.WeaponRatingInvalidNumeric);
            // Any spelling of zero, such as "000", counts as unrated.
            if (value == 0)
                return null;
            return new WeaponRating { Weapon = weapon, Authority = auth, Rank = value };
        }
    }
}
