/*
 * Looks up the authority by its abbreviation with the resolved IAuthorityRepository on the
 * caller's unit of work, then passes it, with the weapon and text, to the person or the rating
 * factory. Every operation goes through GetAuthority, so each call resolves the repository and
 * queries it again.
 */
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What the referee presenters' IRefRatingEditor members do, on their unit of work.
    /// </summary>
    internal static class RefRatingEditing
    {
        public static Authority GetAuthority(IUnitOfWork uow, string authAbbr)
        {
            return IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, authAbbr);
        }

        public static RefRating GetRefRating(IUnitOfWork uow, Person per, Weapon weapon, string authAbbr)
        {
            return per.GetRefRating(weapon, GetAuthority(uow, authAbbr));
        }

        public static RefRating CreateRefRating(IUnitOfWork uow, IRefRatingFactory factory, Weapon weapon, string text, string authAbbr)
        {
            return factory.Create(weapon, text, GetAuthority(uow, authAbbr));
        }

        public static void SetRefRating(IUnitOfWork uow, Person per, IRefRatingFactory factory, Weapon weapon, string text, string authAbbr)
        {
            // The rating is built by the factory exactly as CreateRefRating gives it, then stored
            // on the person.
            per.SetRefRating(CreateRefRating(uow, factory, weapon, text, authAbbr));
        }

        public static void ClearRefRating(IUnitOfWork uow, Person per, Weapon weapon, string authAbbr)
        {
            per.ClearRefRating(weapon, GetAuthority(uow, authAbbr));
        }
    }
}
