using System.Collections.Generic;
using ValneTix.Common;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The competitor list (CompetitorListForm), as CompetitorListPresenter sees it: the grid of
    /// the selected event's competitors, the quick check-in box and the questions it asks.
    /// </summary>
    public interface ICompetitorListView : IHasPersonGridView
    {
        /// <summary>
        /// Tells the user that the database server can no longer be reached, and ends.
        /// </summary>
        void AnnounceLostConnection();

        void ShowWaitCursor(bool bWait);

        /// <summary>
        /// Fills the club drop-downs again (a club may have been made).
        /// </summary>
        void UpdateClubLists();

        /// <summary>
        /// Shows competitors just added to the event (or refreshes their rows).
        /// </summary>
        void UpdateAfterCompetitorsAdded(IEnumerable<Competitor> addedComps);

        /// <summary>
        /// Shows a competitor just checked in; bScrollToCompetitor brings the row into view.
        /// </summary>
        void UpdateAfterQuickCheckIn(Competitor c, bool bScrollToCompetitor);

        /// <summary>
        /// Says the fencer is already in the event and is not added again; false (Cancel) stops
        /// adding the rest.
        /// </summary>
        bool WarnFencerAlreadyInEvent(Person f);

        void WarnFencerNotFound(string memNum);

        /// <summary>
        /// Asks whether competitors added while check-in is open are checked in at once.
        /// </summary>
        bool ConfirmAddAsCheckedIn();

        /// <summary>
        /// Shows the warnings of a check-in (registration notes, expired membership, fees unpaid)
        /// and, when the user wants it, the competitor's details; true to check in.
        /// </summary>
        bool ConfirmQuickCheckIn(Competitor comp, string regNotes, bool bExpiredMembership, bool bUnpaid);

        /// <summary>
        /// Edits the team in EditTeamForm; true when the user pressed OK.
        /// </summary>
        bool EditTeamDetails(Team t);

        /// <summary>
        /// Shows the team again after an edit; arg is its grid row.
        /// </summary>
        void UpdateTeamAfterEdit(object arg);

        void ShowError(FTErrorCode errCode);

        /// <summary>
        /// Asks whether a fencer's changed rating applies to an event already started.
        /// </summary>
        bool ConfirmPersistChangesInEvent();
    }
}
