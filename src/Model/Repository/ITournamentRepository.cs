using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The tournaments of the database. GetByID reads a tournament with its events; GetAll reads
    /// the list (name, dates, location, hidden...) without them. Hide or show one by setting
    /// Hidden and saving; Delete deletes it with its events at the next save.
    /// </summary>
    public interface ITournamentRepository : IRepository<Tournament>
    {
        /// <summary>
        /// The tournaments, newest first; hidden ones only when includeHidden is set.
        /// </summary>
        IList<Tournament> GetAll(IUnitOfWork uow, bool includeHidden);

        /// <summary>
        /// Reads the tournament and its events again as another unit of work may have changed
        /// them, dropping unsaved changes. FTDatabaseException with ConcurrencyError when the
        /// tournament has been deleted.
        /// </summary>
        void Refresh(IUnitOfWork uow, Tournament t);
    }
}
