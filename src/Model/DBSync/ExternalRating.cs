using ValneTix.Model.Core;

namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// A weapon or referee rating as the membership service gives it: the weapon and the rating's
    /// text (e.g. "B2024" or "7"), which the authority's rating factory reads. An unrated weapon
    /// has none.
    /// </summary>
    public class ExternalRating
    {
        public ExternalRating(Weapon weapon, string value)
        {
            Weapon = weapon;
            Value = value;
        }

        public Weapon Weapon { get; }

        public string Value { get; }
    }
}
