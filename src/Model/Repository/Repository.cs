using System;
using System.Collections.Generic;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The common part of the repositories, on the UnitOfWork's GetByID, GetAll and Query.
    /// </summary>
    public class Repository<T> : IRepository<T> where T : class
    {
        public virtual T GetByID(IUnitOfWork uow, long id)
        {
            return Uow(uow).GetByID<T>(id);
        }

        public virtual IList<T> GetAll(IUnitOfWork uow)
        {
            return Uow(uow).GetAll<T>();
        }

        public virtual void Add(IUnitOfWork uow, T item)
        {
            Uow(uow).Add(item);
        }

        public virtual void Delete(IUnitOfWork uow, T item)
        {
            Uow(uow).Delete(item);
        }

        /// <summary>
        /// The unit of work the repositories work on.
        /// </summary>
        protected static UnitOfWork Uow(IUnitOfWork uow)
        {
            UnitOfWork unit = uow as UnitOfWork;
            if (unit == null)
                throw new ArgumentException("A unit of work made by UnitOfWork.Create is needed.", "uow");
            return unit;
        }
    }
}
