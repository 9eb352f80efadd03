namespace ValneTix.Model.Core
{
    /// <summary>
    /// What the program knows of an authority's rules: its divisions and its rating kinds.
    /// Given by AuthDataFactory.
    /// </summary>
    public interface IAuthorityData
    {
        string AuthAbbr { get; }

        /// <summary>
        /// True when people and clubs belong to divisions of the authority.
        /// </summary>
        bool HasDivisions { get; }

        /// <summary>
        /// True when the authority fences under FIE rules (as its shipped Authority row says).
        /// </summary>
        bool UseFIERules { get; }

        /// <summary>
        /// The authority's weapon ratings, or null when it has none.
        /// </summary>
        IWeaponRatingFactory WeaponRatingFactory { get; }

        /// <summary>
        /// The authority's referee ratings; never null.
        /// </summary>
        IRefRatingFactory RefRatingFactory { get; }
    }
}
