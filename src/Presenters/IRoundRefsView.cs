using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The referees of a round (RoundRefereesForm) as its presenter sees it.
    /// </summary>
    public interface IRoundRefsView
    {
        /// <summary>
        /// Says the person already referees at the tournament; true (OK) goes on with the others,
        /// false stops adding.
        /// </summary>
        bool WarnRefereeAlreadyInTournament(Person per);

        /// <summary>
        /// Shows the referees newly added to the tournament among those not in the round.
        /// </summary>
        void UpdateAfterRefereesAdded(IEnumerable<Referee> addedRefs);
    }
}
