using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Reads and makes the referee ratings of one authority.
    /// </summary>
    public interface IRefRatingFactory
    {
        /// <summary>
        /// The ratings, from the lowest to the highest.
        /// </summary>
        IList<string> RankStrings { get; }

        /// <summary>
        /// The rating named by the text (one of RankStrings, any case). Raises
        /// FTValidationException: RefereeRatingMissing for empty text, RefereeRatingInvalid for
        /// any other text.
        /// </summary>
        RefRating Create(Weapon weapon, string text, Authority auth);
    }
}
