using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Reads and makes the weapon ratings of one authority, letter (A2019) or numeric (1450).
    /// </summary>
    public interface IWeaponRatingFactory
    {
        /// <summary>
        /// The authority whose ratings the factory makes.
        /// </summary>
        string AuthAbbr { get; }

        /// <summary>
        /// True when the ratings are numbers, typed in a text box; false for letters with a year.
        /// </summary>
        bool IsNumeric { get; }

        /// <summary>
        /// The text shown for an unrated fencer ("U", or "0" for numeric ratings).
        /// </summary>
        string UnratedStr { get; }

        /// <summary>
        /// The letters a rating can have, UnratedStr first then from the lowest to the highest;
        /// empty for numeric ratings.
        /// </summary>
        IList<string> RatingLetters { get; }

        /// <summary>
        /// The rating the text gives ("A2019", "a19", "1450"), or null for UnratedStr. Raises
        /// FTValidationException: WeaponRatingMissing for empty text, WeaponRatingInvalidLetter,
        /// WeaponRatingInvalidLetterYears or WeaponRatingInvalidNumeric for text it can't read.
        /// </summary>
        WeaponRating Create(Weapon weapon, string text, Authority auth);
    }
}
