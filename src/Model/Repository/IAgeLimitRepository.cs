using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The age categories of events; GetAll lists them youngest first.
    /// </summary>
    public interface IAgeLimitRepository : IRepository<AgeLimit>
    {
        /// <summary>
        /// The age limit with the abbreviation (Y14, CDT, JR, SR...; any case), or null.
        /// </summary>
        AgeLimit GetByAbbr(IUnitOfWork uow, string abbr);

        /// <summary>
        /// The age limits an event under the authority can take: all of them for USA Fencing,
        /// none for the others (their events have no age).
        /// </summary>
        IList<AgeLimit> GetForAuthority(IUnitOfWork uow, Authority auth);
    }
}
