/*
 * Reads typed letter classifications into WeaponRating objects. Create cleans the text, returns
 * null for U, checks the letter and the year digits, widens a two-digit year, and ranks the
 * letter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Letter classifications with the year they were earned: A (highest) to E, and U for
    /// unrated. Text is read as LYY or LYYYY ("A19", "a2019"); a two-digit year is in this
    /// century unless that would be after next year.
    /// </summary>
    public class LetterWeaponRatingFactory : IWeaponRatingFactory
    {
        private const string kUnrated = "U";
        private const char kLowestLetter = 'E';
        private static readonly IList<string> s_letters = Array.AsReadOnly(new[] { kUnrated, "E", "D", "C", "B", "A" });

        private readonly string m_authAbbr;

        public LetterWeaponRatingFactory(string authAbbr)
        {
            m_authAbbr = authAbbr;
        }

        public string AuthAbbr
        {
            get { return m_authAbbr; }
        }

        public bool IsNumeric
        {
            get { return false; }
        }

        public string UnratedStr
        {
            get { return kUnrated; }
        }

        public IList<string> RatingLetters
        {
            get { return s_letters; }
        }

        public WeaponRating Create(Weapon weapon, string text, Authority auth)
        {
            // Spaces anywhere are dropped and the case is folded, so "a 19" reads as "A19".
            string t = (text ?? "").Replace(" ", "").Trim().ToUpperInvariant();
            if (t.Length == 0)
                throw new FTValidationException(FTErrorCode.WeaponRatingMissing);
            if (t == kUnrated)
                return null;

            char letter = t[0];
            // Only A to E pass, so "U" followed by digits fails here.
            if (letter < 'A' || letter > kLowestLetter)
                throw new FTValidationException(FTErrorCode.WeaponRatingInvalidLetter);

            string digits = t.Substring(1);
            int year;
            // NumberStyles.None rejects signs and spaces; a bare letter leaves no digits and fails
            // the length test.
            if ((digits.Length != 2 && digits.Length != 4)
                || !int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out year))
                throw new FTValidationException(FTErrorCode.WeaponRatingInvalidLetterYears);

            int latestYear = DateTime.Today.Year + 1;
            if (digits.Length == 2)
                year += 2000 + year > latestYear ? 1900 : 2000;
            // Only a four-digit year can fail here, since a widened two-digit year always lands
            // between 1900 and next year.
            if (year < 1900 || year > latestYear)
                throw new FTValidationException(FTErrorCode.WeaponRatingInvalidLetterYears);

            // Rank counts up from E: E is 1, C is 3, A is 5.
            return new WeaponRating
            {
                Weapon = weapon,
                Authority = auth,
                Letter = letter.ToString(),
                Year = year,
                Rank = kLowestLetter - letter + 1
            };
        }
    }
}
