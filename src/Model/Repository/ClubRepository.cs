/*
 * Finds clubs with a SQL query through the unit of work, comparing lower-cased names.
 */
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The clubs of the database.
    /// </summary>
    internal class ClubRepository : Repository<FencingClub>, IClubRepository
    {
        public IList<FencingClub> GetByName(IUnitOfWork uow, string name)
        {
            // A null name becomes empty, so it matches only clubs whose name is empty.
            return Uow(uow).Query<FencingClub>("LOWER(Name) = @name", new { name = (name ?? "").Trim().ToLowerInvariant() }, false, null);
        }
    }
}
