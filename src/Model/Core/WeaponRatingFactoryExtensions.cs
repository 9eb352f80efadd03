using ValneTix.Model.Repository;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Rating factory calls that find the factory's authority in the database themselves.
    /// </summary>
    public static class WeaponRatingFactoryExtensions
    {
        /// <summary>
        /// The rating the text gives, under the factory's authority as the unit of work reads it;
        /// null for unrated.
        /// </summary>
        public static WeaponRating Create(this IWeaponRatingFactory factory, Weapon weapon, string text, IUnitOfWork uow,
                                          IAuthorityRepository authRep)
        {
            return factory.Create(weapon, text, authRep.GetByAbbr(uow, factory.AuthAbbr));
        }
    }
}
