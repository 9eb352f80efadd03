using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A presenter whose view shows and edits referee ratings as text (referee grids, search,
    /// rating sorters); authAbbr is the abbreviation of the ratings' authority.
    /// </summary>
    public interface IRefRatingEditor
    {
        /// <summary>
        /// The person's rating in the weapon, or null for unrated.
        /// </summary>
        RefRating OnGetRefRating(Person per, Weapon weapon, string authAbbr);

        /// <summary>
        /// Gives the person the rating the text names; raises FTValidationException for text that
        /// is not one of the factory's RankStrings.
        /// </summary>
        void OnSetRefRating(Person per, IRefRatingFactory factory, Weapon weapon, string text, string authAbbr);

        void OnClearRefRating(Person per, Weapon weapon, string authAbbr);

        /// <summary>
        /// The rating the text names; raises FTValidationException as OnSetRefRating does.
        /// </summary>
        RefRating OnCreateRefRating(IRefRatingFactory factory, Weapon weapon, string text, string authAbbr);

        Authority OnGetAuthority(string authAbbr);
    }
}
