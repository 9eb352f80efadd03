using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The tournament's referee list (TournRefereeListForm) as its presenter sees it.
    /// </summary>
    public interface ITournRefListView : IHasPersonGridView
    {
        /// <summary>
        /// Says the person already referees at the tournament; true (OK) takes the person's
        /// details again, false stops adding.
        /// </summary>
        bool WarnRefereeAlreadyInTournament(Person per);

        /// <summary>
        /// Shows the referees added (or taken again).
        /// </summary>
        void UpdateAfterRefereesAdded(IEnumerable<Referee> addedRefs);
    }
}
