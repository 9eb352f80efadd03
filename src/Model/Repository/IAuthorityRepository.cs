using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The authorities (NJSIAA, USFA, FIE...); GetAll lists them in the order they ship.
    /// </summary>
    public interface IAuthorityRepository : IRepository<Authority>
    {
        /// <summary>
        /// The authority with the abbreviation (any case), or null.
        /// </summary>
        Authority GetByAbbr(IUnitOfWork uow, string abbr);
    }
}
