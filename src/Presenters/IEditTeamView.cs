using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The team dialog (EditTeamForm), as EditTeamPresenter sees it: the team's details and a
    /// grid of its members.
    /// </summary>
    public interface IEditTeamView : IHasPersonGridView
    {
        /// <summary>
        /// Asks whether a fencer on another team of the event moves to this one: true moves it,
        /// false leaves it, and bCancel stops adding the rest.
        /// </summary>
        bool ConfirmAddFencerAlreadyOnTeam(Person per, out bool bCancel);

        /// <summary>
        /// Shows fencers added to the team's grid (the team takes them on OK).
        /// </summary>
        void AddFencersToGrid(List<Person> fencers);

        /// <summary>
        /// Lets the user make a new club; its id, or 0 when cancelled.
        /// </summary>
        long EditNewClub();

        /// <summary>
        /// Lists the clubs again with curSel chosen.
        /// </summary>
        void UpdateClubLists(FencingClub curSel);
    }
}
