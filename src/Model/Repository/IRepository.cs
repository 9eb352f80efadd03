using System.Collections.Generic;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The reads and changes every repository offers for its type; changes are written by the
    /// unit of work's Save.
    /// </summary>
    public interface IRepository<T> where T : class
    {
        /// <summary>
        /// The object with the id (with what it owns, such as a tournament's events), or null.
        /// </summary>
        T GetByID(IUnitOfWork uow, long id);

        /// <summary>
        /// Every object of the type, without what they own.
        /// </summary>
        IList<T> GetAll(IUnitOfWork uow);

        void Add(IUnitOfWork uow, T item);

        /// <summary>
        /// Deletes the object and what it owns at the next save.
        /// </summary>
        void Delete(IUnitOfWork uow, T item);
    }
}
