using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The tournament database dialog's presenter: lists, hides, shows and deletes the stored
    /// tournaments.
    /// </summary>
    public class TournamentDatabasePresenter : UowPresenter
    {
        public TournamentDatabasePresenter(IUnitOfWork uow)
            : base(uow)
        {
        }

        /// <summary>
        /// The stored tournaments, the hidden ones too when asked.
        /// </summary>
        public IEnumerable<Tournament> GetTournaments(bool includeHidden)
        {
            return IoC.Resolve<ITournamentRepository>().GetAll(UnitOfWork, includeHidden);
        }

        public void SetHidden(Tournament t, bool hidden)
        {
            t.Hidden = hidden;
            UnitOfWork.Save();
        }

        /// <summary>
        /// Deletes the tournament with its events for good.
        /// </summary>
        public void DeleteTournament(Tournament t)
        {
            IoC.Resolve<ITournamentRepository>().Delete(UnitOfWork, t);
            UnitOfWork.Save();
        }
    }
}
