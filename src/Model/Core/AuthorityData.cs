/*
 * Holds one authority's fixed rules: its abbreviation, whether it has divisions, and its weapon
 * and referee rating factories, all set once by the constructor.
 */
namespace ValneTix.Model.Core
{
    /// <summary>
    /// The rules of one authority as AuthDataFactory gives them.
    /// </summary>
    public class AuthorityData : IAuthorityData
    {
        public AuthorityData(string authAbbr, bool hasDivisions, IWeaponRatingFactory weaponRatings, IRefRatingFactory refRatings)
        {
            AuthAbbr = authAbbr;
            HasDivisions = hasDivisions;
            WeaponRatingFactory = weaponRatings;
            RefRatingFactory = refRatings;
        }

        public string AuthAbbr { get; private set; }
        public bool HasDivisions { get; private set; }
        /// <summary>
        /// This is the only settable rule, so AuthDataFactory can turn it on in an object
        /// initializer.
        /// </summary>
        public bool UseFIERules { get; set; }
        /// <summary>
        /// Null for an authority without weapon ratings, such as FIE.
        /// </summary>
        public IWeaponRatingFactory WeaponRatingFactory { get; private set; }
        public IRefRatingFactory RefRatingFactory { get; private set; }
    }
}
