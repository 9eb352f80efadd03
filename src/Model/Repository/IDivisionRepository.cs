using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The divisions of the authorities; GetAll lists them by name.
    /// </summary>
    public interface IDivisionRepository : IRepository<Division>
    {
        /// <summary>
        /// The division named by "AUTH|DIV" (authority and division abbreviations, any case, as
        /// UIPreferences.DefaultDivisionAbbr holds it), or null.
        /// </summary>
        Division GetByAuthDivStr(IUnitOfWork uow, string authDiv);

        /// <summary>
        /// The authority's divisions by name; none for a null authority.
        /// </summary>
        IList<Division> GetByAuthority(IUnitOfWork uow, Authority auth);
    }
}
