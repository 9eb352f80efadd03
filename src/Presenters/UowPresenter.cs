using System;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A presenter that owns a unit of work; the form it is set on disposes it.
    /// </summary>
    public class UowPresenter : IDisposable
    {
        private IUnitOfWork m_uow;
        private readonly bool m_ownsUow;

        /// <summary>
        /// A presenter on the caller's unit of work (a dialog opened from a form), or on a new one
        /// of its own when uow is null.
        /// </summary>
        public UowPresenter(IUnitOfWork uow)
        {
            m_ownsUow = uow == null;
            m_uow = uow ?? ValneTix.Model.Repository.UnitOfWork.Create();
        }

        public IUnitOfWork UnitOfWork
        {
            get { return m_uow; }
        }

        /// <summary>
        /// Drops everything the unit of work has loaded by starting a new one, as after a reset
        /// of the database; a caller's unit of work is kept.
        /// </summary>
        protected void RenewUnitOfWork()
        {
            if (!m_ownsUow)
                return;
            m_uow.Dispose();
            m_uow = ValneTix.Model.Repository.UnitOfWork.Create();
        }

        public void Dispose()
        {
            if (m_ownsUow && m_uow != null)
                m_uow.Dispose();
            m_uow = null;
        }
    }
}
