using System;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The authorities, read whole once by each unit of work.
    /// </summary>
    internal class AuthorityRepository : Repository<Authority>, IAuthorityRepository
    {
        public Authority GetByAbbr(IUnitOfWork uow, string abbr)
        {
            if (string.IsNullOrEmpty(abbr))
                return null;
            return GetAll(uow).FirstOrDefault(a => string.Equals(a.Abbreviation, abbr.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
