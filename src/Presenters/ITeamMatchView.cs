using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What TeamMatchSetupPresenter asks of the team match setup dialog.
    /// </summary>
    public interface ITeamMatchView
    {
        /// <summary>
        /// Shows the referee lists again with these chosen (null: none).
        /// </summary>
        void UpdateReferees(Referee selRef1, Referee selRef2, Referee selRef3, Referee selVidRef);

        /// <summary>
        /// Asks for people to add to the tournament's referees; null when cancelled.
        /// </summary>
        IEnumerable<Person> GetNewReferes(IUnitOfWork uow, Tournament t);
    }
}
