using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Runs an elimination round from its tab: the tableau's view models and the round's commands.
    /// It works on the event presenter's unit of work; the dialogs it opens save nothing, it saves
    /// after those that changed the round and then refreshes its view and the event's.
    /// </summary>
    public class EliminationRoundPresenter
    {
        private readonly long m_roundID;
        private readonly IElimRoundView m_view;
        private readonly EventPresenter m_evPres;
        private List<ElimTreeViewModel> m_treeViewModels = new List<ElimTreeViewModel>();
        private List<RefereeViewModel> m_refViewModels = new List<RefereeViewModel>();
        private readonly Random m_random = new Random();

        public EliminationRoundPresenter(long roundID, IElimRoundView view, EventPresenter evPres)
        {
            m_roundID = roundID;
            m_view = view;
            m_evPres = evPres;
        }

        public long RoundID
        {
            get { return m_roundID; }
        }

        private IUnitOfWork UnitOfWork
        {
            get { return m_evPres.UnitOfWork; }
        }

        public EliminationRound Round
        {
            get { return (EliminationRound)m_evPres.Event.Rounds.First(r => r.ID == m_roundID); }
        }

        /// <summary>
        /// The trees' view models, indexed by tree number.
        /// </summary>
        public IList<ElimTreeViewModel> TreeViewModels
        {
            get { return m_treeViewModels; }
        }

        /// <summary>
        /// The referees a bout may be given.
        /// </summary>
        public IEnumerable<RefereeViewModel> RefereeViewModels
        {
            get { return m_refViewModels; }
        }

        /// <summary>
        /// True when the round may no longer change: it is finished (the next round started) or
        /// the event is.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                EliminationRound er = Round;
                return er.Finished || er.ParentEvent.IsFinished;
            }
        }

        public bool HasFenceOff
        {
            get { return Round.HasFenceOff; }
        }

        /// <summary>
        /// True when a fence-off for third may be added, or removed before it is fenced.
        /// </summary>
        public bool CanChangeFenceOff
        {
            get
            {
                EliminationRound er = Round;
                if (!er.CanHaveFenceOff)
                    return false;
                return !er.HasFenceOff || !er.Trees.Single(t => t.TreeNum == 1).Tables[0].Bouts[0].Completed;
            }
        }

        public void RefreshViewModels(EliminationRound er, ICompetitorNameBuilder cnb, IRefereeNameBuilder rnb)
        {
            m_treeViewModels = er.Trees.OrderBy(t => t.TreeNum).Select(t => new ElimTreeViewModel(t, cnb, rnb)).ToList();
            m_refViewModels = GetReferees(er).Select(r => new RefereeViewModel(r, er.ParentEvent.Weapon, rnb)).ToList();
            // The active bout rows select a bout's referee in the round's list by reference.
            foreach (ElimBoutViewModel b in m_treeViewModels.SelectMany(t => t.AllBouts).Where(b => b.Referee1 != null))
                b.Referee1 = m_refViewModels.FirstOrDefault(r => r.ID == b.Referee1.ID) ?? b.Referee1;
        }

        private static IEnumerable<Referee> GetReferees(EliminationRound er)
        {
            return er.RoundRefs;
        }

        public IEnumerable<Competitor> GetRoundCompetitors(Round r)
        {
            return r.SeededCompetitors;
        }

        /// <summary>
        /// The furthest bout the competitor has reached, or null.
        /// </summary>
        public ElimBoutViewModel FindLastBoutWithComp(long id)
        {
            ElimBoutViewModel found = null;
            foreach (ElimTreeViewModel tree in m_treeViewModels)
            {
                foreach (ElimBoutViewModel b in tree.AllBouts)
                {
                    if ((b.TopCompetitor != null && b.TopCompetitor.ID == id) || (b.BottomCompetitor != null && b.BottomCompetitor.ID == id))
                        found = b;
                }
            }
            return found;
        }

        private EliminationBout FindBout(EliminationRound er, long boutID)
        {
            return er.AllBouts.FirstOrDefault(b => b.ID == boutID);
        }

        /// <summary>
        /// Saves the round and shows it again, with the event's tabs and buttons.
        /// </summary>
        private void SaveAndUpdate()
        {
            try
            {
                UnitOfWork.Save();
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
            }
            UpdateElimViewCommand();
        }

        // ---- commands ----

        public void UpdateElimViewCommand()
        {
            m_view.UpdateRound(UnitOfWork, Round);
            m_evPres.UpdateEventViewCommand();
        }

        public void FindCompetitorCommand()
        {
            m_view.SetSelectedCompetitorID(m_view.GetSelectedCompetitorID());
        }

        public void ClearFoundCompetitorCommand()
        {
            m_view.SetSelectedCompetitorID(0);
        }

        public void TurnDEWizardCommand()
        {
            m_view.ShowTurnDEWizard(Round);
            SaveAndUpdate();
        }

        public void AssignStripsCommand()
        {
            if (m_view.AssignStrips(Round))
                SaveAndUpdate();
        }

        /// <summary>
        /// The tables to be fenced whose bouts all have their two competitors (or a bye): those
        /// whose referees can be assigned.
        /// </summary>
        private static IEnumerable<TreeTable> UnfencedTables(EliminationRound er)
        {
            return er.Trees.SelectMany(t => t.Tables)
                     .Where(t => !t.AllBoutsFenced && t.Bouts.All(b => b.TopBye || b.BottomBye || (b.Competitor1 != null && b.Competitor2 != null)))
                     .ToList();
        }

        public void AssignRefsByBoutCommand()
        {
            EliminationRound er = Round;
            if (m_view.AssignRefereesByBout(UnitOfWork, er, UnfencedTables(er)))
                SaveAndUpdate();
        }

        /// <summary>
        /// Assigns the referees of the tables fenced in parts (all unfenced tables when none is).
        /// </summary>
        public void AssignRefsByPartCommand()
        {
            EliminationRound er = Round;
            List<TreeTable> tables = UnfencedTables(er).Where(t => t.NumParts > 1).ToList();
            if (m_view.AssignRefereesByBout(UnitOfWork, er, tables.Count > 0 ? tables : UnfencedTables(er)))
                SaveAndUpdate();
        }

        /// <summary>
        /// The call report of the bouts to be fenced now.
        /// </summary>
        public void CallReportCommand()
        {
            EliminationRound er = Round;
            m_view.ShowCallReport(er.AllBouts.Where(b => b.IsActive).ToList(), er.ParentEvent);
        }

        public void ViewStripAssignmentsCommand()
        {
            EliminationRound er = Round;
            m_view.ShowStripAssignments(er, er.GetStripAssignments());
        }

        public void PrintTableauCommand()
        {
            m_view.PrintTableau(Round);
        }

        /// <summary>
        /// Prints score sheets and marks the printed bouts.
        /// </summary>
        public void PrintBoutsCommand()
        {
            IEnumerable<EliminationBout> printed = m_view.PrintBouts(Round);
            if (printed == null)
                return;
            foreach (EliminationBout b in printed)
                b.IsPrinted = true;
            SaveAndUpdate();
        }

        public void PrintBlankBoutCommand()
        {
            m_view.PrintBlankBout(Round);
        }

        public void ResultsSoFarCommand()
        {
            m_view.ShowResultsSoFar(Round);
        }

        /// <summary>
        /// Adds the fence-off for third, or removes it once the operator confirms.
        /// </summary>
        public void ToggleFenceOffCommand()
        {
            if (IsReadOnly || !CanChangeFenceOff)
                return;
            EliminationRound er = Round;
            if (er.HasFenceOff)
            {
                if (!m_view.ConfirmFenceOffRemoval())
                    return;
                er.SetFenceOff(false);
            }
            else
            {
                er.SetFenceOff(true);
            }
            m_view.UpdateViewSets(er.Behavior);
            SaveAndUpdate();
        }

        /// <summary>
        /// Fences the rest of the round with random scores (after the operator confirms).
        /// </summary>
        public void RandomScoresCommand()
        {
            if (IsReadOnly || !m_view.ConfirmFillWithRandomScores())
                return;
            EliminationRound er = Round;
            int max = er.MaxScore;
            EliminationBout b;
            while ((b = er.AllBouts.FirstOrDefault(x => x.IsActive)) != null)
            {
                bool topWins = m_random.Next(2) == 0;
                int parts = er.ScoreSheet == ScoreSheetType.ThreeFifteen ? 2 : 1;
                List<BoutScore> top = new List<BoutScore>();
                List<BoutScore> bot = new List<BoutScore>();
                for (int p = 0; p < parts; p++)
                {
                    int loser = m_random.Next(max);
                    top.Add(new BoutScore(topWins ? max : loser, topWins));
                    bot.Add(new BoutScore(topWins ? loser : max, !topWins));
                }
                er.SetScores(b, top, bot);
            }
            SaveAndUpdate();
        }

        public void SwapCompetitorsCommand()
        {
            if (IsReadOnly)
                return;
            EliminationRound er = Round;
            IEnumerable<Competitor> comps = m_view.GetCompetitorsToSwap(er.GetSwappableCompetitors());
            if (comps == null)
                return;
            List<Competitor> two = comps.ToList();
            if (two.Count != 2)
                return;
            er.SwapCompetitors(two[0], two[1]);
            SaveAndUpdate();
        }

        public void EditBoutCommand(long boutID)
        {
            if (IsReadOnly)
                return;
            m_view.EditBout(UnitOfWork, boutID, Round.ParentEvent.ParentTournament);
        }

        /// <summary>
        /// Opens the bout's options, in a finished round too: the form keeps a finished team
        /// match read-only.
        /// </summary>
        public void EditBoutOptionsCommand(long boutID)
        {
            EliminationBout b = FindBout(Round, boutID);
            if (b == null)
                return;
            m_view.EditBoutOptions(UnitOfWork, b);
            SaveAndUpdate();
        }

        /// <summary>
        /// Writes what the active bout list edits (on strip, printed, strip, referee) to the bout.
        /// </summary>
        public void BoutPropertyChangedCommand(ElimBoutViewModel vm)
        {
            if (IsReadOnly)
                return;
            EliminationBout b = FindBout(Round, vm.ID);
            if (b == null)
                return;
            b.OnStrip = vm.OnStrip;
            b.IsPrinted = vm.Printed;
            b.StripNum = vm.StripNum ?? "";
            b.Referee1 = vm.Referee1 == null ? null : vm.Referee1.Referee;
            try
            {
                UnitOfWork.Save();
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
            }
        }

        /// <summary>
        /// Adds the referees the operator picks to the tournament and the round; the first of
        /// them, or null.
        /// </summary>
        public RefereeViewModel OnNewReferee(IRefereeNameBuilder nb)
        {
            EliminationRound er = Round;
            Tournament t = er.ParentEvent.ParentTournament;
            IEnumerable<Person> people = m_view.GetNewReferes(UnitOfWork, t);
            if (people == null)
                return null;
            Referee first = null;
            foreach (Person p in people)
            {
                Referee r = t.AddReferee(p);
                er.AddReferee(r);
                if (first == null)
                    first = r;
            }
            if (first == null)
                return null;
            RefereeViewModel vm = new RefereeViewModel(first, er.ParentEvent.Weapon, nb);
            m_refViewModels.Add(vm);
            return vm;
        }

        public void OnSetupTeamMatch(ElimBoutViewModel vm)
        {
            if (IsReadOnly)
                return;
            EliminationBout b = FindBout(Round, vm.ID);
            if (b == null)
                return;
            m_view.SetupTeamMatch(UnitOfWork, b);
            SaveAndUpdate();
        }
    }
}
