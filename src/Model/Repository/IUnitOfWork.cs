using System;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// One unit of work on the database: what it has loaded it keeps, one object per row, and
    /// Save writes all its changes in one transaction. Objects are read through the repositories
    /// (IoC.Resolve&lt;ITournamentRepository&gt;().GetByID(uow, id)...), changed in place, and
    /// saved with Save.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Writes every change since the last save in one transaction: new objects (Add, and new
        /// objects that saved ones refer to or own), changed properties, deletions. Raises
        /// FTDatabaseException: DbOptimisticConcurrency when another unit of work has changed or
        /// deleted one of the rows since it was read, DbConnectionLost when the database can no
        /// longer be reached. Nothing is written when it fails.
        /// </summary>
        void Save();

        /// <summary>
        /// Adds a new object (ID 0), to be inserted by Save; it gets its ID then.
        /// </summary>
        void Add(object entity);

        /// <summary>
        /// Marks an object, with everything it owns (a tournament's events...), to be deleted by
        /// Save; an owned object is also taken out of its owner's list.
        /// </summary>
        void Delete(object entity);
    }
}
