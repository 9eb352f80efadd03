/*
 * Hosts the elimination tableau for one round: a tree panel, a side list of active bouts, a bottom
 * bar of view set, size and find-competitor controls, and a toolbar of commands. The constructor
 * builds an EliminationRoundPresenter around this control as its IElimRoundView and registers the
 * presenter's commands under the same strings the designer puts in the toolbar and button Tag
 * values, which OnControlCommand receives. The presenter then calls back into the public methods
 * here to show dialogs, ask for confirmation or print. UpdateRound refreshes everything on each
 * round change, and on its first run also fills the combo boxes and subscribes to the shared
 * one-second timer. Display options are static flags on EliminationTreePanel, so every instance
 * shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;
using JetBrains.Annotations;

namespace ValneTix.UI.Forms
{
    internal partial class EliminationControl : RoundControl, IElimRoundView
    {
        /// <summary>
        /// Created in the constructor, so it exists before any command or update can reach it.
        /// </summary>
        private readonly EliminationRoundPresenter m_pres;
        /// <summary>
        /// Both authority flags stay false until the first UpdateRound, so the display menu
        /// disables divisions and ratings before that.
        /// </summary>
        private bool m_bHasDivs;
        private bool m_bHasRatings;
        /// <summary>
        /// Held in a field so Dispose removes the same delegate that UpdateRound added to the
        /// singleton timer.
        /// </summary>
        private OneSecondTickEventHandler m_tickFunc;

        /// <summary>
        /// roundID and evPres go only to the presenter; parentMap and mainView go to the base
        /// class.
        /// </summary>
        public EliminationControl(long roundID, EventPresenter evPres,
                                  CommandMap parentMap, IMainView mainView)
            : base(parentMap, mainView)
        {
            // Designer controls must exist before the presenter and the tree and list panels are
            // wired to them.
            InitializeComponent();
            FontFixer.FixFonts(this);

            m_pres = new EliminationRoundPresenter(roundID, this, evPres);
            InitCommandMap(m_pres);

            treePanel.SetPresenter(m_pres);
            activeBoutList.SetPresenter(m_pres);

            // A new TrackBar starts at 0, so assigning a stored 0 would raise no ValueChanged and
            // leave the designer's medium params in place; stepping to 1 first forces the event
            // that applies s_renderParams[0].
            if (TableauSizeIndex == 0)
                trackBarSize.Value = 1;
            // The stored index must be within 0..4, the trackbar Maximum, or the TrackBar throws.
            trackBarSize.Value = TableauSizeIndex;
        }

        /// <summary>
        /// Each key matches the Tag of a designer control, for example "PrintBouts" on the
        /// scoresheet menu item and "ViewStrips" for the strip assignment view.
        /// </summary>
        private void InitCommandMap([NotNull] EliminationRoundPresenter pres)
        {
            m_commandMap.Register("UpdateElimView", pres.UpdateElimViewCommand);
            m_commandMap.Register("FindCompetitor", pres.FindCompetitorCommand);
            m_commandMap.Register("ClearFoundCompetitor", pres.ClearFoundCompetitorCommand);
            m_commandMap.Register("TurnDEWizard", pres.TurnDEWizardCommand);
            m_commandMap.Register("AssignStrips", pres.AssignStripsCommand);
            m_commandMap.Register("AssignRefsByBout", pres.AssignRefsByBoutCommand);
            m_commandMap.Register("AssignRefsByPart", pres.AssignRefsByPartCommand);
            m_commandMap.Register("CallReport", pres.CallReportCommand);
            m_commandMap.Register("ViewStrips", pres.ViewStripAssignmentsCommand);
            m_commandMap.Register("PrintTableau", pres.PrintTableauCommand);
            m_commandMap.Register("PrintBouts", pres.PrintBoutsCommand);
            m_commandMap.Register("PrintBlank", pres.PrintBlankBoutCommand);
            m_commandMap.Register("ResultsSoFar", pres.ResultsSoFarCommand);
            m_commandMap.Register("FenceOff", pres.ToggleFenceOffCommand);
            m_commandMap.Register("RandomScores", pres.RandomScoresCommand);
            m_commandMap.Register("SwapComps", pres.SwapCompetitorsCommand);
        }

        [UsedImplicitly]
        protected override void OnControlCommand(object sender, EventArgs e)
        {
            // Overridden only to carry the attribute; routing stays in the base class.
            base.OnControlCommand(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The timer is a singleton that would otherwise keep calling OneSecondTickCallback
                // on a disposed control.
                OneSecondTimer.Instance.OneSecondTick -= m_tickFunc;
            }
            base.Dispose(disposing);
        }

        public override void UpdateRound(IUnitOfWork uow, Round r)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Throws InvalidCastException if given any round type other than EliminationRound.
            var er = (EliminationRound)r;
            var elimBehavior = er.Behavior;

            // Combo contents, the timer subscription, team hiding and authority flags are set
            // once; later updates only refresh data and enabled states.
            if (m_bFirstUpdate)
            {
                UpdateFindCompList(er);
                UpdateViewSets(elimBehavior);
                m_tickFunc = OneSecondTickCallback;
                OneSecondTimer.Instance.OneSecondTick += m_tickFunc;

                var bIsTeam = er.ParentEvent.Type == EventType.Team;
                // if this is a team event, hide some features
                if (bIsTeam)
                {
                    butTurnDEWizard.Visible = false;
                    butPrintBouts.Visible = false;
                    butDisplayRatings.Visible = false;
                }
                // The authority decides whether the division and rating display options can be
                // enabled in butDisplayOpts_DropDownOpening.
                var authData = AuthDataFactory.GetAuthData(er.ParentEvent.Authority);
                m_bHasDivs = authData.HasDivisions;
                m_bHasRatings = authData.WeaponRatingFactory != null;
            }

            // The static name builder is passed for both name parameters.
            m_pres.RefreshViewModels(er, s_nameBuilder, s_nameBuilder);
            activeBoutList.UpdateBoutList();

            treePanel.Repaint();

            base.UpdateRound(uow, r);

            // Read-only rounds disable results, wizard, strips, referees and scoresheet printing
            // on every update.
            butResultsSoFar.Enabled = !m_pres.IsReadOnly;
            butTurnDEWizard.Enabled = !m_pres.IsReadOnly;
            butStrips.Enabled = !m_pres.IsReadOnly;
            butRefs.Enabled = !m_pres.IsReadOnly;
            butPrintScoresheets.Enabled = !m_pres.IsReadOnly;

            // Check-in mode disables further, on top of the read-only settings.
            if (AppInitializer.CheckInMode)
            {
                butTurnDEWizard.Enabled = false;
                butStrips.Enabled = false;
                butRefs.Enabled = false;
                butPrintBouts.Enabled = false;
                butPrintTableau.Enabled = false;
                butTableau.Enabled = false;
                activeBoutsPanel.Visible = false;
            }

            butRefs.Visible = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Index 0 holds a none entry with value 0, so GetSelectedCompetitorID can map it to 0.
        /// Display and value members are set before DataSource so the binding uses them.
        /// </summary>
        private void UpdateFindCompList(Round r)
        {
            var noneString = Strings.EliminationControl_NoneString;

            IEnumerable<Competitor> comps = m_pres.GetRoundCompetitors(r);
            var itemList = new List<ItemInList<long>>();
            itemList.Add(new ItemInList<long>(0, noneString));
            itemList.AddRange(comps.Select(c => new ItemInList<long>(c.ID, NameBuilder.BuildName(c, false))));
            cbFindComp.DisplayMember = "DisplayString";
            cbFindComp.ValueMember = "Value";
            cbFindComp.DataSource = itemList;
        }

        public long GetSelectedCompetitorID()
        {
            // Covers both the none entry (index 0) and no selection (index -1).
            if (cbFindComp.SelectedIndex <= 0)
                return 0;
            return (long)cbFindComp.SelectedValue;
        }

        /// <summary>
        /// An id of 0 clears the find text; otherwise the tree jumps to the competitor's last bout.
        /// </summary>
        public void SetSelectedCompetitorID(long id)
        {
            if (id == 0)
                cbFindComp.Text = "";
            else
            {
                ElimBoutViewModel vm = m_pres.FindLastBoutWithComp(id);
                if (vm != null)
                {
                    bool bSet = treePanel.SetSelectedBout(vm);
                    // When the current view set does not contain that bout, switches to the first
                    // view set and tries once more, without checking the second result.
                    if (!bSet)
                    {
                        cbView.SelectedIndex = 0;
                        treePanel.SetSelectedBout(vm);
                    }
                }
            }
            // Runs for 0 too, so clearing also clears the tree's competitor highlight.
            treePanel.SetSelectedCompetitor(id);
        }

        public void EditBout(IUnitOfWork uow, long boutID, Tournament t)
        {
            using (var dlg = new EditElimBoutScoreForm(uow, boutID, t, m_mainView))
            {
                // Score edits made in the dialog reach OnBoutScoreChanged while it is open.
                dlg.OnBoutScoreChanged += OnBoutScoreChanged;
                dlg.ShowDialog(this);
            }
        }

        public void EditBoutOptions(IUnitOfWork uow, EliminationBout bout)
        {
            using (var dlg = new ElimBoutOptionsForm(uow, bout))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// View sets are rebuilt as new objects, so the previous selection is found again by
        /// matching ToString text; if none matches, the first set is chosen. Needs at least one
        /// view set, since setting index 0 on an empty list throws.
        /// </summary>
        public void UpdateViewSets(IEliminationBehavior eb)
        {
            var curVS = cbView.SelectedItem as ElimTreeViewSet;
            ElimTreeViewSet foundVS = null;

            cbView.Items.Clear();
            var visitor = new ViewSetFactory();
            foreach (var treeViewSet in (IEnumerable<ElimTreeViewSet>)eb.AcceptVisitor(visitor))
            {
                cbView.Items.Add(treeViewSet);
                if (curVS != null && treeViewSet.ToString() == curVS.ToString())
                    foundVS = treeViewSet;
            }
            if (foundVS != null)
                cbView.SelectedItem = foundVS;
            else
                cbView.SelectedIndex = 0;
        }

        public bool ConfirmFenceOffRemoval()
        {
            return UIUtil.ShowYesNoPrompt(Strings.EliminationControl_RemvoeFenceOff,
                                          Strings.EliminationControl_RemvoeFenceOffTitle,
                                          true);
        }

        public bool ConfirmFillWithRandomScores()
        {
            return UIUtil.ShowYesNoPrompt(Strings.EliminationControl_RandomScores,
                                          Strings.EliminationControl_RandomScoresTitle, true);
        }
        public void ShowResultsSoFar(EliminationRound r)
        {
            var report = new ResultsSoFarReport(r);
            using (var dlg = new ReportForm(report))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// True only when the dialog closes with OK.
        /// </summary>
        public bool AssignStrips(EliminationRound er)
        {
            using (var dlg = new AssignElimStripsForm(er))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same OK-only rule as AssignStrips.
        /// </summary>
        public bool AssignRefereesByBout(IUnitOfWork uow, EliminationRound er, IEnumerable<TreeTable> tables)
        {
            using (var dlg = new AssignElimRefsByBoutForm(uow, er, tables))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Print view sets come from a printer-specific visitor with medium printer params; Cancel
        /// stops, and any other result prints with the dialog's chosen params, options and view set
        /// index.
        /// </summary>
        public void PrintTableau(EliminationRound er)
        {
            var renderParams = new ElimTreePrinterRenderParamsMedium();
            var printVisitor = new PrinterViewSetFactory();
            var printViewSets = (IEnumerable<ElimTreeViewSet>)er.Behavior.AcceptVisitor(printVisitor, renderParams);
            var ev = er.ParentEvent;
            var authority = ev.Authority;
            var bIsTeam = ev.Type == EventType.Team;
            using (var dlg = new ElimTreePrintViewForm(authority, printViewSets, bIsTeam))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return;
                PrintUtil.PrintDocument(new ElimTreePrintDocument(er, dlg.RenderParams, dlg.GetOptions(), dlg.PrintViewSetIndex));
            }
        }

        public void ShowCallReport(IEnumerable<EliminationBout> bouts, FencingEvent ev)
        {
            using (var dlg = new ElimRefereeCallReportForm(bouts, ev))
            {
                dlg.ShowDialog();
            }
        }

        public void ShowTurnDEWizard(EliminationRound er)
        {
            using (var dlg = new TurnDEForm(er))
            {
                dlg.ShowDialog();
            }
        }

        public void ShowStripAssignments(EliminationRound er, IDictionary<Competitor, Tuple<string, DateTime?, int>> compStrips)
        {
            var rpt = new ElimStripAssignmentReport(er, compStrips);
            using (var dlg = new ReportForm(rpt, DefaultPrintSettings.DEStripAssignments))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Null only on Cancel; any other dialog result returns the dialog's referee list.
        /// </summary>
        public IEnumerable<Person> GetNewReferes([NotNull] IUnitOfWork uow, [NotNull] Tournament t)
        {
            using (var dlg = new AddRefereeForm(uow, t))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return null;
                return dlg.RefereesToAdd;
            }
        }

        public void SetupTeamMatch([NotNull] IUnitOfWork uow, EliminationBout bout)
        {
            // A null bout is ignored without showing anything.
            if (bout == null)
                return;
            // The last argument is true only when the round has no byes.
            var tableName = TreeTableNameBuilder.BuildLongName(bout.ParentTable.ParentTree, bout.ParentTable.TableNum, bout.ParentTable.ParentTree.ParentRound.NumByes == 0);
            // The bout position is shown one-based: BoutIndex 2 in a table of 8 bouts gives 3 and
            // 8.
            var title = string.Format(Strings.EliminationControl_TeamMatchName, bout.QuickID, tableName, bout.BoutIndex + 1, bout.ParentTable.NumBouts);
            using (var dlg = new TeamMatchSetupForm(uow, bout.TeamMatch, title, false))
            {
                dlg.ShowDialog();
            }
        }

        public IEnumerable<Competitor> GetCompetitorsToSwap([NotNull] IEnumerable<Competitor> canSwap)
        {
            // With nothing swappable, an info message is shown and null returned without opening
            // the dialog.
            if (!canSwap.Any())
            {
                UIUtil.ShowInfo(Strings.EliminationControl_NoCompsToSwap, Strings.EliminationControl_SwapCompetitors);
                return null;
            }

            var dlg = new SwapElimCompsForm(canSwap);
            var dgr = dlg.ShowDialog();
            return dgr == DialogResult.Cancel ? null : dlg.CompsToSwap;
        }

        // Displays the boutprint dialog, collates the set of checked bouts, prints them, and returns the collated bouts without the empty slots
        public IEnumerable<EliminationBout> PrintBouts(EliminationRound er)
        {
            // Returns null on cancel, when collation yields no bouts, or when printing reports
            // failure.
            using (var dlg = new ElimBoutPrintingForm(er))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return null;
                var collatedBouts = BoutCollater.CollateBouts(dlg.BoutsToPrint, ElimBoutPrintOptions.NumCollatePages);
                if (!collatedBouts.Any())
                {
                    MessageBox.Show(Strings.EliminationControl_NoBouts, Strings.EliminationControl_PrintBouts);
                    return null;
                }
                var pd = new ElimBoutScoreSheetPrintDoc(er, collatedBouts, er.ScoreSheet, ElimBoutPrintOptions.FillPageWithBlankSlips);
                if (!PrintUtil.PrintDocument(pd))
                    return null;
                // Null entries are the empty slots from collation; ToList fixes the result so it
                // is not re-evaluated later.
                return collatedBouts.Where(vm => vm != null).ToList();
            }
        }

        public void PrintBlankBout(EliminationRound er)
        {
            var pd = new ElimBoutScoreSheetPrintDoc(er);
            PrintUtil.PrintDocument(pd);
        }

        // Events
        private void OnBoutScoreChanged(IUnitOfWork uow, long roundID)
        {
            // Score changes from other rounds are ignored.
            if (roundID == m_pres.RoundID)
                m_pres.UpdateElimViewCommand();
        }

        private void OneSecondTickCallback()
        {
            // Refreshing is skipped while the panel is collapsed, so the list does no work each
            // second when hidden.
            if (!activeBoutsPanel.IsCollapsed)
                activeBoutList.RefreshBouts();
        }

        private void activeBoutList_BoutClicked(ElimBoutViewModel bout)
        {
            // Same fallback as SetSelectedCompetitorID: on failure switch to the first view set
            // and retry.
            bool bSet = treePanel.SetSelectedBout(bout);
            if (!bSet)
            {
                cbView.SelectedIndex = 0;
                treePanel.SetSelectedBout(bout);
            }
        }

        private void cbView_SelectedIndexChanged(object sender, EventArgs e)
        {
            treePanel.CurViewSet = (ElimTreeViewSet)cbView.SelectedItem;
            treePanel.Repaint();
        }

        /// <summary>
        /// Static, so each new control starts at the last size chosen in any instance; 2 selects
        /// the medium params.
        /// </summary>
        [FTPreference("EliminationDisplay")]
        static int TableauSizeIndex = 2;    // medium
        /// <summary>
        /// Shared by all instances and used when refreshing view models.
        /// </summary>
        private static NameBuilder s_nameBuilder = new NameBuilder();

        // this is easier than a Dictionary, since we need constant-time indexed access for the trackbar
        static IElimTreeRenderParams[] s_renderParams = { new ElimTreeRenderParamsTiny(),
                                                     new ElimTreeRenderParamsSmall(),
                                                     new ElimTreeRenderParamsMedium(),
                                                     new ElimTreeRenderParamsLarge(),
                                                     new ElimTreeRenderParamsHuge() };
        /// <summary>
        /// The trackbar value indexes s_renderParams directly: 0 tiny up to 4 huge, so 3 selects
        /// the large params. The choice is stored back in TableauSizeIndex.
        /// </summary>
        private void trackBarSize_ValueChanged(object sender, EventArgs e)
        {
            // trackBarSize max is the index in the renderparams array
            var val = trackBarSize.Value;

            treePanel.ViewParams = s_renderParams[val];
            TableauSizeIndex = val;
        }

        /// <summary>
        /// Checkmarks are reread from the static panel flags each time the menu opens, since
        /// another instance may have changed them. Divisions and ratings show unchecked and
        /// disabled when the authority lacks them, without altering the stored flag.
        /// </summary>
        private void butDisplayOpts_DropDownOpening(object sender, EventArgs e)
        {
            butDisplayClub.Checked = EliminationTreePanel.ShowClubs;
            butDisplayDiv.Checked = m_bHasDivs && EliminationTreePanel.ShowDivisions;
            butDisplayDiv.Enabled = m_bHasDivs;
            butDisplayCountry.Checked = EliminationTreePanel.ShowCountries;
            butDisplayRatings.Checked = m_bHasRatings && EliminationTreePanel.ShowRatings;
            butDisplayRatings.Enabled = m_bHasRatings;
            butDisplayRefs.Checked = EliminationTreePanel.ShowReferees;
            butDisplayBoutStripNums.Checked = EliminationTreePanel.ShowBoutStripNums;
            butDisplayBoutTimes.Checked = EliminationTreePanel.ShowBoutTimes;
            butDisplaySeqNums.Checked = EliminationTreePanel.ShowBoutNums;
            butDisplayBoutIDs.Checked = EliminationTreePanel.ShowBoutIDs;
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked before Click fires, so the new state is copied
        /// to the shared flag and the tree repainted; the handlers below follow the same pattern.
        /// </summary>
        private void butDisplayClub_CheckedChanged(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowClubs = butDisplayClub.Checked;
            treePanel.Repaint();
        }

        private void butDisplayDiv_CheckedChanged(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowDivisions = butDisplayDiv.Checked;
            treePanel.Repaint();
        }

        private void butDisplayCountry_CheckedChanged(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowCountries = butDisplayCountry.Checked;
            treePanel.Repaint();
        }

        private void butDisplayRatings_Click(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowRatings = butDisplayRatings.Checked;
            treePanel.Repaint();
        }

        private void butDisplayRefs_Click(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowReferees = butDisplayRefs.Checked;
            treePanel.Repaint();
        }

        private void butDisplayBoutStripNums_Click(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowBoutStripNums = butDisplayBoutStripNums.Checked;
            treePanel.Repaint();
        }

        private void butDisplayBoutTimes_Click(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowBoutTimes = butDisplayBoutTimes.Checked;
            treePanel.Repaint();
        }

        private void butDisplayBoutIDs_Click(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowBoutIDs = butDisplayBoutIDs.Checked;
            treePanel.Repaint();
        }

        private void butDisplaySeqNums_Click(object sender, EventArgs e)
        {
            EliminationTreePanel.ShowBoutNums = butDisplaySeqNums.Checked;
            treePanel.Repaint();
        }

        /// <summary>
        /// The fence-off item mirrors the presenter's state and can be toggled only when the round
        /// is writable and the presenter allows the change.
        /// </summary>
        private void butTableau_DropDownOpening(object sender, EventArgs e)
        {
            var readOnly = m_pres.IsReadOnly;
            butFenceOff.Checked = m_pres.HasFenceOff;
            butFenceOff.Enabled = !readOnly && m_pres.CanChangeFenceOff;
            butRandomScores.Enabled = !readOnly;
            butSwapComps.Enabled = !readOnly;
        }
    }
}
