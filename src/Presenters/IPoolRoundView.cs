/*
 * Declares what a pool round's view must answer on top of IRoundView. Confirm methods return the
 * user's yes or no, and Get methods hand back the view's current selection or a value the user
 * picks. The rest show, print or export what they are given. Several calls take the caller's
 * IUnitOfWork along with the data they show.
 */
using System;
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A pool round's view (PoolControl): the layout in setup, the selected pool's grid while
    /// fencing, and the dialogs its commands open.
    /// </summary>
    public interface IPoolRoundView : IRoundView
    {
        void PrintPoolSummary(FencingEvent ev, bool bSeeded);
        void ShowEventFormat(FencingEvent ev, IEnumerable<RoundFormat> roundFormats);
        void PrintScoreSummary(PoolRound pr);
        bool ConfirmEndSetupMode();
        void EndSetupMode();
        void SelectFirstScoreBox();
        void ExportToVSM(VSMPoolExporter exporter);
        string GetVSMImportFile();
        bool EditABCTeamMatch(ABCTeamMatch match);
        void PrintPoolABCMatchLabels(PoolData pd);
        void AnnounceBoutNotFound();
        long GetSelectedPoolID();
        string GetStripNum();
        /// <summary>
        /// Nullable, so the view can give no scheduled time at all.
        /// </summary>
        DateTime? GetScheduledTime();
        bool GetScoresVerified();
        long GetSelectedCompetitorID();
        void SetSelectedCompetitorID(long id);
        /// <summary>
        /// Takes a pool number, while GetSelectedPoolID returns a pool ID, so the two are different
        /// kinds of value.
        /// </summary>
        void SwitchToPool(int poolNum);
        WithdrawParams SelectWDX(IEnumerable<Competitor> comps, bool bAllowIncorrectlyEntered);
        Competitor SelectUnWDX(Round round, IEnumerable<Competitor> wdx);
        void ShowNoMovableCompetitorsWarning();
        IEnumerable<Competitor> GetReorderedCompetitors(PoolData pd);
        /// <summary>
        /// Returns the competitor chosen to move out of srcPool and sets destPool and swapWith
        /// through out parameters, so one call gives the whole move.
        /// </summary>
        Competitor GetCompetitorMove(PoolData srcPool, PoolRound pr, out PoolData destPool, out Competitor swapWith);
        bool ConfirmClearScores();
        bool ConfirmClearRefs();
        bool ConfirmRandomScores();
        bool ConfirmBulkRandomScores();
        bool ShowBoutOrder(IUnitOfWork uow, PoolData pd);
        void ShowLayoutLog(string log);
        bool AssignStrips(PoolRound pr);
        bool AssignReferees(IUnitOfWork uow, PoolRound pr);
        void ShowPoolAssignments(PoolRound pr);
        void ShowRefPoolAssignments(PoolRound pr);
        void PrintPools(PoolRound pr, PoolData singlePool, bool bHasDivs, bool bHasRatings);
        void ShowTooManyFencersError();
        Person GetLateFencer(IUnitOfWork uow, FencingEvent ev, long tournID, IAuthorityData authData);
        Team GetLateTeam(IUnitOfWork uow, TeamEvent ev, long tournID);
        void ShowLateFencerAlreadyInEventError(Person f);
        bool ConfirmAddIneligibleLatecomer(Person f, Eligibility el);
        bool ConfirmAddIneligibleTeamFencer(Person f, Eligibility el);
        IEnumerable<Person> GetNewReferes(IUnitOfWork uow, Tournament t);
        void SetupTeamMatch(IUnitOfWork uow, PoolData pd);
    }
}
