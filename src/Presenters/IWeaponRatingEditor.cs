using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A presenter whose view edits weapon ratings as text (LetterRatingControl, rating grid
    /// columns): it makes the rating under the factory's authority as its unit of work holds it.
    /// </summary>
    public interface IWeaponRatingEditor
    {
        /// <summary>
        /// The rating the text gives, or null for the factory's UnratedStr; raises
        /// FTValidationException for text the factory can't read.
        /// </summary>
        WeaponRating OnCreateWeaponRating(IWeaponRatingFactory factory, Weapon weapon, string text);
    }
}
