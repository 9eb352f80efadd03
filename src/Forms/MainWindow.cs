/*
 * Shows the open tournament with one tab per event and routes the menu commands to
 * MainWindowPresenter, which holds the tournament and its unit of work. Most menu handlers run
 * their work through RunGuarded, so database and program errors become messages instead of ending
 * the program, and then call UpdateView. UpdateView rebuilds the title, the enabled menu items,
 * the autosave timer and the event tabs from the presenter's tournament. The startup tournament is
 * loaded only when the window is first shown. Report exports build each report in a grid that is
 * never shown and write that grid to a file through GridManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Db;
using ValneTix.Model.LiveResults;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.LiveResults;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The program's main window: the menu bar and the open tournament with its events.
    /// </summary>
    public partial class MainWindow : FTForm, IMainView
    {
        /// <summary>
        /// Made in the constructor with this window as its view; every menu action reads the
        /// tournament and unit of work from it.
        /// </summary>
        private readonly MainWindowPresenter m_pres;
        private readonly string m_startFile;
        private readonly bool m_newFile;

        /// <summary>
        /// The root of the event tabs' command maps; it has no commands of its own.
        /// </summary>
        private readonly CommandMap m_commandMap = new CommandMap(null);

        /// <summary>
        /// The UI supplies the live results serializer that the publisher resolves.
        /// </summary>
        static MainWindow()
        {
            // A static constructor runs before the first MainWindow is made, so the serializer is
            // registered before any window subscribes to publish failures.
            IoC.Register<ILiveResultDataSerializer>(() => new LiveResultDataSerializer());
        }

        /// <summary>
        /// filename is a tournament file to load at start (or empty); newFile tells that the
        /// database file was just made, so the window starts with a new tournament.
        /// </summary>
        public MainWindow(string filename, bool newFile)
        {
            m_startFile = filename;
            m_newFile = newFile;
            InitializeComponent();
            FontFixer.FixFonts(this);
            // The presenter is made after InitializeComponent, so the controls exist before the
            // presenter and its events can reach the view.
            m_pres = new MainWindowPresenter(this);
            // A renamed event redraws the whole view, because UpdateEventTabs is what sets each
            // tab's text from the event name.
            m_pres.EventNameChanged += ev => UpdateView();
            SetPresenter(m_pres);
            // Empty when no database is open.
            lblDatabase.Text = Database.Current != null ? Database.Current.FileName : "";
            // PublishFailed is static; the handler is removed on Disposed so the static event
            // stops holding and calling a disposed window.
            LiveResultPublisher.PublishFailed += OnPublishFailed;
            Disposed += delegate { LiveResultPublisher.PublishFailed -= OnPublishFailed; };
            // Shows the state before MainWindow_Shown loads a tournament.
            UpdateView();
        }

        /// <summary>
        /// A failed publish of the live results is shown; the program goes on.
        /// </summary>
        private void OnPublishFailed(Exception ex)
        {
            UIUtil.ShowError(Strings.MainWindow_PublishError + Environment.NewLine + ex.Message, "Publish");
        }

        public MainWindowPresenter Presenter
        {
            get { return m_pres; }
        }

        public void SaveAfterRoundFinished()
        {
            // Saves only when the preference is on, to the presenter's current file name; a failed
            // save is shown by SaveTournamentFile.
            if (UIPreferences.SaveAfterRound)
                SaveTournamentFile(m_pres.GetTournamentFileName());
        }

        public void ShowDatabaseException(FTDatabaseException ex)
        {
            // A lost server ends the program once the error is acknowledged.
            if (ex.ErrorCode == FTErrorCode.DbConnectionLost && AppInitializer.UseServer)
                UIUtil.ShowError(FTErrorCode.CONNECTION_FAILED, "Database");
            else
                UIUtil.ShowError(ex, "Database");
        }

        /// <summary>
        /// Shows the open tournament: the title, the panel and the menu items that need one.
        /// </summary>
        public void UpdateView()
        {
            Tournament t = m_pres.Tournament;
            // Almost every menu state below follows from whether a tournament is open.
            bool open = t != null;
            Text = open ? "ValneTix HS - " + t.Name : "ValneTix HS";
            pnlTournament.Visible = open;
            mnuCloseTourn.Enabled = open;
            mnuSaveTournFile.Enabled = open;
            mnuTournament.Enabled = open;
            mnuEvents.Enabled = open;
            mnuReports.Enabled = open;
            // A check-in station keeps loading, the competitor list and printing; it makes no
            // tournament or event and does not reset the shared database.
            mnuNewTourn.Enabled = !AppInitializer.CheckInMode;
            mnuNewEvent.Enabled = !AppInitializer.CheckInMode;
            mnuResetDatabase.Enabled = !AppInitializer.CheckInMode;
            mnuFeeds.Enabled = open && !AppInitializer.CheckInMode;
            // Autosave runs only with a tournament open and a positive number of minutes.
            timerAutosave.Enabled = open && UIPreferences.AutosaveMinutes > 0;
            if (timerAutosave.Enabled)
                timerAutosave.Interval = UIPreferences.AutosaveMinutes * 60000;
            if (!open)
            {
                // With no tournament, every event tab is removed and its event presenter dropped.
                UpdateEventTabs(null);
                return;
            }

            lblTournName.Text = t.Name;
            lblTournInfo.Text = string.Format("{0}   {1} - {2}   {3}", t.Location, t.StartDate.ToShortDateString(),
                t.EndDate.ToShortDateString(), t.Authority != null ? t.Authority.Abbreviation : "");
            UpdateEventTabs(t);
            // Event notes need a selected tab; tabEvents_SelectedIndexChanged keeps this up to
            // date when the selection changes.
            mnuEventNotes.Enabled = tabEvents.SelectedIndex >= 0;
            // The competitor list needs at least one event.
            mnuCompetitors.Enabled = m_pres.Tournament.Events.Count > 0;
        }

        /// <summary>
        /// Keeps one tab per event of the open tournament, in its order, each holding the event's
        /// EventControl (found by EventID); a new tab shows its event at once, and the others are
        /// shown again as the unit of work now holds them.
        /// </summary>
        private void UpdateEventTabs(Tournament t)
        {
            // Runs backwards so that RemoveAt does not shift the pages still to be checked;
            // removing index 2 of 4 leaves indexes 0 and 1 in place.
            for (int i = tabEvents.TabPages.Count - 1; i >= 0; i--)
            {
                long evID = GetEventControl(tabEvents.TabPages[i]).EventID;
                if (t == null || !t.Events.Any(e => e.ID == evID))
                {
                    TabPage gone = tabEvents.TabPages[i];
                    // Mono selects the next control while a page holding the focus goes, before the
                    // tab control drops the page from its selection: the focus leaves it first.
                    if (ActiveControl != null && gone.Contains(ActiveControl))
                        ActiveControl = tabEvents;
                    tabEvents.TabPages.RemoveAt(i);
                    // The presenter forgets the event's presenter before the page and its
                    // EventControl are disposed.
                    m_pres.RemoveEventPresenter(evID);
                    gone.Dispose();
                }
            }
            if (t == null)
                return;
            // After this pass, tab i holds event i for every event, in the tournament's order.
            for (int i = 0; i < t.Events.Count; i++)
            {
                FencingEvent ev = t.Events[i];
                TabPage page = FindEventTab(ev.ID);
                if (page == null)
                {
                    page = new TabPage();
                    page.Controls.Add(new EventControl(ev.ID, this, m_pres, m_commandMap) { Dock = DockStyle.Fill });
                    // The index is capped at the page count, where Insert appends.
                    tabEvents.TabPages.Insert(Math.Min(i, tabEvents.TabPages.Count), page);
                    // Mono keeps the selected index across an insert at or before it: the new tab
                    // is then selected while the page that had the index stays shown. The page
                    // after it is selected first, so that selecting the new tab shows it.
                    if (tabEvents.SelectedTab == page && tabEvents.TabCount > 1)
                    {
                        tabEvents.SelectedIndex = tabEvents.SelectedIndex + 1;
                        tabEvents.SelectedTab = page;
                    }
                }
                else if (tabEvents.TabPages.IndexOf(page) != i)
                {
                    tabEvents.TabPages.Remove(page);
                    tabEvents.TabPages.Insert(i, page);
                }
                page.Text = EventNameBuilder.Build(ev);
                // The event's view is refreshed for new and existing tabs alike.
                m_pres.UpdateEventView(ev.ID);
            }
        }

        private static EventControl GetEventControl(TabPage page)
        {
            // Every event tab holds its EventControl as its first control, as UpdateEventTabs adds
            // it; any other first control makes this cast throw.
            return (EventControl)page.Controls[0];
        }

        private TabPage FindEventTab(long eventID)
        {
            // The first tab whose EventControl has the ID, or null when no tab has it.
            return tabEvents.TabPages.Cast<TabPage>().FirstOrDefault(p => GetEventControl(p).EventID == eventID);
        }

        /// <summary>
        /// The event of the selected tab, or null.
        /// </summary>
        private FencingEvent SelectedEvent
        {
            get
            {
                // Also null when the selected tab's event is no longer in the tournament.
                if (tabEvents.SelectedTab == null || m_pres.Tournament == null)
                    return null;
                long evID = GetEventControl(tabEvents.SelectedTab).EventID;
                return m_pres.Tournament.Events.FirstOrDefault(e => e.ID == evID);
            }
        }

        /// <summary>
        /// Shows the round's tab in its event's tab, at the pool (0 for none).
        /// </summary>
        public void ShowPoolRoundTab(long roundID, int poolNum)
        {
            // The event is found by which of its rounds has the ID; nothing happens without a
            // tournament or a tab for that event.
            FencingEvent ev = m_pres.Tournament == null ? null : m_pres.Tournament.Events.FirstOrDefault(e => e.Rounds.Any(r => r.ID == roundID));
            TabPage page = ev == null ? null : FindEventTab(ev.ID);
            if (page == null)
                return;
            tabEvents.SelectedTab = page;
            GetEventControl(page).ShowPoolRoundTab(roundID, poolNum);
        }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
            RunGuarded(delegate
            {
                // Start order: a file named at start comes first, then a new tournament for a
                // freshly made database (never on a check-in station), else the last tournament is
                // reopened.
                if (!string.IsNullOrEmpty(m_startFile))
                    m_pres.LoadTournamentFile(m_startFile);
                else if (m_newFile && !AppInitializer.CheckInMode)
                    NewTournament();
                else
                    m_pres.OpenLastTournament();
            });
            // Runs even when loading failed, so the view matches whatever the presenter holds.
            UpdateView();
        }

        private void NewTournament()
        {
            // The presenter makes the tournament, but it is added only when the dialog ends with
            // OK; on Cancel it is never added.
            Tournament t = m_pres.CreateTournament();
            using (EditTournamentForm dlg = new EditTournamentForm(m_pres.UnitOfWork, t))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    m_pres.AddTournament(t);
            }
        }

        private void SaveTournamentFile(string fileName)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Any exception while saving shows the same message, and the cursor is restored in
                // every case.
                m_pres.SaveTournamentFile(fileName);
            }
            catch (Exception)
            {
                UIUtil.ShowError(Strings.MainWindow_UnableToSave, "Save");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs a menu action, showing a database error or a program error instead of ending.
        /// </summary>
        private void RunGuarded(Action action)
        {
            try
            {
                // FTDatabaseException is caught before FTException so that database errors go
                // through ShowDatabaseException; exceptions of any other type are not caught here.
                action();
            }
            catch (FTDatabaseException ex)
            {
                ShowDatabaseException(ex);
            }
            catch (FTException ex)
            {
                UIUtil.ShowError(ex, "MainWindow");
            }
        }

        private void mnuNewTourn_Click(object sender, EventArgs e)
        {
            RunGuarded(NewTournament);
            UpdateView();
        }

        private void mnuOpenTourn_Click(object sender, EventArgs e)
        {
            RunGuarded(delegate
            {
                using (TournamentDatabaseForm dlg = new TournamentDatabaseForm())
                {
                    // OK opens the chosen tournament and Retry loads one from a file instead.
                    DialogResult result = dlg.ShowDialog(this);
                    // Runs after every result, before a tournament is opened, since the open
                    // tournament may have been deleted in the dialog.
                    CloseTournamentIfDeleted();
                    if (result == DialogResult.OK)
                        m_pres.OpenTournament(dlg.SelectedTournamentID);
                    else if (result == DialogResult.Retry)
                        LoadTournamentFile();
                }
            });
            UpdateView();
        }

        /// <summary>
        /// Closes the open tournament when it was deleted from the tournament database.
        /// </summary>
        private void CloseTournamentIfDeleted()
        {
            if (m_pres.Tournament == null)
                return;
            try
            {
                // A ConcurrencyError while refreshing is taken to mean the tournament is gone; any
                // other error is rethrown to the caller's RunGuarded.
                m_pres.RefreshTournament();
            }
            catch (FTException ex)
            {
                if (ex.ErrorCode != FTErrorCode.ConcurrencyError)
                    throw;
                UIUtil.ShowInfo(Strings.MainWindow_TournDeletedMsg, Strings.MainWindow_TournDeletedTitle);
                m_pres.CloseTournament();
            }
        }

        private void mnuCloseTourn_Click(object sender, EventArgs e)
        {
            // Not guarded: the view updates right after closing.
            m_pres.CloseTournament();
            UpdateView();
        }

        private void mnuLoadTournFile_Click(object sender, EventArgs e)
        {
            RunGuarded(LoadTournamentFile);
            UpdateView();
        }

        private void LoadTournamentFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Strings.General_LoadTournFileMask;
                dlg.Title = Strings.General_LoadTournFileTitle;
                dlg.InitialDirectory = PathManager.TournamentsPath;
                // Cancel loads nothing and leaves the open tournament as it was.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    m_pres.LoadTournamentFile(dlg.FileName);
                }
                catch (FTException ex)
                {
                    // A failed load is shown here with its error code's text and not rethrown, so
                    // RunGuarded never sees it.
                    UIUtil.ShowError(Strings.MainWindow_UnableToLoadTourn + Environment.NewLine + ErrorCodeStrings.Get(ex.ErrorCode), "Load");
                }
            }
        }

        private void mnuSaveTournFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = Strings.General_SaveTournFileMask;
                dlg.Title = Strings.General_SaveTournFileTitle;
                dlg.InitialDirectory = PathManager.TournamentsPath;
                // Only the file part of the presenter's file name is offered; the folder comes
                // from TournamentsPath.
                dlg.FileName = System.IO.Path.GetFileName(m_pres.GetTournamentFileName());
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    SaveTournamentFile(dlg.FileName);
            }
        }

        private void mnuResetDatabase_Click(object sender, EventArgs e)
        {
            // The reset is refused while a tournament is open.
            if (m_pres.Tournament != null)
            {
                UIUtil.ShowWarning(Strings.MainWindow_CloseTournBeforeReset);
                return;
            }
            // The reset runs only after this confirmation dialog ends with OK.
            using (ResetDatabaseForm dlg = new ResetDatabaseForm())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            RunGuarded(delegate
            {
                m_pres.ResetDatabase();
                UIUtil.ShowInfo(Strings.MainWindow_ResetDatabaseComplete, Strings.MainWindow_ResetDatabase);
            });
            UpdateView();
        }

        private void mnuPreferences_Click(object sender, EventArgs e)
        {
            RunGuarded(delegate
            {
                using (EditPrefsForm dlg = new EditPrefsForm())
                {
                    // Read before the dialog so that a changed language can be detected after OK;
                    // it is only reported here, not applied.
                    string language = UIPreferences.Language;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    // Preferences are saved only on OK.
                    Preferences.Save();
                    if (language != UIPreferences.Language)
                        UIUtil.ShowInfo(Strings.MainWindow_ApplyLangChanges, Strings.MainWindow_ChangeLanguage);
                }
            });
            UpdateView();
        }

        /// <summary>
        /// The tournament's live results feeds and the remote monitor; the feeds are saved and
        /// published by the dialog.
        /// </summary>
        private void mnuFeeds_Click(object sender, EventArgs e)
        {
            RunGuarded(delegate
            {
                using (FeedConfigForm dlg = new FeedConfigForm(m_pres.Tournament.ID))
                    dlg.ShowDialog(this);
                // The dialog saves the feeds itself; the tournament is reloaded afterwards so the
                // window sees the change.
                m_pres.RefreshTournament();
            });
            UpdateView();
        }

        private void mnuNotes_Click(object sender, EventArgs e)
        {
            Tournament t = m_pres.Tournament;
            using (TournamentNotesForm dlg = new TournamentNotesForm(t.Notes))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // The notes reach the tournament only on OK and are then saved through the
                // presenter.
                t.Notes = dlg.Notes;
            }
            RunGuarded(m_pres.SaveTournament);
        }

        private void mnuStaff_Click(object sender, EventArgs e)
        {
            Tournament t = m_pres.Tournament;
            using (TournamentStaffForm dlg = new TournamentStaffForm(t))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // All three staff values are copied only on OK, then saved together.
                t.BoutCommitteeChair = dlg.Chair;
                t.BoutCommitteeStaff = dlg.Staff;
                t.RefereeAssigners = dlg.Assigners;
            }
            RunGuarded(m_pres.SaveTournament);
        }

        private void mnuNewEvent_Click(object sender, EventArgs e)
        {
            RunGuarded(delegate
            {
                using (NewEventForm dlg = new NewEventForm(m_pres.Tournament.ID))
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                }
                // Reloaded only on OK, so UpdateView then gives the new event its own tab.
                m_pres.RefreshTournament();
            });
            UpdateView();
        }

        private void mnuCompetitors_Click(object sender, EventArgs e)
        {
            // 0 when no event tab is selected.
            long evID = SelectedEvent != null ? SelectedEvent.ID : 0;
            RunGuarded(delegate
            {
                using (CompetitorListForm dlg = new CompetitorListForm(null, m_pres.Tournament.ID, evID))
                    dlg.ShowDialog(this);
                // The list may change the tournament's events, so the tournament is reloaded
                // before the view updates.
                m_pres.RefreshTournament();
            });
            UpdateView();
        }

        private void mnuEventNotes_Click(object sender, EventArgs e)
        {
            FencingEvent ev = SelectedEvent;
            if (ev == null)
                return;
            using (EventNotesForm dlg = new EventNotesForm(ev))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            RunGuarded(m_pres.SaveTournament);
        }

        private void tabEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            mnuEventNotes.Enabled = tabEvents.SelectedIndex >= 0;
        }

        private void mnuPointRanks_Click(object sender, EventArgs e)
        {
            RunGuarded(delegate
            {
                using (ViewPointRanksForm dlg = new ViewPointRanksForm(m_pres.UnitOfWork, m_pres.Tournament.ID))
                    dlg.ShowDialog(this);
                // The tournament is saved after the point ranks dialog closes, whatever its
                // result.
                m_pres.SaveTournament();
            });
            UpdateView();
        }

        private void mnuReferees_Click(object sender, EventArgs e)
        {
            RunGuarded(delegate
            {
                using (TournRefereeListForm dlg = new TournRefereeListForm(m_pres.UnitOfWork, m_pres.Tournament.ID))
                    dlg.ShowDialog(this);
            });
        }

        #region Reports menu

        private void ShowReport(TabularReport report)
        {
            using (ReportForm dlg = new ReportForm(report))
                dlg.ShowDialog(this);
        }

        private void mnuResultsReport_Click(object sender, EventArgs e)
        {
            Tournament t = m_pres.Tournament;
            // The results report needs at least one finished event.
            if (!t.Events.Any(ev => ev.IsFinished))
            {
                // The caption is the menu text without its mnemonic marker: "&Results" becomes
                // "Results".
                UIUtil.ShowInfo(Strings.MainWindow_NoFinishedEvents, mnuResultsReport.Text.Replace("&", ""));
                return;
            }
            RunGuarded(() => ShowReport(new TournamentResultsReport(t)));
        }

        private void mnuQualifierReport_Click(object sender, EventArgs e)
        {
            Tournament t = m_pres.Tournament;
            string caption = mnuQualifierReport.Text.Replace("&", "");
            // Qualifier and youth circuit events both count; the report needs at least one of them
            // to be finished.
            List<FencingEvent> quals = t.Events.Where(ev => ev.IsQualifier || ev.IsYouthCircuit).ToList();
            if (quals.Count == 0)
                UIUtil.ShowInfo(Strings.MainWindow_NoQuals, caption);
            else if (!quals.Any(ev => ev.IsFinished))
                UIUtil.ShowInfo(Strings.MainWindow_NoFinishedQualifiers, caption);
            else
                RunGuarded(() => ShowReport(new TournamentQualifierReport(t)));
        }

        private void mnuFinancialReport_Click(object sender, EventArgs e)
        {
            RunGuarded(() => ShowReport(new TournamentFinancialReport(m_pres.Tournament)));
        }

        private void mnuCompetitorReport_Click(object sender, EventArgs e)
        {
            RunGuarded(() => ShowReport(new TournamentCompetitorReport(m_pres.Tournament)));
        }

        private void mnuScheduleReport_Click(object sender, EventArgs e)
        {
            RunGuarded(() => ShowReport(new EventScheduleReport(m_pres.Tournament)));
        }

        private void mnuPrintBlankForms_Click(object sender, EventArgs e)
        {
            using (PrintBlankFormsForm dlg = new PrintBlankFormsForm())
                dlg.ShowDialog(this);
        }

        /// <summary>
        /// Saves the referee usage of each finished event: one file per event into a folder, or
        /// all events in one file, whose round columns run to the most rounds of any event.
        /// </summary>
        private void mnuExportRefReports_Click(object sender, EventArgs e)
        {
            Tournament t = m_pres.Tournament;
            List<FencingEvent> events = t.Events.Where(ev => ev.IsFinished).ToList();
            if (events.Count == 0)
            {
                UIUtil.ShowInfo(Strings.MainWindow_NoFinishedEvents, Strings.MainWindow_RefReportsCaption);
                return;
            }

            RunGuarded(delegate
            {
                // The reports are built before the user is asked, one per finished event.
                List<RefereeUsageReport> reports = events.Select(ev => new RefereeUsageReport(ev, true)).ToList();
                bool bSingleFile = UIUtil.ShowYesNoPrompt(Strings.MainWindow_RefReportsSingleFile, Strings.MainWindow_RefReportsCaption, false);
                try
                {
                    if (bSingleFile)
                    {
                        string filename = GridManager.GetReportFilename(Strings.RefereeUsageReport_RefereeUsageReport);
                        // Cancelling the save dialog ends the export with no message.
                        if (!UIUtil.ShowSaveReportDialog(false, ref filename))
                            return;
                        WriteReport(CombineRefereeReports(t, reports), filename);
                    }
                    else
                    {
                        string folder, ext;
                        if (!AskExportFolder(out folder, out ext))
                            return;
                        foreach (RefereeUsageReport r in reports)
                            WriteReport(r, Path.Combine(folder, GridManager.GetReportFilename(r.Title) + "." + ext));
                    }
                    UIUtil.ShowInfo(Strings.MainWindow_RefReportsCreated, Strings.MainWindow_RefReportsCaption);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    UIUtil.ShowError(Strings.GridManager_UnableToSave + Environment.NewLine + ex.Message, "Reports");
                }
            });
        }

        /// <summary>
        /// The events' referee usage reports (made with their event columns) in one, whose round
        /// columns run to the most rounds of any of them.
        /// </summary>
        internal static RefereeUsageReport CombineRefereeReports(Tournament t, List<RefereeUsageReport> reports)
        {
            // The number of columns before the round columns: 6 when the authority has divisions,
            // otherwise 5.
            int leadCols = AuthDataFactory.GetAuthData(t.Authority).HasDivisions ? 6 : 5;
            // With 5 leading columns, reports of 8 and 10 columns have 3 and 5 rounds, so the
            // combined report gets 5 round columns.
            int maxRounds = reports.Max(r => r.NumColumns - leadCols);
            // The first report is the template, so the list must not be empty; the caller only
            // builds it from a non-empty list of finished events.
            RefereeUsageReport all = new RefereeUsageReport(reports[0], t, maxRounds);
            // The rows of every report, the first included, are copied into the combined one.
            foreach (RefereeUsageReport r in reports)
                all.CopyRows(r, maxRounds);
            return all;
        }

        /// <summary>
        /// Writes each tournament report into the chosen folder, one file each in the chosen
        /// format; the results and qualifier reports only when they have finished events.
        /// </summary>
        private void mnuBulkExport_Click(object sender, EventArgs e)
        {
            string folder, ext;
            // The folder is asked before any report is built; cancelling does nothing.
            if (!AskExportFolder(out folder, out ext))
                return;
            RunGuarded(delegate
            {
                try
                {
                    foreach (TabularReport report in GetBulkReports(m_pres.Tournament))
                        WriteReport(report, Path.Combine(folder, GridManager.GetReportFilename(report.Title) + "." + ext));
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    UIUtil.ShowError(Strings.GridManager_UnableToSave + Environment.NewLine + ex.Message, "Reports");
                }
            });
        }

        internal static List<TabularReport> GetBulkReports(Tournament t)
        {
            List<TabularReport> reports = new List<TabularReport>();
            // Order: results and qualifier reports (only when they have finished events), then
            // financial, competitor and schedule reports, which are always included.
            if (t.Events.Any(ev => ev.IsFinished))
                reports.Add(new TournamentResultsReport(t));
            if (t.Events.Any(ev => ev.IsFinished && (ev.IsQualifier || ev.IsYouthCircuit)))
                reports.Add(new TournamentQualifierReport(t));
            reports.Add(new TournamentFinancialReport(t));
            reports.Add(new TournamentCompetitorReport(t));
            reports.Add(new EventScheduleReport(t));
            return reports;
        }

        private bool AskExportFolder(out string folder, out string ext)
        {
            folder = ext = null;
            using (BulkReportExportForm dlg = new BulkReportExportForm())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;
                folder = dlg.OutputPath;
                // xls is used when the dialog returns no format.
                ext = dlg.FileFormat ?? "xls";
            }
            // Preferences are saved only after OK.
            Preferences.Save();
            return true;
        }

        /// <summary>
        /// Writes a report, as ReportForm shows it, into a file of the format its extension names.
        /// </summary>
        internal static void WriteReport(TabularReport report, string filename)
        {
            // The grid is never shown and is disposed once the file is written.
            using (DataGridView grid = new DataGridView())
            {
                GridManager gridMgr = new GridManager();
                gridMgr.InitialzeGrid(grid, false, report.ShowRowNumbers, GridManager.GridFontSize.Small);
                // Columns are made before rows, since the rows are filled into the grid's columns.
                report.CreateGridColumns(gridMgr);
                report.CreateGridRows(gridMgr);
                GridManager.WriteFile(filename, report.Header, grid);
            }
        }

        #endregion

        private void timerAutosave_Tick(object sender, EventArgs e)
        {
            // Without a tournament the tick does nothing.
            if (m_pres.Tournament != null)
                SaveTournamentFile(m_pres.GetTournamentFileName());
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
