using System.Collections.Generic;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What EventPresenter asks of an event's view (EventControl): its tabs and buttons, and the
    /// dialogs of the event's commands.
    /// </summary>
    public interface IEventView
    {
        /// <summary>
        /// Shows the event as it is now: a tab per round, the buttons of its state.
        /// </summary>
        void UpdateView(IUnitOfWork uow, FencingEvent ev);

        void ShowDatabaseException(FTDatabaseException ex);

        void ShowCompetitorList(IUnitOfWork uow, long tournID, long eventID);

        void ShowInitialSeeding(IUnitOfWork uow, FencingEvent ev);

        /// <summary>
        /// The number of the round whose tab is selected (-1 for none).
        /// </summary>
        int GetSelectedRoundNum();

        /// <summary>
        /// Shows a round's seeding (the seeding report), with the pool results of the round
        /// before it (null when that was no pool round).
        /// </summary>
        void ShowRoundSeeding(Round round, IEnumerable<PoolResult> poolResults);

        /// <summary>
        /// Asks whether to unfinish the event (FIE rules: with a change report).
        /// </summary>
        bool ConfirmUnfinishEvent(FencingEvent ev);

        /// <summary>
        /// Asks whether to abort the current round (FIE rules: with a change report).
        /// </summary>
        bool ConfirmAbortRound(FencingEvent ev);

        void ShowRoundRefs(IUnitOfWork uow, Round r);

        void ShowTimeMarks(FencingEvent ev);

        void ShowEventFormat(FencingEvent ev, IEnumerable<RoundFormat> roundFormats);

        void ShowEventNotes(FencingEvent ev);

        /// <summary>
        /// Lets the operator rename the event; true when changed.
        /// </summary>
        bool EditEventName(FencingEvent ev);

        string GetFinishEventTimeMark(FencingEvent ev);

        string GetUnfinishEventTimeMark(FencingEvent ev);

        string GetStartRoundTimeMark(Round r);

        string GetAbortRoundTimeMark(Round r);

        /// <summary>
        /// The responder that asks the operator the questions of a round change.
        /// </summary>
        IChangeRoundResponder GetFinishRoundResponder(IUnitOfWork uow);

        /// <summary>
        /// Saves the tournament file after a round has finished, when the preference asks for it.
        /// </summary>
        void SaveAfterRoundFinished();
    }
}
