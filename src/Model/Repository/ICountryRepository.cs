using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The countries; GetAll lists them by name.
    /// </summary>
    public interface ICountryRepository : IRepository<Country>
    {
        /// <summary>
        /// The country with the three-letter abbreviation (any case), or null.
        /// </summary>
        Country GetByAbbr(IUnitOfWork uow, string abbr);
    }
}
