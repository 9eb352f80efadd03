using System;
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The view of an elimination round (EliminationControl): the tableau, its dialogs and print
    /// jobs. None of the dialogs saves; EliminationRoundPresenter saves after those that return
    /// true.
    /// </summary>
    public interface IElimRoundView : IRoundView
    {
        long GetSelectedCompetitorID();
        void SetSelectedCompetitorID(long id);
        void EditBout(IUnitOfWork uow, long boutID, Tournament t);
        void EditBoutOptions(IUnitOfWork uow, EliminationBout bout);
        void UpdateViewSets(IEliminationBehavior eb);
        bool ConfirmFenceOffRemoval();
        bool ConfirmFillWithRandomScores();
        void ShowResultsSoFar(EliminationRound r);
        bool AssignStrips(EliminationRound er);
        bool AssignRefereesByBout(IUnitOfWork uow, EliminationRound er, IEnumerable<TreeTable> tables);
        void PrintTableau(EliminationRound er);
        void ShowCallReport(IEnumerable<EliminationBout> bouts, FencingEvent ev);
        void ShowTurnDEWizard(EliminationRound er);
        void ShowStripAssignments(EliminationRound er, IDictionary<Competitor, Tuple<string, DateTime?, int>> compStrips);

        /// <summary>
        /// The people chosen as new referees, or null when cancelled.
        /// </summary>
        IEnumerable<Person> GetNewReferes(IUnitOfWork uow, Tournament t);

        void SetupTeamMatch(IUnitOfWork uow, EliminationBout bout);

        /// <summary>
        /// The two competitors to swap, or null.
        /// </summary>
        IEnumerable<Competitor> GetCompetitorsToSwap(IEnumerable<Competitor> canSwap);

        /// <summary>
        /// The bouts printed, or null when nothing was printed.
        /// </summary>
        IEnumerable<EliminationBout> PrintBouts(EliminationRound er);

        void PrintBlankBout(EliminationRound er);
    }
}
