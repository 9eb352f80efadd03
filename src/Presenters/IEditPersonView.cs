using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The person editing dialog (EditPersonForm), as EditPersonPresenter sees it.
    /// </summary>
    public interface IEditPersonView
    {
        /// <summary>
        /// The id of the person edited: 0 for a new person until it is saved.
        /// </summary>
        long EditedPersonID { get; }

        /// <summary>
        /// Lets the user make a new club; its id, or 0 when cancelled.
        /// </summary>
        long EditNewClub();

        /// <summary>
        /// Lists the clubs again with the new club chosen as club 1 or 2.
        /// </summary>
        void UpdateClubList(FencingClub newClub, int clubNum);
    }
}
