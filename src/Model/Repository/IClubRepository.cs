using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The clubs and schools of the database; GetAll lists them by name.
    /// </summary>
    public interface IClubRepository : IRepository<FencingClub>
    {
        /// <summary>
        /// The clubs with the name (any case).
        /// </summary>
        IList<FencingClub> GetByName(IUnitOfWork uow, string name);
    }
}
