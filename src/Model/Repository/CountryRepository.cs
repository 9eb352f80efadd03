using System;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The countries, read whole once by each unit of work.
    /// </summary>
    internal class CountryRepository : Repository<Country>, ICountryRepository
    {
        public Country GetByAbbr(IUnitOfWork uow, string abbr)
        {
            if (string.IsNullOrEmpty(abbr))
                return null;
            return GetAll(uow).FirstOrDefault(c => string.Equals(c.Abbreviation, abbr.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
