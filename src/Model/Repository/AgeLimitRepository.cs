/*
 * Looks up age limits within the whole list that GetAll gives for the unit of work, either by
 * abbreviation or by authority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The age limits, read whole once by each unit of work.
    /// </summary>
    internal class AgeLimitRepository : Repository<AgeLimit>, IAgeLimitRepository
    {
        public AgeLimit GetByAbbr(IUnitOfWork uow, string abbr)
        {
            if (string.IsNullOrEmpty(abbr))
                return null;
            // Ignores case and trims only the argument, so " jr " finds JR.
            return GetAll(uow).FirstOrDefault(a => string.Equals(a.Abbreviation, abbr.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public IList<AgeLimit> GetForAuthority(IUnitOfWork uow, Authority auth)
        {
            // Compares the abbreviation exactly, case included; any other authority gets a new
            // empty list, not null.
            return auth.Abbreviation == "USFA" ? GetAll(uow) : new List<AgeLimit>();
        }
    }
}
