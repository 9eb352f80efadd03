/*
 * Lists a database's tournaments on a unit of work, with or without the hidden ones, and reloads
 * one tournament through that unit of work.
 */
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The tournaments of the database.
    /// </summary>
    internal class TournamentRepository : Repository<Tournament>, ITournamentRepository
    {
        public IList<Tournament> GetAll(IUnitOfWork uow, bool includeHidden)
        {
            if (includeHidden)
                return GetAll(uow);
            // Only rows whose Hidden is false pass this filter.
            return Uow(uow).Query<Tournament>("Hidden = @hidden", new { hidden = false }, false, null);
        }

        public void Refresh(IUnitOfWork uow, Tournament t)
        {
            Uow(uow).Refresh(t);
        }
    }
}
