/*
 * Shows one pool round as a tab-based view and acts as the IPoolRoundView for a PoolRoundPresenter
 * created in the constructor. Controls carry a command key in their Tag, and their events go
 * through OnControlCommand to the presenter command registered under that key. The presenter calls
 * UpdateRound, which picks one of three paths: setup mode (editable layout controls over the
 * temporary pools), the summary tab (read-only layout controls over the real pools) or the running
 * scores tab (pool list plus a PoolGrid for the selected pool). The flags
 * m_bLastUpdateWasSetupMode, m_bDidInitRunningView and m_bDidInitSetupSummmaryView decide when a
 * path rebuilds its controls rather than just refreshing them. The remaining public methods are
 * callbacks the presenter uses to open dialogs, ask for confirmation and read input.
 * Conflict-highlight settings are static preference fields shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using JetBrains.Annotations;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;
using ValneTix.UI.Properties;
using ValneTix.Common;

namespace ValneTix.UI.Forms
{
  /// <summary>
  /// Inherits m_commandMap, m_bFirstUpdate and OnControlCommand dispatch from RoundControl, because
  /// none of them is declared in this class.
  /// </summary>
  class PoolControl : RoundControl, IPoolRoundView
  {
    /// <summary>
    /// Created once in the constructor and bound to this view. Every registered command and every
    /// forwarding handler below goes through it.
    /// </summary>
    private PoolRoundPresenter m_pres;

    /// <summary>
    /// The order matters here. InitializeComponent must run first so that the text boxes and grid
    /// exist. The presenter is built next, and InitCommandMap reads its command members, so it has
    /// to come after the presenter.
    /// </summary>
    public PoolControl(long roundID, EventPresenter evPres, CommandMap parentMap, IMainView mainView) : base(parentMap, mainView)
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();
      // Mono's finalizer of a tool strip text box lays it out again with a freed font, which ends
      // the program once an aborted round's tab is collected: they are disposed or not at all.
      GC.SuppressFinalize(txtStrip);
      GC.SuppressFinalize(txtSchedTime);
      
      FontFixer.FixFonts(this);
      // Mono sizes an empty ToolStripTextBox by its text, to nothing: keep the strip and time boxes typeable.
      txtStrip.TextBox.MinimumSize = new Size(40, 0);
      txtSchedTime.TextBox.MinimumSize = new Size(60, 0);

      // The presenter receives this view, so the view's controls must already exist before any
      // callback from the presenter can arrive.
      m_pres = new PoolRoundPresenter(roundID, this, evPres);

      InitCommandMap(m_pres);

      // TrackBar starts at 0, so setting 1 raises ValueChanged, and trackBarSize_ValueChanged
      // installs s_renderParams[1], the medium render parameters.
      trackBarSize.Value = 1;
    }

    /// <summary>
    /// Maps string keys to presenter commands. Each key must match a Tag string set in
    /// InitializeComponent (for example butWithdraw uses "WithdrawCompetitor") or a key passed to
    /// InvokeCommand, or the control will reach no command.
    /// </summary>
    private void InitCommandMap(PoolRoundPresenter pres)
    {
      m_commandMap.Register("UpdatePoolView",           pres.UpdatePoolViewCommand);
      // Both lbPoolList and tabControl use "ChangePool" as their Tag, so picking a pool or
      // switching tabs runs this command. SwitchToPool also calls it directly.
      m_commandMap.Register("ChangePool",               pres.ChangePoolCommand);

      // Setup & summary mode
      InitCommandMapSetupMode(pres);

      // Scoring mode:
      m_commandMap.Register("SetupTeamMatch",           pres.SetupTeamMatchCommand);
      m_commandMap.Register("AddLatecomer",             pres.AddLatecomerCommand);
      m_commandMap.Register("SetStripNum",              pres.SetStripNumCommand);
      m_commandMap.Register("SetSchedTime",             pres.SetSchedTimeCommand);
      m_commandMap.Register("FindCompetitor",           pres.FindCompetitorCommand);
      m_commandMap.Register("ClearFoundCompetitor",     pres.ClearFoundCompetitorCommand);
      m_commandMap.Register("WithdrawCompetitor",       pres.WithdrawCompetitorCommand);
      m_commandMap.Register("UnwithdrawCompetitor",     pres.UnwithdrawCompetitorCommand);
      m_commandMap.Register("ReorderComps",             pres.ReorderCompetitorsCommand);
      m_commandMap.Register("MoveComps",                pres.MoveCompetitorsBetweenPoolsCommand);
      m_commandMap.Register("ClearScores",              pres.ClearPoolScoresCommand);
      m_commandMap.Register("RandomScores",             pres.FillWithRandomScoresCommand);
      m_commandMap.Register("BulkRandomScores",         pres.FillBulkWithRandomScoresCommand);
      m_commandMap.Register("ViewBoutOrder",            pres.ViewBoutOrderCommand);
      m_commandMap.Register("PrintSinglePool",          pres.PrintSinglePoolCommand);
      m_commandMap.Register("SetScoresVerified",        pres.SetScoresVerifiedCommand);
      m_commandMap.Register("ExportVSM",                pres.ExportToVSMCommand);
      m_commandMap.Register("ImportVSM",                pres.ImportFromVSMCommand);
      // UpdateRound puts this key on butPrintSinglePool for fixed or rotating ABC team types, so
      // that button then runs the label command instead of the single-pool print.
      m_commandMap.Register("PrintLabels",              pres.PrintPoolLabelsCommand);
    }

    /// <summary>
    /// Keys used by the setup toolbar and the setup/summary page buttons. "PrintPools" is also the
    /// Tag of butPrintScoresheets on the scores page.
    /// </summary>
    private void InitCommandMapSetupMode(PoolRoundPresenter pres)
    {
      m_commandMap.Register("PrintPools",               pres.PrintPoolsCommand);
      m_commandMap.Register("AssignStrips",             pres.AssignStripsCommand);
      m_commandMap.Register("ViewPoolAssignments",      pres.ViewPoolAssignmentsCommand);
      m_commandMap.Register("ViewRefPoolAssignments",   pres.ViewRefPoolAssignmentsCommand);
      m_commandMap.Register("CompleteSetup",            pres.CompleteSetupCommand);
      m_commandMap.Register("ShowLayoutLog",            pres.ShowLayoutLogCommand);
      m_commandMap.Register("PrintSeededSummary",       pres.PrintSeededSummaryCommand);
      m_commandMap.Register("PrintRandomSummary",       pres.PrintRandomSummaryCommand);
      m_commandMap.Register("PrintScoreSummary",        pres.PrintScoreSummaryCommand);
      m_commandMap.Register("PrintFormat",              pres.PrintEventFormatCommand);
      m_commandMap.Register("AssignRefs",               pres.AssignRefsCommand);
      m_commandMap.Register("ClearRefs",                pres.ClearRefsCommand);
    }

    /// <summary>
    /// Every event handler that has a command Tag is wired to this override in InitializeComponent.
    /// The override only forwards to the base class, which does the dispatch.
    /// </summary>
    [UsedImplicitly]
    protected override void OnControlCommand(object sender, EventArgs e)
    {
      base.OnControlCommand(sender, e);
    }

    /// <summary>
    /// Holds one LayoutPoolControl per pool. Index i pairs with TempPools[i] in setup mode and with
    /// Pools.ElementAt(i) in summary mode. Only FirstUpdateSetupAndSummaryModes rebuilds it.
    /// Printing, the conflict toggles, the layout search and the move handlers all read it.
    /// </summary>
    private readonly List<LayoutPoolControl> m_layoutPoolControls = new List<LayoutPoolControl>();

    /// <summary>
    /// Called by the presenter to refresh the view. It chooses one display path from the round's
    /// mode and the selected tab, then records the mode so the next call can detect a transition.
    /// </summary>
    public override void UpdateRound(IUnitOfWork uow, Round r)
    {
      var ev = r.ParentEvent;
      var pr = (PoolRound)r;

      // Kept in a field because butDisplayOpts_DropDownOpening needs it later, outside any update.
      m_bIsTeamEvent = ev.Type == EventType.Team;

      // Both strips are shown on every update. Each one sits on its own tab page, so the selected
      // tab decides which one the user sees.
      toolStripRunning.Visible = true;
      toolStripSetup.Visible = true;

      // Authority data is read only on the first update. The cached division and rating flags then
      // drive the layout columns and the display menu.
      if (m_bFirstUpdate) {
        var authData = AuthDataFactory.GetAuthData(ev.Authority);
        m_bHasDivs = authData.HasDivisions;
        m_bHasRatings = authData.WeaponRatingFactory != null;
      }

      // Referees are sorted by last name into view models. This one list serves whichever path
      // runs below.
      var roundRefs = new List<RefereeViewModel>();
      foreach (var rr in r.RoundRefs.OrderBy(rr => rr.Person.LastName).ToList())
        roundRefs.Add(new RefereeViewModel(rr, ev.Weapon, s_nameBuilder));

      // Setup mode takes priority over the selected tab. Outside setup, the summary tab shows
      // read-only layout controls, and any other tab shows the scores grid. Example: setup is
      // complete and the user is on the summary tab, so UpdateRoundSummaryMode runs.
      if (pr.IsSetupMode)
        UpdateRoundSetupMode(ev, pr, roundRefs, m_bIsTeamEvent);
      else if (tabControl.SelectedTab == tabPageSetupSummary)
        UpdateRoundSummaryMode(ev, pr, roundRefs, m_bIsTeamEvent);
      else {
        // The running view is rebuilt on the first pass and after leaving setup mode. Setup mode
        // removed the scores tab and built its lists from temporary pools.
        if (!m_bDidInitRunningView || m_bLastUpdateWasSetupMode) {
          FirstUpdateRunningMode(pr, m_bIsTeamEvent);
          m_bDidInitRunningView = true;
        }

        // When no pool is selected, the method returns here. That skips the rest of this path, the
        // update of m_bLastUpdateWasSetupMode and base.UpdateRound.
        var pool = m_pres.GetSelectedPool(uow);
        if (pool == null) return;

        poolGrid.ReadOnly = pr.Finished;

        txtStrip.Text = pool.StripNum ?? "";
        // Shown as a short time string. GetScheduledTime parses the text back when the box loses
        // focus.
        txtSchedTime.Text = pool.ScheduledTime.HasValue ? pool.ScheduledTime.Value.ToShortTimeString() : "";
        lblPoolName.Text = string.Format(Strings.PoolControl_PoolNum, pool.PoolNum);
        chkVerified.Visible = false;

        butAddLate.Enabled = pr.IsAddLatecomerAllowed;
        // Actions on competitors need an unfinished round. Withdraw, reorder and move need at
        // least one active competitor, and unwithdraw needs a withdrawn one. Example: a
        // single-pool round leaves Move disabled even with active competitors.
        butWithdraw.Enabled = !pr.Finished && pool.ActiveCompetitors.Any();
        butUnwithdraw.Enabled = !pr.Finished && pool.WDXCompetitors.Any();
        butReorderComps.Enabled = !pr.Finished && pool.ActiveCompetitors.Any();
        butMoveComps.Enabled = !pr.Finished && pool.ActiveCompetitors.Any() && pr.NumPools > 1;
        butClearScores.Enabled = !pr.Finished;
        butRandomScores.Enabled = !pr.Finished;
        butBulkRandomScores.Enabled = !pr.Finished;
        // Shown only for relay team events; non-relay team events hide it.
        butTeamMatch.Visible = m_bIsTeamEvent && !ev.IsNonRelayTeamEvent;
        butTeamMatch.Text = pr.Finished
                          ? Strings.PoolControl_ViewMatchScores
                          : Strings.PoolControl_SetupTeamMatch;

        // Import and export both need an individual event, an unfinished round and a valid,
        // unexpired client licence.
        butExportVSM.Enabled = !m_bIsTeamEvent && !pr.Finished && ClientLicenseManager.Instance.IsValidAndUnexpired;
        butImportVSM.Enabled = !m_bIsTeamEvent && !pr.Finished && ClientLicenseManager.Instance.IsValidAndUnexpired;

        // Update completeness status
        var numUnfinished = 0;
        // Counts the pools that still lack scores and marks each one in the list. Example: 6 pools
        // with 2 incomplete shows 2 pools out, and those two are drawn as unfinished.
        foreach (var v in pr.Pools) {
          if (!v.HasAllScores) {
            ++numUnfinished;
            lbPoolList.SetPoolUnfinished(v.ID);
          }
          else
            lbPoolList.SetPoolFinished(v.ID);
        }

        lblPoolsOut.Text = string.Format(Strings.PoolControl_NumPoolsOut, numUnfinished);
          
        // A new view model is built from the selected pool on every update. The same name builder
        // is passed for both name arguments.
        poolGrid.SetViewModel(new PoolViewModel(pool, roundRefs, s_nameBuilder, s_nameBuilder));

        // Check-in mode is applied after the enable rules above, so it overrides them and leaves
        // the scores view read-only.
        if (AppInitializer.CheckInMode) {
          txtStrip.Enabled = false;
          txtSchedTime.Enabled = false;
          butManageComps.Enabled = false;
          butScores.Enabled = false;
          butTeamMatch.Enabled = false;
          poolGrid.ReadOnly = true;
          chkVerified.Enabled = false;
          butExportVSM.Enabled = false;
          butImportVSM.Enabled = false;
        }

        // For fixed and rotating ABC team types, the single-pool button is retargeted to the label
        // command by changing its Tag.
        if (ev.TeamType == TeamType.ABCfixed || ev.TeamType == TeamType.ABCrotating) {
          butPrintSinglePool.Text = "Print Bout Labels";
          butPrintSinglePool.Tag = "PrintLabels";
        }
      }
      // Recorded after the path has run, so the next update can tell whether it is leaving or
      // entering setup mode.
      m_bLastUpdateWasSetupMode = pr.IsSetupMode;
      base.UpdateRound(uow, r);

      // If we don't do this, then if SetSelectedPool is called when the form is hidden
      // (e.g. when you double-click a pool in the stage - the form is changed prior to the
      //  pools being initialized), then the pool number doesn't show up.  
      if (lbPoolList.Items.Count > 0 && lbPoolList.SelectedIndex == -1)
        lbPoolList.SelectedIndex = 0;
    }

    /// <summary>
    /// Sets up the scores tab for running mode. It restores and selects the tab, then rebuilds the
    /// pool list and the competitor search list for this round.
    /// </summary>
    private void FirstUpdateRunningMode(PoolRound pr, bool bIsTeamEvent)
    {
      if (!tabControl.TabPages.Contains(tabPageScores))
        tabControl.TabPages.Add(tabPageScores);
      // If this changes the selection, tabControl's SelectedIndexChanged fires, and the designer
      // wires that event to the ChangePool command.
      tabControl.SelectedTab = tabPageScores;

      poolGrid.MaxScore = pr.MaxPoolScore;

      // Items follow the order of pr.Pools. SwitchToPool selects index poolNum - 1, so pool n must
      // sit at position n - 1.
      m_poolListItems.Clear();
      foreach (var pd in pr.Pools) {
        var item = new ItemInList<long>(pd.ID, string.Format(Strings.PoolControl_PoolNum, pd.PoolNum));
        m_poolListItems.Add(item);
      }

      // GetSelectedPoolID casts SelectedValue to long, which depends on ValueMember naming the
      // long Value property.
      lbPoolList.DisplayMember = "DisplayString";
      lbPoolList.ValueMember = "Value";
      lbPoolList.DataSource = m_poolListItems;

      butTeamMatch.Visible = bIsTeamEvent;

      var competitors = m_pres.GetRoundCompetitors(pr);
      // Starts with a blank entry of ID 0. The empty name sorts before every non-empty name, so it
      // stays at index 0, and GetSelectedCompetitorID reads index 0 as no competitor.
      var nameEntries = new List<ItemInList<long>> {new ItemInList<long>(0, "")};
      foreach (var comp in competitors)
        nameEntries.Add(new ItemInList<long>(comp.ID, NameBuilder.BuildName(comp)));

      cbFindComp.DisplayMember = "DisplayString";
      cbFindComp.ValueMember = "Value";
      cbFindComp.DataSource = (from i in nameEntries orderby i.DisplayString select i).ToList();
    }

    private bool m_bDidInitSetupSummmaryView, m_bHasDivs, m_bHasRatings, m_bIsTeamEvent;
    /// <summary>
    /// Refreshes the setup page over the temporary pools in LayoutData. The layout controls are
    /// rebuilt when entering setup mode, and each update fills them with view models that carry
    /// affiliation counts.
    /// </summary>
    private void UpdateRoundSetupMode(FencingEvent ev, PoolRound pr, IEnumerable<RefereeViewModel> roundRefs, bool bIsTeamEvent)
    {
      // Setup mode works on the temporary pools, so their count can differ from pr.NumPools.
      var numPools = pr.LayoutData.TempPools.Length;

      // Rebuilds on the first setup update and whenever the previous update was not in setup mode.
      // Example: right after construction m_bLastUpdateWasSetupMode is false, so the layout
      // controls are built.
      if (!m_bDidInitSetupSummmaryView || !m_bLastUpdateWasSetupMode) {
        m_bDidInitSetupSummmaryView = true;

        // Mono shows no page when the selected page is removed: the setup page is selected first.
        tabControl.SelectedTab = tabPageSetupSummary;
        tabControl.TabPages.Remove(tabPageScores);
        FirstUpdateSetupAndSummaryModes(true, ev, pr, bIsTeamEvent, numPools);
      }

      panelSetupTop.Visible = true;
      butSetupComplete.Visible = true;
      butPrintWithScores.Enabled = false;

      // Setup layout controls to have current competitor/referee count so that
      // we can see when we are missing some
      var clubCounts = AffiliationCounter.GetClubCounts(pr.FencedThisRound, pr.LayoutData.UseClub2);
      var divCounts  = AffiliationCounter.GetDivisionCounts(pr.FencedThisRound);
      var ctryCounts = AffiliationCounter.GetCountryCounts(pr.FencedThisRound);

      // m_layoutPoolControls[i] pairs with TempPools[i]. Both have numPools entries when they are
      // built from the same count.
      for (var i = 0; i < numPools; i++) {
        var p = pr.LayoutData.TempPools[i];
        m_layoutPoolControls[i].SetViewModel(new LayoutPoolViewModel(p, pr, roundRefs, s_nameBuilder, s_nameBuilder, clubCounts, divCounts, ctryCounts));
      }
      // Runs after every view model has been set, so the common width comes from the controls as
      // they are after this update.
      EqualizeLayoutControlWidths();

      // In check-in mode, assignment, view and completion are blocked, and every layout control
      // becomes read-only.
      if (AppInitializer.CheckInMode) {
        toolStripAssignRefs.Enabled = false;
        toolStripAssignStrips.Enabled = false;
        toolStripView.Enabled = false;
        butSetupComplete.Enabled = false;
        foreach (var lpc in m_layoutPoolControls)
          lpc.ReadOnly = true;
      }

      butPrintFormat.Visible = false;
    }

    /// <summary>
    /// Refreshes the summary tab over the real pools. The layout controls are rebuilt when the
    /// previous update was in setup mode, because they were showing temporary pools.
    /// </summary>
    private void UpdateRoundSummaryMode(FencingEvent ev, PoolRound pr, IEnumerable<RefereeViewModel> roundRefs, bool bIsTeamEvent)
    {
      if (!m_bDidInitSetupSummmaryView || m_bLastUpdateWasSetupMode) {
        m_bDidInitSetupSummmaryView = true;

        if (!tabControl.TabPages.Contains(tabPageScores))
          tabControl.TabPages.Add(tabPageScores);

        FirstUpdateSetupAndSummaryModes(false, ev, pr, bIsTeamEvent, pr.NumPools);
      }

      panelSetupTop.Visible = false;
      butSetupComplete.Visible = false;
      butPrintWithScores.Enabled = true;

      // Fixed and rotating ABC team types cannot print the score summary from here.
      if (ev.TeamType == TeamType.ABCfixed || ev.TeamType == TeamType.ABCrotating)
        butPrintWithScores.Enabled = false;

      // Uses the constructor form without affiliation counts, and every control is made read-only.
      for (int i = 0; i < pr.NumPools; i++) {
        var pool = pr.Pools.ElementAt(i);
        var poolControl = m_layoutPoolControls[i];
        poolControl.ReadOnly = true;
        poolControl.SetViewModel(new LayoutPoolViewModel(pool, pr, roundRefs, s_nameBuilder, s_nameBuilder));
      }
      EqualizeLayoutControlWidths();

      if (AppInitializer.CheckInMode) {
        toolStripAssignRefs.Enabled = false;
        toolStripAssignStrips.Enabled = false;
        toolStripView.Enabled = false;
      }
    }

    /// <summary>
    /// Builds the shared parts of the setup and summary pages. It sets the header labels, recreates
    /// one LayoutPoolControl per pool, wires their events, applies the static highlight
    /// preferences, fills the layout search list and hides options that do not apply to team
    /// events.
    /// </summary>
    private void FirstUpdateSetupAndSummaryModes(bool bSetupMode, FencingEvent ev, PoolRound pr, bool bIsTeamEvent, int numPools)
    {
      lblPoolCount.Text = string.Format(Strings.PoolControl_NumPools, numPools);

      // Equal bounds use the one-size text, otherwise the range text is used. Example: min 6 and
      // max 7 gives the two-number format.
      if (pr.LayoutData.MinPoolSize == pr.LayoutData.MaxPoolSize)
        lblPoolSizes.Text = string.Format(Strings.PoolControl_PoolsMustContain1, pr.LayoutData.MinPoolSize);
      else
        lblPoolSizes.Text = string.Format(Strings.PoolControl_PoolsMustContain2, pr.LayoutData.MinPoolSize, pr.LayoutData.MaxPoolSize);
      
      // The old controls are removed from the panel and the list before the new set is built, so
      // stale pools never stay visible.
      poolListPanel.Controls.Clear();

      m_layoutPoolControls.Clear();
      for (int i = 0; i < numPools; i++) {
        // Example: a maximum pool size of 7 gives each control room for 8 competitors.
        int maxPoolSize = pr.LayoutData.MaxPoolSize + 1;  // Adding one so there's a little extra room for people sneaking in

        var bHasClub = !bIsTeamEvent;
        var bHasCountry = ev.Wheelchair == WheelchairCategory.Abled;
        // Protection fields appear only for individual events in round 1 when the seeding protects
        // at least one competitor.
        var bHasAuxFields = !bIsTeamEvent && pr.RoundNum == 1 && ev.SeedStrategy.NumToProtect > 0;    // Don't show protected box if not protecting comps
        var bHasATrank = !bIsTeamEvent && m_bHasRatings;

        var bShowFltRank = !bIsTeamEvent && ev.SeedStrategy.PrimaryPointList != null;
        // The secondary rank column requires the primary rank column to be shown as well.
        var bShowOtherRank = bShowFltRank && ev.SeedStrategy.SecondaryPointList != null;
        var bShowTeamRank = ev.SeedStrategy.UsesTeamRank;

        var bShowRating = !bIsTeamEvent && m_bHasRatings;

        var layoutPoolControl = new LayoutPoolControl(m_pres, maxPoolSize,
          bHasClub, bHasCountry, bIsTeamEvent, bHasAuxFields, m_bHasDivs, bShowRating,
          bHasATrank, bShowFltRank, bShowOtherRank, bShowTeamRank);

        layoutPoolControl.TabIndex = i;             // Otherwise we get all kinds of weird stuff happening with the tab order
        // Column changes spread to every pool. Moves and referee changes are handed to this class,
        // which forwards them to the presenter.
        layoutPoolControl.OnColumnHeaderChanged += OnLayoutPoolColumnHeaderChanged;
        layoutPoolControl.OnMoveCompBetweenPools += OnLayoutMoveCompBetweenPools;
        layoutPoolControl.OnQuickMove += OnQuickMove;
        layoutPoolControl.OnChangeReferee += OnChangeReferee;
        layoutPoolControl.OnNewReferee += OnNewReferee;
        // Setup mode lists competitors by seed, and the summary does not. EndSetupMode and
        // chkKeepSeeded can change this later.
        layoutPoolControl.SortBySeed = bSetupMode;

        // The static preferences give new controls the last choices made through the display menu.
        layoutPoolControl.ShowCompetitorNameConflicts = s_hilightCompNameConflicts;

        layoutPoolControl.ShowCompetitorClubConflicts = s_hilightCompClubConflicts;
        layoutPoolControl.ShowCompetitorDivisionConflicts = s_hilightCompDivisionConflicts;
        layoutPoolControl.ShowCompetitorCountryConflicts = s_hilightCompCountryConflicts;
        layoutPoolControl.ShowRefClubConflicts = s_hilightRefClubConflicts;
        layoutPoolControl.ShowRefDivisionConflicts = s_hilightRefDivisionConflicts;
        layoutPoolControl.ShowRefCountryConflicts = s_hilightRefCountryConflicts;
        
        m_layoutPoolControls.Add(layoutPoolControl);
      }

      // All controls are added in one batch while layout is suspended, and the panel lays out once
      // on resume.
      poolListPanel.SuspendLayout();
      poolListPanel.Controls.AddRange(m_layoutPoolControls.ToArray());
      poolListPanel.ResumeLayout(true);

      toolStripAssignRefs.Visible = !bIsTeamEvent;
      // The log menu item is enabled only when the layout produced log text.
      butViewLayoutLog.Enabled = !string.IsNullOrEmpty(pr.LayoutData.LayoutLog);

      // The menu checks are set to match the state the new controls were just given.
      chkKeepSeeded.Checked             = bSetupMode;
      chkCompNameConf.Checked           = s_hilightCompNameConflicts;
      chkCompClubConf.Checked           = s_hilightCompClubConflicts;
      chkCompDivConf.Checked            = s_hilightCompDivisionConflicts;
      chkCompCountryConf.Checked        = s_hilightCompCountryConflicts;
      chkRefClubConf.Checked            = s_hilightRefClubConflicts;
      chkRefDivConf.Checked             = s_hilightRefDivisionConflicts;
      chkRefCountryConf.Checked         = s_hilightRefCountryConflicts;

      // Setup lists the layout's competitors, which can contain null slots (hence the null check
      // below). The summary lists those fencing this round.
      var competitors = bSetupMode ? pr.LayoutData.AllPoolCompetitors : pr.FencedThisRound;
      var nameEntries = new List<ItemInList<long>> {new ItemInList<long>(0, "")};
      foreach (var comp in competitors) {
        if (comp != null) nameEntries.Add(new ItemInList<long>(comp.ID, NameBuilder.BuildName(comp)));
      }

      // The hosted ComboBox is checked for null before its binding members are set.
      if (cbFindLayout.ComboBox != null) {
        cbFindLayout.ComboBox.DisplayMember = "DisplayString";
        cbFindLayout.ComboBox.ValueMember = "Value";
        cbFindLayout.ComboBox.DataSource = (from i in nameEntries orderby i.DisplayString select i).ToList();
      }

      // Team events hide the view menu, the name-conflict option, the referee conflict options and
      // the referee combo toggle, along with their separators.
      if (bIsTeamEvent) {
        toolStripView.Visible = false;
        sep1.Visible = false;
        sep2.Visible = false;
        chkCompNameConf.Visible = false;
        chkRefClubConf.Visible = false;
        chkRefDivConf.Visible = false;
        chkRefCountryConf.Visible = false;
        chkShowRefCombos.Visible = false;
        sep4.Visible = false;
      }
    }

    /// <summary>
    /// Sets every layout control to the widest width. Example: widths 210, 240 and 225 all become
    /// 240. An empty list returns early, because Max throws on an empty sequence.
    /// </summary>
    private void EqualizeLayoutControlWidths()
    {
      if (m_layoutPoolControls.Count == 0) return;
      
      var maxWidth = m_layoutPoolControls.Max(pc => pc.Width);
      m_layoutPoolControls.ForEach(lpc => lpc.Width = maxWidth);  // Same width - works b/c flow layout alone is propagating down the vertical...
    }

    /// <summary>
    /// Applies one column change to every pool, so all pools show the same columns, and widens them
    /// to a common width when asked.
    /// </summary>
    private void OnLayoutPoolColumnHeaderChanged(string colStr, bool bResize, bool bEqualize) 
    {
      foreach (var pc in m_layoutPoolControls) {
        pc.UpdateColumns(colStr, bResize);
      }
      if (bEqualize) EqualizeLayoutControlWidths();
    }

    /// <summary>
    /// Prints the current layout controls as seeded or random assignments. It needs at least one
    /// layout control, because Max throws on an empty list.
    /// </summary>
    public void PrintPoolSummary(FencingEvent ev, bool bSeeded)
    {
      // We need to find the max number of competitors in any pool so we have a common height for all pools
      int maxCompetitors = m_layoutPoolControls.Max(ctl => ctl.NumCompetitors);

      // Build report header
      var msg = bSeeded ? Strings.PoolControl_Seeded : Strings.PoolControl_Random;
      var header = Report.GetEventReportHeader(string.Format(Strings.PoolControl_PoolAssignments, msg), "FE_FIE_0006", ev);

      // The dialog defaults come from the seeded or random settings. Cancel prints nothing, Yes
      // prints with a preview, and any other result prints directly.
      using (var options = new ReportPrintOptionsForm(bSeeded ? DefaultPrintSettings.SeededPools : DefaultPrintSettings.RandomPools))
      {
        DialogResult result = options.ShowDialog();
        if (result != DialogResult.Cancel) {
          var doc = new LayoutPoolPrintDocument(header, m_layoutPoolControls, maxCompetitors, bSeeded, options.Landscape, options.FontSize, options.Gridlines, true);
          if (result == DialogResult.Yes) {
            PrintUtil.PrintDocumentWithPreview(doc);
          }
          else {
            PrintUtil.PrintDocument(doc);
          }
        }
      }
    }

    public void ShowEventFormat(FencingEvent ev, IEnumerable<RoundFormat> roundFormats)
    {
      using (var viewForm = new ViewEventFormatForm(ev, roundFormats)) {
        viewForm.ShowDialog();
      }
    }

    /// <summary>
    /// Backing list for lbPoolList's DataSource, cleared and refilled in FirstUpdateRunningMode.
    /// </summary>
    private readonly List<ItemInList<long>> m_poolListItems = new List<ItemInList<long>>();

    /// <summary>
    /// The division option is offered only when the round's authority has divisions. The chosen
    /// options are read from static members of the options form type, not from the dialog instance,
    /// and anything except Cancel prints.
    /// </summary>
    public void PrintScoreSummary(PoolRound pr)
    {
      var authData = AuthDataFactory.GetAuthData(pr.ParentEvent.Authority);

      using (var poolSummaryPrintOptionsForm = new PoolSummaryPrintOptionsForm(authData.HasDivisions))
      {
        DialogResult ret = poolSummaryPrintOptionsForm.ShowDialog();
        if (ret != DialogResult.Cancel) {
          var doc = new PoolSummaryPrintDoc(pr, PoolSummaryPrintOptionsForm.PrintReferees, PoolSummaryPrintOptionsForm.PrintClubs, PoolSummaryPrintOptionsForm.PrintDivisions, PoolSummaryPrintOptionsForm.PrintCountries);
          if (ret != DialogResult.Cancel)
            PrintUtil.PrintDocument(doc);
        }
      }
    }

    /// <summary>
    /// Returns false without asking when any pool has errors. Otherwise it returns the user's yes
    /// or no answer.
    /// </summary>
    public bool ConfirmEndSetupMode()
    {
      var bWarnings = false;
      // Any control with errors blocks completion straight away. Warnings only change the
      // confirmation text, so the scan goes on to look for errors in the remaining controls.
      foreach (var pc in m_layoutPoolControls)
      {
        if (pc.HasErrors) {
          UIUtil.ShowWarning(Strings.PoolControl_InvalidNumComps);
          return false;
        }
        if (pc.HasWarnings) {
          bWarnings = true;
          continue;
        }
      }

      // Example: pools with no errors but at least one warning get the possible-conflicts prompt
      // instead of the plain confirmation.
      var msg = bWarnings ? Strings.PoolControl_PossibleConflicts : Strings.PoolControl_ConfirmCompleteSetup;
      return UIUtil.ShowYesNoPrompt(msg, Strings.PoolControl_CompletePoolSetup, false);
    }

    /// <summary>
    /// Called when setup completes. It puts the scores tab back first and selects it, then stops
    /// seed ordering in every layout control.
    /// </summary>
    public void EndSetupMode()
    {
      if (!tabControl.TabPages.Contains(tabPageScores)) {
        tabControl.TabPages.Insert(0, tabPageScores);
        // Mono keeps the selected index across the insert, so the setup tab is selected again
        // first; otherwise the switch to the scores tab would not show it.
        tabControl.SelectedTab = tabPageSetupSummary;
        tabControl.SelectedTab = tabPageScores;
      }

      // Update pool controls
      foreach (var pc in m_layoutPoolControls)
        pc.SortBySeed = false;
    }

    public void SelectFirstScoreBox()
    {
      poolGrid.SelectFirstScoreBox();
    }

    /// <summary>
    /// Builds a default file name from the event file name and the pool number. Example: base "X"
    /// and pool 3 give "X_Pool3.pfti". If the dialog is cancelled, nothing is exported. Exceptions
    /// from the export are caught and shown with their message.
    /// </summary>
    public void ExportToVSM(VSMPoolExporter exporter)
    {
      var ev = exporter.Pool.ParentRound.ParentEvent;

      var baseFilename = SaveUtil.BuildEventFilename(ev);
      var fileName = string.Format("{0}_Pool{1}.pfti", baseFilename, exporter.Pool.PoolNum);

      var dlg = new SaveFileDialog();
      dlg.AddExtension = true;
      dlg.CheckPathExists = true;
      dlg.DefaultExt = "pfti";
      dlg.FileName = fileName;
      dlg.Filter = Strings.PoolControl_FT_to_VSM_files + @" (*.pfti)|*.pfti";
      dlg.FilterIndex = 0;
      dlg.OverwritePrompt = true;
      dlg.ShowHelp = false;
      dlg.Title = Strings.PoolControl_Export_Pool_to_VSM;
      dlg.ValidateNames = true;
      using (dlg) {
        DialogResult ret = dlg.ShowDialog();
        if (ret == DialogResult.Cancel) return;

        try {
          // The running application version is passed along with the event name.
          exporter.ExportToVSM(dlg.FileName, EventNameBuilder.Build(ev), new Version(Application.ProductVersion));
        }
        catch (Exception ex) {
          var msg = Strings.PoolControl_Unable_to_export_pool_to_scoring_device + "\n" + ex.Message;
          UIUtil.ShowError(msg, "VSMPool");
        }
      }
    }

    /// <summary>
    /// Asks for confirmation before opening the file dialog. It returns null if the user declines
    /// or cancels, otherwise the one chosen path, which must already exist.
    /// </summary>
    public string GetVSMImportFile()
    {
      var confirmMsg = Strings.PoolControl_ImportConfirm;
      if (!UIUtil.ShowYesNoPrompt(confirmMsg, Strings.PoolControl_ImportTitle, true))
        return null;

      var dlg = new OpenFileDialog();
      dlg.RestoreDirectory = true;
      dlg.AddExtension = true;
      dlg.CheckFileExists = true;
      dlg.CheckPathExists = true;
      dlg.DefaultExt = "pfte";
      dlg.Filter = Strings.PoolControl_VSM_to_FT_files + @" (*.pfte)|*.pfte";
      dlg.FilterIndex = 0;
      dlg.Multiselect = false;
      dlg.ShowHelp = false;
      dlg.Title = Strings.PoolControl_Import_Pool_Scores_from_VSM;
      dlg.ValidateNames = true;
      using (dlg) {
        DialogResult ret = dlg.ShowDialog();
        if (ret == DialogResult.Cancel) return null;

        return dlg.FileName;
      }
    }

    /// <summary>
    /// True only when the match editor closes with OK.
    /// </summary>
    public bool EditABCTeamMatch(ABCTeamMatch match)
    {
      using (var editMatchForm = new EditABCTeamMatchForm(match))
      {
        return (editMatchForm.ShowDialog() == DialogResult.OK);
      }
    }

    /// <summary>
    /// Nothing prints unless the dialog returns OK. The label type, page count and margin are read
    /// from static members of the dialog type.
    /// </summary>
    public void PrintPoolABCMatchLabels(PoolData pd)
    {
      using (var printLabelsForm = new PrintABCMatchLabelsForm()) {
        if (printLabelsForm.ShowDialog() != DialogResult.OK) return;
        var doc = new ABCTeamMatchLabelsPrintDoc(pd, PrintABCMatchLabelsForm.LabelType, PrintABCMatchLabelsForm.LabelNumPages, PrintABCMatchLabelsForm.LabelMargin);
        PrintUtil.PrintDocument(doc);
      }
    }

    public void AnnounceBoutNotFound()
    {
      MessageBox.Show(Strings.PoolControl_BoutNotAvail, Strings.PoolControl_BoutNotAvailTitle);
    }

    private bool m_bLastUpdateWasSetupMode, m_bDidInitRunningView;

    /// <summary>
    /// The presenter checks each score change, and a new tie-break responder is created for each
    /// call. On rejection the score box is hidden, and the result tells the grid whether the change
    /// was accepted.
    /// </summary>
    private bool poolGrid_OnChangeScore(long compID, long oppID, BoutScore newScore) 
    {
      var brr = new BreakTieResponder();
      var ret = m_pres.OnChangeScore(compID, oppID, newScore, brr);
      if (!ret) poolGrid.HideScoreBox();
      return ret;
    }

    /// <summary>
    /// Receives referee changes from the pool grid and from every layout control.
    /// </summary>
    private void OnChangeReferee(int refNum, int poolNum, long refID) 
    {
      m_pres.OnChangeReferee(refNum, poolNum, refID);     
    }

    private long OnNewReferee()
    {
      return m_pres.OnNewReferee();
    }

    /// <summary>
    /// With no selection the result is 0. Otherwise the bound Value of the selected item is used.
    /// </summary>
    public long GetSelectedPoolID()
    {
      return lbPoolList.SelectedValue != null ? (long)lbPoolList.SelectedValue : 0;
    }

    /// <summary>
    /// Read when the strip box loses focus (its Leave event runs "SetStripNum"). Leading and
    /// trailing spaces are removed.
    /// </summary>
    public string GetStripNum()
    {
      return txtStrip.Text.Trim();
    }

    /// <summary>
    /// Blank or unparseable text gives null. A time-only entry such as "14:30" parses to that time
    /// on the current date.
    /// </summary>
    public DateTime? GetScheduledTime()
    {
      DateTime schedTime;
      if (DateTime.TryParse(txtSchedTime.Text.Trim(), out schedTime))
        return schedTime;
      return null;
    }

    public bool GetScoresVerified()
    {
      return chkVerified.Checked;
    }

    /// <summary>
    /// Index 0 is the blank entry and -1 means nothing is selected, so both give 0.
    /// </summary>
    public long GetSelectedCompetitorID()
    {
      return cbFindComp.SelectedIndex <= 0 ? 0 : (long)cbFindComp.SelectedValue;
    }

    /// <summary>
    /// An ID of 0 also clears the combo text. The grid is told in every case.
    /// </summary>
    public void SetSelectedCompetitorID(long id)
    {
      if (id == 0)
        cbFindComp.Text = "";
      poolGrid.SetSelectedCompetitor(id);
    }

    /// <summary>
    /// Example: pool 1 selects index 0. The direct ChangePool call runs even when the index was
    /// already poolNum - 1 and no change event fires.
    /// </summary>
    public void SwitchToPool(int poolNum)
    {
      tabControl.SelectTab(tabPageScores);
      lbPoolList.SelectedIndex = poolNum - 1;

      m_pres.ChangePoolCommand();
    }

    /// <summary>
    /// Returns the dialog's parameters whatever result the dialog closed with.
    /// </summary>
    public WithdrawParams SelectWDX(IEnumerable<Competitor> comps, bool bAllowIncorrectlyEntered)
    {
      using (var f = new PoolWithdrawalForm(comps, bAllowIncorrectlyEntered))
      {
        f.ShowDialog();
        return f.WithdrawParams;
      }
    }

    /// <summary>
    /// Under FIE rules, an unwithdrawal must be logged through the change report form. If that form
    /// is declined, the result is null and nothing is recorded.
    /// </summary>
    public Competitor SelectUnWDX(Round round, IEnumerable<Competitor> wdx)
    {
      using (var f = new UnwithdrawalForm(round, wdx, true))
      {
        f.ShowDialog();
        var wdxComp = f.SelectedCompetitor;

        if (wdxComp != null && round.ParentEvent.Authority.UseFIERules) {
          var logEntry = new FIEChangeReport(round.ParentEvent);
          logEntry.LogUnWDX(round, wdxComp);
          if (!UIUtil.ShowFIEChangeReportForm(logEntry)) return null;
          round.ParentEvent.AddFIEChange(logEntry.ChangeType, logEntry.Changes, logEntry.Reason);
        }

        return wdxComp;
      }
    }

    public void ShowNoMovableCompetitorsWarning()
    {
      UIUtil.ShowWarning(Strings.PoolControl_MoveCompetitors);
    }

    public IEnumerable<Competitor> GetReorderedCompetitors(PoolData pd)
    {
      using (var reorderForm = new ReorderPoolCompsForm(pd)) {
        if (reorderForm.ShowDialog() != DialogResult.OK) return null;
        return reorderForm.ReorderedCompetitors;
      }
    }
    
    /// <summary>
    /// Returns the competitor to move, or null when the dialog is not OK or the FIE report is
    /// declined. The out values are cleared first, but they may already be set when null is
    /// returned after the dialog, so callers must rely on the return value.
    /// </summary>
    public Competitor GetCompetitorMove(PoolData srcPool, PoolRound pr,
      out PoolData destPool, out Competitor swapWith)
    {
      Competitor comp;
      destPool = null;
      swapWith = null;

      // Opens with the competitor currently chosen in the scores search list.
      using (var movePoolForm = new MoveBetweenPoolsForm(srcPool, pr, GetSelectedCompetitorID())) {
        if (movePoolForm.ShowDialog() != DialogResult.OK) return null;

        // These values are read before the using block disposes the form.
        destPool = movePoolForm.DestPool;
        swapWith = movePoolForm.SwapWith;
        comp = movePoolForm.CompToMove;
      }

      if (comp != null && pr.ParentEvent.Authority.UseFIERules) {
        var logEntry = new FIEChangeReport(pr.ParentEvent);
        logEntry.LogMovePoolCompetitor(srcPool, comp, destPool, swapWith);
        if (!UIUtil.ShowFIEChangeReportForm(logEntry)) return null;
        pr.ParentEvent.AddFIEChange(logEntry.ChangeType, logEntry.Changes, logEntry.Reason);
      }

      return comp;
    }

    public bool ConfirmClearScores()
    {
      return UIUtil.ShowYesNoPrompt(Strings.PoolControl_ClearScores, Strings.PoolControl_ClearScoresTitle, true);
    }

    public bool ConfirmClearRefs()
    {
      return UIUtil.ShowYesNoPrompt(Strings.PoolControl_ConfirmClearRefs, Strings.PoolControl_ClearReferees, true);
    }

    public bool ConfirmRandomScores()
    {
      return UIUtil.ShowYesNoPrompt(Strings.PoolControl_RandomScores, Strings.PoolControl_RandomScoresTitle, true);
    }

    public bool ConfirmBulkRandomScores()
    {
      // Uses the same prompt and title as the single-pool random scores confirmation.
      return UIUtil.ShowYesNoPrompt(Strings.PoolControl_RandomScores, Strings.PoolControl_RandomScoresTitle, true);
    }

    public bool ShowBoutOrder(IUnitOfWork uow, PoolData pd)
    {
      using (var boutOrderForm = new BoutOrderForm(uow, pd))
        return boutOrderForm.ShowDialog() == DialogResult.OK;
    }

    public void ShowLayoutLog(string log)
    {
      // Splits the log on '\n' so that each line becomes one list entry.
      UIUtil.ShowStringListForm(Strings.PoolControl_LayoutLog, log.Split('\n'), false, true);
    }
    
    public bool AssignStrips(PoolRound pr)
    {
      using (var assignStripsForm = new AssignPoolStripsForm(pr))
        return (assignStripsForm.ShowDialog() == DialogResult.OK);
    }

    public bool AssignReferees(IUnitOfWork uow, PoolRound pr)
    {
      using (var assignRefsForm = new AssignPoolRefsForm(uow, pr)) 
        return (assignRefsForm.ShowDialog() == DialogResult.OK);
    }

    public void ShowPoolAssignments(PoolRound pr)
    {
      using (var assignmentsForm = new PoolAssignmentsForm(pr, false))
      {
        assignmentsForm.ShowDialog();
      }
    }

    // Display Pool Assignments
    public void ShowRefPoolAssignments(PoolRound pr)
    {
      // Passing true here, and false in ShowPoolAssignments, is the only difference between the
      // two views.
      using (var assignmentsForm = new PoolAssignmentsForm(pr, true))
      {
        assignmentsForm.ShowDialog();
      }
    }

    public void PrintPools(PoolRound pr, PoolData singlePool, bool bHasDivs, bool bHasRatings)
    {
      using (var printPoolsForm = new PrintPoolsForm(pr, singlePool, bHasDivs, bHasRatings)) {
        printPoolsForm.ShowDialog();
      }
    }

    public void ShowTooManyFencersError()
    {
      UIUtil.ShowError(FTErrorCode.FencerMaxReached, "Trial");
    }

    /// <summary>
    /// Returns the first fencer chosen, or null when the dialog is not OK or returns no fencers.
    /// </summary>
    public Person GetLateFencer(IUnitOfWork uow, FencingEvent ev, long tournID, IAuthorityData authData)
    {
      using (var addFencerForm = new AddFencerForm(uow, ev, tournID, 1, authData))
      {
        if (addFencerForm.ShowDialog() == DialogResult.OK && addFencerForm.FencersToAdd.Any())
        {
          // Only one should get returned - since we got OK
          return addFencerForm.FencersToAdd.First();
        }
        return null;
      }
    }

    /// <summary>
    /// Passes null as the existing team, so the form adds a new team. The team is returned on OK,
    /// otherwise null.
    /// </summary>
    public Team GetLateTeam(IUnitOfWork uow, TeamEvent ev, long tournID)
    {
      using (var addTeamForm = new EditTeamForm(uow, ev, null, tournID, ev.ParentTournament.Authority, true))
      {
        if (addTeamForm.ShowDialog() == DialogResult.OK)
          return addTeamForm.TeamToAdd;
        return null;
      }
    }

    public void ShowLateFencerAlreadyInEventError(Person f)
    {
      string msg = string.Format(Strings.PoolControl_FencerAlreadyInEvent, NameBuilder.MakeLongName(f));
      UIUtil.ShowInfo(msg, Strings.PoolControl_AddLatecomerCaption);
    }

    public bool ConfirmAddIneligibleLatecomer(Person f, Eligibility el)
    {
      string msg = string.Format(Strings.PoolControl_LatecomerIneligible, NameBuilder.MakeLongName(f), IneligibleFencerForm.GetEligibilityString(el));
      return UIUtil.ShowYesNoPrompt(msg, Strings.PoolControl_IneligibleFencer, true);
    }

    public bool ConfirmAddIneligibleTeamFencer(Person f, Eligibility el)
    {
      string msg = string.Format(Strings.PoolControl_TeamMemberIneligible, NameBuilder.MakeLongName(f), IneligibleFencerForm.GetEligibilityString(el));
      return UIUtil.ShowYesNoPrompt(msg, Strings.PoolControl_IneligibleFencer, true);
    }
    
    /// <summary>
    /// Cancel gives null. Any other result returns the form's referee list.
    /// </summary>
    public IEnumerable<Person> GetNewReferes(IUnitOfWork uow, Tournament t)
    {
      using (var addRefereeForm = new AddRefereeForm(uow, t))
      {
        return addRefereeForm.ShowDialog() == DialogResult.Cancel ? null : addRefereeForm.RefereesToAdd;
      }
    }

    /// <summary>
    /// The open score box is hidden before the modal form takes focus.
    /// </summary>
    public void SetupTeamMatch(IUnitOfWork uow, PoolData pd)
    {
      poolGrid.HideScoreBox();
      using (var teamMatchForm = new TeamMatchSelectionForm(uow, pd))
        teamMatchForm.ShowDialog();
    }

    private void OnSelectABCScoreBox(long compID, long oppID)
    {
      m_pres.EditABCScore(compID, oppID);
    }

    #region Designer Stuff

    #region UI events

    /// <summary>
    /// The slider value 0 to 2 indexes s_renderParams (small, medium, large). The designer sets
    /// Maximum to 2 to match the three entries.
    /// </summary>
    private void trackBarSize_ValueChanged(object sender, EventArgs e)
    {
      poolGrid.RenderParams = s_renderParams[trackBarSize.Value];
    }

    /// <summary>
    /// An open score box is closed before the menu drops down over the grid.
    /// </summary>
    private void butManageComps_DropDownOpening(object sender, EventArgs e)
    {
      poolGrid.HideScoreBox();
    }

    private void butScores_DropDownOpening(object sender, EventArgs e)
    {
      poolGrid.HideScoreBox();
    }

    /// <summary>
    /// Syncs the menu checks with current state each time it opens. Division and rating items are
    /// unchecked and disabled when the authority lacks them. Changing Checked here raises
    /// CheckedChanged, which runs UpdatePoolView.
    /// </summary>
    private void butDisplayOpts_DropDownOpening(object sender, EventArgs e)
    {
      chkKeepSeeded.Checked        = m_layoutPoolControls.Any() && m_layoutPoolControls.First().SortBySeed;
      butDisplayClub.Checked       = PoolGrid.ShowClubs;
      butDisplayDiv.Checked        = m_bHasDivs && PoolGrid.ShowDivisions;
      butDisplayDiv.Enabled        = m_bHasDivs;
      butDisplayCountry.Checked    = PoolGrid.ShowCountries;
      butDisplayRating.Checked     = m_bHasRatings && PoolGrid.ShowRatings;
      butDisplayRating.Enabled     = m_bHasRatings;
      butDisplayRating.Visible     = !m_bIsTeamEvent;
    }

    /// <summary>
    /// Applies the seed-order choice to every pool at once. It is not stored, so rebuilt controls
    /// take their order from the mode.
    /// </summary>
    private void chkKeepSeeded_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.SortBySeed = chkKeepSeeded.Checked;
    }

    /// <summary>
    /// Each conflict toggle updates the open layout controls and then stores the choice in its
    /// static field. FirstUpdateSetupAndSummaryModes reads those fields, so new controls in any
    /// PoolControl start with that choice.
    /// </summary>
    private void chkRefClubConf_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowRefClubConflicts = chkRefClubConf.Checked;
      s_hilightRefClubConflicts = chkRefClubConf.Checked;
    }

    private void chkRefDivConf_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowRefDivisionConflicts = chkRefDivConf.Checked;
      s_hilightRefDivisionConflicts = chkRefDivConf.Checked;
    }

    private void chkRefCountryConf_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowRefCountryConflicts = chkRefCountryConf.Checked;
      s_hilightRefCountryConflicts = chkRefCountryConf.Checked;
    }

    private void chkCompClubConf_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowCompetitorClubConflicts = chkCompClubConf.Checked;
      s_hilightCompClubConflicts = chkCompClubConf.Checked;
    }

    private void chkCompDivConf_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowCompetitorDivisionConflicts = chkCompDivConf.Checked;
      s_hilightCompDivisionConflicts = chkCompDivConf.Checked;
    }

    private void chkCompCountryConf_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowCompetitorCountryConflicts = chkCompCountryConf.Checked;
      s_hilightCompCountryConflicts = chkCompCountryConf.Checked;
    }

    private void chkCompNameConf_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowCompetitorNameConflicts = chkCompNameConf.Checked;
      s_hilightCompNameConflicts = chkCompNameConf.Checked;
    }

    /// <summary>
    /// This setting is not kept in a static field, so controls rebuilt later get their default.
    /// </summary>
    private void chkShowRefCombos_Click(object sender, EventArgs e)
    {
      foreach (var p in m_layoutPoolControls)
        p.ShowRefereePanel = chkShowRefCombos.Checked;
    }

    /// <summary>
    /// Changes a static PoolGrid flag, then redraws through the command map.
    /// </summary>
    private void butDisplayClub_CheckedChanged(object sender, EventArgs e)
    {
      PoolGrid.ShowClubs = butDisplayClub.Checked;
      m_commandMap.InvokeCommand("UpdatePoolView");
    }

    private void butDisplayDiv_CheckedChanged(object sender, EventArgs e)
    {
      PoolGrid.ShowDivisions = butDisplayDiv.Checked;
      m_commandMap.InvokeCommand("UpdatePoolView");
    }

    private void butDisplayCountry_CheckedChanged(object sender, EventArgs e)
    {
      PoolGrid.ShowCountries = butDisplayCountry.Checked;
      m_commandMap.InvokeCommand("UpdatePoolView");
    }

    private void butDisplayRating_CheckedChanged(object sender, EventArgs e)
    {
      PoolGrid.ShowRatings = butDisplayRating.Checked;
      m_commandMap.InvokeCommand("UpdatePoolView");
    }

    #endregion

    #region Select Item Forms
    /// <summary>
    /// Wired to SelectedIndexChanged. Index 0, the blank entry, gives ID 0. Every layout control is
    /// asked to select the competitor, and any control that reports it holds the competitor is
    /// scrolled into view.
    /// </summary>
    private void cbFindLayout_SelectedValueChanged(object sender, EventArgs e)
    {
      long id = 0;
      var cb = cbFindLayout.ComboBox;
      if (cb != null && cb.SelectedIndex > 0)   // zero is the "not set" entry
        id = ((ItemInList<long>) cb.SelectedItem).Value;

      foreach (var pc in m_layoutPoolControls) {
        if (pc.SelectCompetitor(id)) {
          poolListPanel.ScrollControlIntoView(pc);
        }
      }
    }

    #endregion

    #region Event Stuff For Layout Pools

    /// <summary>
    /// Finds the source pool by scanning the controls. SingleOrDefault throws if a competitor
    /// appears in two pools, so a competitor must sit in at most one pool.
    /// </summary>
    private bool OnLayoutMoveCompBetweenPools(long compID, int destPoolNum, int destPos) 
    {
      // NOTE: Must check for null - the check happens to determine if a comp is there, so can have nulls
      var srcPC = m_layoutPoolControls.SingleOrDefault(p => p.IsCompetitorInPool(compID));

      // shouldn't happen, but just in case...
      if (srcPC == null) return false;

      var srcPoolNum = srcPC.PoolNum;
      return m_pres.MoveLayoutCompetitorBetweenPools(compID, srcPoolNum, destPoolNum, destPos);
    }

    /// <summary>
    /// With fewer than two pools there is nowhere to move, so it returns false.
    /// </summary>
    private bool OnQuickMove(LayoutPoolCompetitorViewModel comp)
    {
      // If there's only one pool, this function is way too complicated
      if (m_layoutPoolControls.Count() < 2) return false;

      var srcPC = m_layoutPoolControls.SingleOrDefault(p => p.IsCompetitorInPool(comp.ID));
      // shouldn't happen, but just in case...
      if (srcPC == null) return false;
      var srcPoolNum = srcPC.PoolNum;

      using (var form = new LayoutMoveToPoolForm(m_layoutPoolControls, srcPC, comp))
      {
        if (form.ShowDialog() != DialogResult.OK) return false;

        var destPoolNum = form.DestPoolNum;

        // Passes int.MaxValue as the destination position rather than a slot chosen by the user.
        return m_pres.MoveLayoutCompetitorBetweenPools(comp.ID, srcPoolNum, destPoolNum, int.MaxValue);
      }
    }

    #endregion

    #region Designer generated code
    private Label label21;
    private Panel matrixPanel;
    private Panel leftPanel;
    /// <summary>
    /// Its list items come from m_poolListItems, and selecting one runs "ChangePool".
    /// </summary>
    private PoolListBox lbPoolList;
    /// <summary>
    /// Raises score, referee and ABC score-box events, which this class forwards to the presenter.
    /// </summary>
    private PoolGrid poolGrid;
    private Label lblPoolsOut;
    /// <summary>
    /// Its value indexes s_renderParams, so its range must stay within that array.
    /// </summary>
    private TrackBar trackBarSize;
    private Label label2;
    private ComboBox cbFindComp;
    private Label label4;
    private Button butClearFind;
    private Panel panelBottom;
    private ToolStrip toolStripRunning;
    private ToolStripLabel lblPoolName;
    private ToolStripLabel toolStripLabel2;
    /// <summary>
    /// Leaving this box runs "SetStripNum", which reads GetStripNum.
    /// </summary>
    private ToolStripTextBox txtStrip;
    private ToolStripDropDownButton butManageComps;
    private ToolStripMenuItem butWithdraw;
    private ToolStripMenuItem butUnwithdraw;
    private ToolStripMenuItem butAddLate;
    private ToolStripMenuItem butReorderComps;
    private ToolStripMenuItem butMoveComps;
    private ToolStripDropDownButton butScores;
    private ToolStripMenuItem butClearScores;
    private ToolStripMenuItem butRandomScores;
    private ToolStripSeparator toolStripMenuItem2;
    private ToolStripSeparator toolStripMenuItem3;
    private ToolStripMenuItem butBoutOrder;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripDropDownButton butDisplayOpts;
    private ToolStripMenuItem butDisplayClub;
    private ToolStripMenuItem butDisplayDiv;
    private ToolStripMenuItem butDisplayCountry;
    private ToolStripMenuItem butDisplayRating;
    private ToolStripLabel toolStripLabel1;
    /// <summary>
    /// Leaving this box runs "SetSchedTime", which reads GetScheduledTime.
    /// </summary>
    private ToolStripTextBox txtSchedTime;
    private Panel panelStarted;
    private Button butSetupComplete;
    private ToolStrip toolStripSetup;
    private ToolStripLabel lblPoolCount;
    private ToolStripDropDownButton toolStripDisplay;
    private ToolStripMenuItem chkCompClubConf;
    private ToolStripMenuItem chkCompDivConf;
    private ToolStripMenuItem chkCompCountryConf;
    private ToolStripMenuItem chkCompNameConf;
    private ToolStripDropDownButton toolStripView;
    private ToolStripLabel toolStripLabel3;
    /// <summary>
    /// Its list is bound in FirstUpdateSetupAndSummaryModes, with a blank entry first.
    /// </summary>
    private ToolStripComboBox cbFindLayout;
    private Label lblPoolSizes;
    private Label label1;
    /// <summary>
    /// Switching tabs runs "ChangePool". The scores page is removed during setup and added back
    /// afterwards.
    /// </summary>
    private TabControl tabControl;
    private TabPage tabPageScores;
    private TabPage tabPageSetupSummary;
    /// <summary>
    /// Holds the LayoutPoolControls, rebuilt each time setup or summary mode starts.
    /// </summary>
    private FlowLayoutPanel poolListPanel;
    private Panel panelSetupBottom;
    private Panel panelSetupTop;
    private ToolStripSeparator sep2;
    private ToolStripSeparator sep1;
    private ToolStripMenuItem chkRefClubConf;
    private ToolStripMenuItem chkRefDivConf;
    private ToolStripMenuItem chkRefCountryConf;
    private Button butPrintRandom;
    private Button butPrintSeeded;
    private Button butPrintAssignments;
    /// <summary>
    /// Its Tag is changed to "PrintLabels" for ABC team types in UpdateRound.
    /// </summary>
    private Button butPrintSinglePool;
    private Button butPrintScoresheets;
    private ToolStripMenuItem butBulkRandomScores;
    private Button butTeamMatch;
    private ToolStripMenuItem butViewRefStripAssignments;
    private ToolStripMenuItem chkKeepSeeded;
    private ToolStripSeparator toolStripMenuItem4;
    private ToolStripSeparator sep4;
    private ToolStripMenuItem chkShowRefCombos;
    private ToolStripButton toolStripAssignStrips;
    private ToolStripButton toolStripAssignRefs;
    private ToolStripMenuItem butViewLayoutLog;
    private Button butPrintWithScores;
    private FlowLayoutPanel flowLayoutPanel;
    private Button butPrintFormat;
    /// <summary>
    /// Checking it runs "SetScoresVerified", which reads GetScoresVerified. UpdateRound hides it in
    /// running mode.
    /// </summary>
    private CheckBox chkVerified;
    private FlowLayoutPanel flowLayoutPanel1;
    private ToolStripSeparator toolStripMenuItem5;
    private ToolStripMenuItem butExportVSM;
    private ToolStripMenuItem butImportVSM;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
		ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PoolControl));
		PoolRenderParamsMedium poolRenderParamsMedium = new ValneTix.UI.Controls.PoolRenderParamsMedium();
		this.label21 = new System.Windows.Forms.Label();
		this.matrixPanel = new System.Windows.Forms.Panel();
		this.poolGrid = new ValneTix.UI.Forms.PoolGrid();
		this.leftPanel = new System.Windows.Forms.Panel();
		this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
		this.chkVerified = new System.Windows.Forms.CheckBox();
		this.butPrintScoresheets = new System.Windows.Forms.Button();
		this.butPrintSinglePool = new System.Windows.Forms.Button();
		this.butTeamMatch = new System.Windows.Forms.Button();
		this.lbPoolList = new ValneTix.UI.Controls.PoolListBox();
		this.lblPoolsOut = new System.Windows.Forms.Label();
		this.toolStripRunning = new System.Windows.Forms.ToolStrip();
		this.lblPoolName = new System.Windows.Forms.ToolStripLabel();
		this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
		this.txtStrip = new System.Windows.Forms.ToolStripTextBox();
		this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
		this.txtSchedTime = new System.Windows.Forms.ToolStripTextBox();
		this.butManageComps = new System.Windows.Forms.ToolStripDropDownButton();
		this.butWithdraw = new System.Windows.Forms.ToolStripMenuItem();
		this.butUnwithdraw = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
		this.butReorderComps = new System.Windows.Forms.ToolStripMenuItem();
		this.butMoveComps = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
		this.butAddLate = new System.Windows.Forms.ToolStripMenuItem();
		this.butScores = new System.Windows.Forms.ToolStripDropDownButton();
		this.butBoutOrder = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
		this.butClearScores = new System.Windows.Forms.ToolStripMenuItem();
		this.butRandomScores = new System.Windows.Forms.ToolStripMenuItem();
		this.butBulkRandomScores = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
		this.butExportVSM = new System.Windows.Forms.ToolStripMenuItem();
		this.butImportVSM = new System.Windows.Forms.ToolStripMenuItem();
		this.butDisplayOpts = new System.Windows.Forms.ToolStripDropDownButton();
		this.butDisplayClub = new System.Windows.Forms.ToolStripMenuItem();
		this.butDisplayDiv = new System.Windows.Forms.ToolStripMenuItem();
		this.butDisplayCountry = new System.Windows.Forms.ToolStripMenuItem();
		this.butDisplayRating = new System.Windows.Forms.ToolStripMenuItem();
		this.panelStarted = new System.Windows.Forms.Panel();
		this.panelBottom = new System.Windows.Forms.Panel();
		this.cbFindComp = new System.Windows.Forms.ComboBox();
		this.butClearFind = new System.Windows.Forms.Button();
		this.label4 = new System.Windows.Forms.Label();
		this.trackBarSize = new System.Windows.Forms.TrackBar();
		this.label2 = new System.Windows.Forms.Label();
		this.toolStripSetup = new System.Windows.Forms.ToolStrip();
		this.lblPoolCount = new System.Windows.Forms.ToolStripLabel();
		this.toolStripAssignStrips = new System.Windows.Forms.ToolStripButton();
		this.toolStripAssignRefs = new System.Windows.Forms.ToolStripButton();
		this.toolStripView = new System.Windows.Forms.ToolStripDropDownButton();
		this.butViewRefStripAssignments = new System.Windows.Forms.ToolStripMenuItem();
		this.butViewLayoutLog = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripDisplay = new System.Windows.Forms.ToolStripDropDownButton();
		this.chkKeepSeeded = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
		this.chkCompNameConf = new System.Windows.Forms.ToolStripMenuItem();
		this.sep2 = new System.Windows.Forms.ToolStripSeparator();
		this.chkCompClubConf = new System.Windows.Forms.ToolStripMenuItem();
		this.chkCompDivConf = new System.Windows.Forms.ToolStripMenuItem();
		this.chkCompCountryConf = new System.Windows.Forms.ToolStripMenuItem();
		this.sep1 = new System.Windows.Forms.ToolStripSeparator();
		this.chkRefClubConf = new System.Windows.Forms.ToolStripMenuItem();
		this.chkRefDivConf = new System.Windows.Forms.ToolStripMenuItem();
		this.chkRefCountryConf = new System.Windows.Forms.ToolStripMenuItem();
		this.sep4 = new System.Windows.Forms.ToolStripSeparator();
		this.chkShowRefCombos = new System.Windows.Forms.ToolStripMenuItem();
		this.cbFindLayout = new System.Windows.Forms.ToolStripComboBox();
		this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
		this.poolListPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.lblPoolSizes = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.butSetupComplete = new System.Windows.Forms.Button();
		this.tabControl = new System.Windows.Forms.TabControl();
		this.tabPageScores = new System.Windows.Forms.TabPage();
		this.tabPageSetupSummary = new System.Windows.Forms.TabPage();
		this.panelSetupBottom = new System.Windows.Forms.Panel();
		this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.butPrintSeeded = new System.Windows.Forms.Button();
		this.butPrintFormat = new System.Windows.Forms.Button();
		this.butPrintRandom = new System.Windows.Forms.Button();
		this.butPrintAssignments = new System.Windows.Forms.Button();
		this.butPrintWithScores = new System.Windows.Forms.Button();
		this.panelSetupTop = new System.Windows.Forms.Panel();
		this.matrixPanel.SuspendLayout();
		this.leftPanel.SuspendLayout();
		this.flowLayoutPanel1.SuspendLayout();
		this.toolStripRunning.SuspendLayout();
		this.panelStarted.SuspendLayout();
		this.panelBottom.SuspendLayout();
		((ISupportInitialize)(this.trackBarSize)).BeginInit();
		this.toolStripSetup.SuspendLayout();
		this.tabControl.SuspendLayout();
		this.tabPageScores.SuspendLayout();
		this.tabPageSetupSummary.SuspendLayout();
		this.panelSetupBottom.SuspendLayout();
		this.flowLayoutPanel.SuspendLayout();
		this.panelSetupTop.SuspendLayout();
		this.SuspendLayout();
		// 
		// label21
		// 
		resources.ApplyResources(this.label21, "label21");
		this.label21.Name = "label21";
		// 
		// matrixPanel
		// 
		this.matrixPanel.BackColor = System.Drawing.Color.LemonChiffon;
		this.matrixPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.matrixPanel.Controls.Add(this.poolGrid);
		resources.ApplyResources(this.matrixPanel, "matrixPanel");
		this.matrixPanel.Name = "matrixPanel";
		// 
		// poolGrid
		// 
		resources.ApplyResources(this.poolGrid, "poolGrid");
		this.poolGrid.MaxScore = 0;
		this.poolGrid.Name = "poolGrid";
		this.poolGrid.ReadOnly = false;
		this.poolGrid.RenderParams = poolRenderParamsMedium;
		this.poolGrid.ShowPoolTitle = false;
		this.poolGrid.ShowReferees = true;
		this.poolGrid.OnChangeScore += new ValneTix.UI.Forms.PoolGrid.ChangeScoreFunc(this.poolGrid_OnChangeScore);
		this.poolGrid.OnChangeReferee += new ValneTix.UI.Forms.PoolGrid.ChangeRefereeFunc(this.OnChangeReferee);
		this.poolGrid.OnNewReferee += new ValneTix.UI.Forms.PoolGrid.NewRefereeFunc(this.OnNewReferee);
		this.poolGrid.OnSelectABCScoreBox += new ValneTix.UI.Forms.PoolGrid.SelectScoreBoxFunc(this.OnSelectABCScoreBox);
		// 
		// leftPanel
		// 
		this.leftPanel.Controls.Add(this.flowLayoutPanel1);
		this.leftPanel.Controls.Add(this.lblPoolsOut);
		this.leftPanel.Controls.Add(this.lbPoolList);
		this.leftPanel.Controls.Add(this.label21);
		resources.ApplyResources(this.leftPanel, "leftPanel");
		this.leftPanel.Name = "leftPanel";
		// 
		// flowLayoutPanel1
		// 
		resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
		this.flowLayoutPanel1.Controls.Add(this.chkVerified);
		this.flowLayoutPanel1.Controls.Add(this.butPrintScoresheets);
		this.flowLayoutPanel1.Controls.Add(this.butPrintSinglePool);
		this.flowLayoutPanel1.Controls.Add(this.butTeamMatch);
		this.flowLayoutPanel1.Name = "flowLayoutPanel1";
		// 
		// chkVerified
		// 
		resources.ApplyResources(this.chkVerified, "chkVerified");
		this.chkVerified.Name = "chkVerified";
		this.chkVerified.Tag = "SetScoresVerified";
		this.chkVerified.UseVisualStyleBackColor = true;
		this.chkVerified.CheckedChanged += new System.EventHandler(this.OnControlCommand);
		// 
		// butPrintScoresheets
		// 
		resources.ApplyResources(this.butPrintScoresheets, "butPrintScoresheets");
		this.butPrintScoresheets.Name = "butPrintScoresheets";
		this.butPrintScoresheets.Tag = "PrintPools";
		this.butPrintScoresheets.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butPrintSinglePool
		// 
		resources.ApplyResources(this.butPrintSinglePool, "butPrintSinglePool");
		this.butPrintSinglePool.Name = "butPrintSinglePool";
		this.butPrintSinglePool.Tag = "PrintSinglePool";
		this.butPrintSinglePool.UseVisualStyleBackColor = true;
		this.butPrintSinglePool.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butTeamMatch
		// 
		resources.ApplyResources(this.butTeamMatch, "butTeamMatch");
		this.butTeamMatch.Name = "butTeamMatch";
		this.butTeamMatch.Tag = "SetupTeamMatch";
		this.butTeamMatch.UseVisualStyleBackColor = true;
		this.butTeamMatch.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// lbPoolList
		// 
		resources.ApplyResources(this.lbPoolList, "lbPoolList");
		this.lbPoolList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.lbPoolList.Name = "lbPoolList";
		this.lbPoolList.Tag = "ChangePool";
		this.lbPoolList.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
		// 
		// lblPoolsOut
		// 
		resources.ApplyResources(this.lblPoolsOut, "lblPoolsOut");
		this.lblPoolsOut.Name = "lblPoolsOut";
		// 
		// toolStripRunning
		// 
		resources.ApplyResources(this.toolStripRunning, "toolStripRunning");
		this.toolStripRunning.BackColor = System.Drawing.Color.RoyalBlue;
		this.toolStripRunning.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStripRunning.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPoolName,
            this.toolStripLabel2,
            this.txtStrip,
            this.toolStripLabel1,
            this.txtSchedTime,
            this.butManageComps,
            this.butScores,
            this.butDisplayOpts});
		this.toolStripRunning.Name = "toolStripRunning";
		this.toolStripRunning.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
		// 
		// lblPoolName
		// 
		this.lblPoolName.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.lblPoolName.Margin = new System.Windows.Forms.Padding(3, 3, 16, 3);
		this.lblPoolName.Name = "lblPoolName";
		resources.ApplyResources(this.lblPoolName, "lblPoolName");
		// 
		// toolStripLabel2
		// 
		this.toolStripLabel2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.toolStripLabel2.Name = "toolStripLabel2";
		resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
		// 
		// txtStrip
		// 
		this.txtStrip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtStrip.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
		this.txtStrip.Name = "txtStrip";
		resources.ApplyResources(this.txtStrip, "txtStrip");
		this.txtStrip.Tag = "SetStripNum";
		this.txtStrip.Leave += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripLabel1
		// 
		this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.toolStripLabel1.Name = "toolStripLabel1";
		resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
		// 
		// txtSchedTime
		// 
		this.txtSchedTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtSchedTime.Margin = new System.Windows.Forms.Padding(3, 3, 16, 3);
		this.txtSchedTime.Name = "txtSchedTime";
		resources.ApplyResources(this.txtSchedTime, "txtSchedTime");
		this.txtSchedTime.Tag = "SetSchedTime";
		this.txtSchedTime.Leave += new System.EventHandler(this.OnControlCommand);
		// 
		// butManageComps
		// 
		this.butManageComps.BackColor = System.Drawing.SystemColors.ControlLight;
		this.butManageComps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.butManageComps.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butWithdraw,
            this.butUnwithdraw,
            this.toolStripMenuItem2,
            this.butReorderComps,
            this.butMoveComps,
            this.toolStripMenuItem3,
            this.butAddLate});
		this.butManageComps.Margin = new System.Windows.Forms.Padding(3);
		this.butManageComps.Name = "butManageComps";
		resources.ApplyResources(this.butManageComps, "butManageComps");
		this.butManageComps.Tag = "";
		this.butManageComps.DropDownOpening += new System.EventHandler(this.butManageComps_DropDownOpening);
		// 
		// butWithdraw
		// 
		this.butWithdraw.Name = "butWithdraw";
		resources.ApplyResources(this.butWithdraw, "butWithdraw");
		this.butWithdraw.Tag = "WithdrawCompetitor";
		this.butWithdraw.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butUnwithdraw
		// 
		this.butUnwithdraw.Name = "butUnwithdraw";
		resources.ApplyResources(this.butUnwithdraw, "butUnwithdraw");
		this.butUnwithdraw.Tag = "UnwithdrawCompetitor";
		this.butUnwithdraw.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripMenuItem2
		// 
		this.toolStripMenuItem2.Name = "toolStripMenuItem2";
		resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
		// 
		// butReorderComps
		// 
		this.butReorderComps.Name = "butReorderComps";
		resources.ApplyResources(this.butReorderComps, "butReorderComps");
		this.butReorderComps.Tag = "ReorderComps";
		this.butReorderComps.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butMoveComps
		// 
		this.butMoveComps.Name = "butMoveComps";
		resources.ApplyResources(this.butMoveComps, "butMoveComps");
		this.butMoveComps.Tag = "MoveComps";
		this.butMoveComps.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripMenuItem3
		// 
		this.toolStripMenuItem3.Name = "toolStripMenuItem3";
		resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
		// 
		// butAddLate
		// 
		this.butAddLate.Name = "butAddLate";
		resources.ApplyResources(this.butAddLate, "butAddLate");
		this.butAddLate.Tag = "AddLatecomer";
		this.butAddLate.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butScores
		// 
		this.butScores.BackColor = System.Drawing.SystemColors.ControlLight;
		this.butScores.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.butScores.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butBoutOrder,
            this.toolStripMenuItem1,
            this.butClearScores,
            this.butRandomScores,
            this.butBulkRandomScores,
            this.toolStripMenuItem5,
            this.butExportVSM,
            this.butImportVSM});
		this.butScores.Margin = new System.Windows.Forms.Padding(3);
		this.butScores.Name = "butScores";
		resources.ApplyResources(this.butScores, "butScores");
		this.butScores.DropDownOpening += new System.EventHandler(this.butScores_DropDownOpening);
		// 
		// butBoutOrder
		// 
		this.butBoutOrder.Name = "butBoutOrder";
		resources.ApplyResources(this.butBoutOrder, "butBoutOrder");
		this.butBoutOrder.Tag = "ViewBoutOrder";
		this.butBoutOrder.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
		// 
		// butClearScores
		// 
		this.butClearScores.Name = "butClearScores";
		resources.ApplyResources(this.butClearScores, "butClearScores");
		this.butClearScores.Tag = "ClearScores";
		this.butClearScores.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butRandomScores
		// 
		this.butRandomScores.Name = "butRandomScores";
		resources.ApplyResources(this.butRandomScores, "butRandomScores");
		this.butRandomScores.Tag = "RandomScores";
		this.butRandomScores.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butBulkRandomScores
		// 
		this.butBulkRandomScores.Name = "butBulkRandomScores";
		resources.ApplyResources(this.butBulkRandomScores, "butBulkRandomScores");
		this.butBulkRandomScores.Tag = "BulkRandomScores";
		this.butBulkRandomScores.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripMenuItem5
		// 
		this.toolStripMenuItem5.Name = "toolStripMenuItem5";
		resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
		// 
		// butExportVSM
		// 
		this.butExportVSM.Name = "butExportVSM";
		resources.ApplyResources(this.butExportVSM, "butExportVSM");
		this.butExportVSM.Tag = "ExportVSM";
		this.butExportVSM.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butImportVSM
		// 
		this.butImportVSM.Name = "butImportVSM";
		resources.ApplyResources(this.butImportVSM, "butImportVSM");
		this.butImportVSM.Tag = "ImportVSM";
		this.butImportVSM.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butDisplayOpts
		// 
		this.butDisplayOpts.BackColor = System.Drawing.SystemColors.ControlLight;
		this.butDisplayOpts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.butDisplayOpts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butDisplayClub,
            this.butDisplayDiv,
            this.butDisplayCountry,
            this.butDisplayRating});
		this.butDisplayOpts.Margin = new System.Windows.Forms.Padding(3);
		this.butDisplayOpts.Name = "butDisplayOpts";
		resources.ApplyResources(this.butDisplayOpts, "butDisplayOpts");
		this.butDisplayOpts.DropDownOpening += new System.EventHandler(this.butDisplayOpts_DropDownOpening);
		// 
		// butDisplayClub
		// 
		this.butDisplayClub.CheckOnClick = true;
		this.butDisplayClub.Name = "butDisplayClub";
		resources.ApplyResources(this.butDisplayClub, "butDisplayClub");
		this.butDisplayClub.CheckedChanged += new System.EventHandler(this.butDisplayClub_CheckedChanged);
		// 
		// butDisplayDiv
		// 
		this.butDisplayDiv.CheckOnClick = true;
		this.butDisplayDiv.Name = "butDisplayDiv";
		resources.ApplyResources(this.butDisplayDiv, "butDisplayDiv");
		this.butDisplayDiv.CheckedChanged += new System.EventHandler(this.butDisplayDiv_CheckedChanged);
		// 
		// butDisplayCountry
		// 
		this.butDisplayCountry.CheckOnClick = true;
		this.butDisplayCountry.Name = "butDisplayCountry";
		resources.ApplyResources(this.butDisplayCountry, "butDisplayCountry");
		this.butDisplayCountry.CheckedChanged += new System.EventHandler(this.butDisplayCountry_CheckedChanged);
		// 
		// butDisplayRating
		// 
		this.butDisplayRating.CheckOnClick = true;
		this.butDisplayRating.Name = "butDisplayRating";
		resources.ApplyResources(this.butDisplayRating, "butDisplayRating");
		this.butDisplayRating.CheckedChanged += new System.EventHandler(this.butDisplayRating_CheckedChanged);
		// 
		// panelStarted
		// 
		this.panelStarted.Controls.Add(this.matrixPanel);
		this.panelStarted.Controls.Add(this.panelBottom);
		this.panelStarted.Controls.Add(this.toolStripRunning);
		this.panelStarted.Controls.Add(this.leftPanel);
		resources.ApplyResources(this.panelStarted, "panelStarted");
		this.panelStarted.Name = "panelStarted";
		// 
		// panelBottom
		// 
		this.panelBottom.Controls.Add(this.cbFindComp);
		this.panelBottom.Controls.Add(this.butClearFind);
		this.panelBottom.Controls.Add(this.label4);
		this.panelBottom.Controls.Add(this.trackBarSize);
		this.panelBottom.Controls.Add(this.label2);
		resources.ApplyResources(this.panelBottom, "panelBottom");
		this.panelBottom.Name = "panelBottom";
		// 
		// cbFindComp
		// 
		this.cbFindComp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		this.cbFindComp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		resources.ApplyResources(this.cbFindComp, "cbFindComp");
		this.cbFindComp.Name = "cbFindComp";
		this.cbFindComp.Tag = "FindCompetitor";
		this.cbFindComp.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
		// 
		// butClearFind
		// 
		resources.ApplyResources(this.butClearFind, "butClearFind");
		this.butClearFind.Name = "butClearFind";
		this.butClearFind.Tag = "ClearFoundCompetitor";
		this.butClearFind.UseVisualStyleBackColor = true;
		this.butClearFind.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// label4
		// 
		resources.ApplyResources(this.label4, "label4");
		this.label4.Name = "label4";
		// 
		// trackBarSize
		// 
		resources.ApplyResources(this.trackBarSize, "trackBarSize");
		this.trackBarSize.LargeChange = 1;
		this.trackBarSize.Maximum = 2;
		this.trackBarSize.Name = "trackBarSize";
		this.trackBarSize.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trackBarSize.ValueChanged += new System.EventHandler(this.trackBarSize_ValueChanged);
		// 
		// label2
		// 
		resources.ApplyResources(this.label2, "label2");
		this.label2.Name = "label2";
		// 
		// toolStripSetup
		// 
		resources.ApplyResources(this.toolStripSetup, "toolStripSetup");
		this.toolStripSetup.BackColor = System.Drawing.Color.RoyalBlue;
		this.toolStripSetup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStripSetup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPoolCount,
            this.toolStripAssignStrips,
            this.toolStripAssignRefs,
            this.toolStripView,
            this.toolStripDisplay,
            this.cbFindLayout,
            this.toolStripLabel3});
		this.toolStripSetup.Name = "toolStripSetup";
		this.toolStripSetup.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
		this.toolStripSetup.TabStop = true;
		// 
		// lblPoolCount
		// 
		this.lblPoolCount.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.lblPoolCount.Margin = new System.Windows.Forms.Padding(3, 3, 16, 3);
		this.lblPoolCount.Name = "lblPoolCount";
		resources.ApplyResources(this.lblPoolCount, "lblPoolCount");
		// 
		// toolStripAssignStrips
		// 
		this.toolStripAssignStrips.BackColor = System.Drawing.SystemColors.ControlLight;
		this.toolStripAssignStrips.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.toolStripAssignStrips.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
		this.toolStripAssignStrips.Name = "toolStripAssignStrips";
		resources.ApplyResources(this.toolStripAssignStrips, "toolStripAssignStrips");
		this.toolStripAssignStrips.Tag = "AssignStrips";
		this.toolStripAssignStrips.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripAssignRefs
		// 
		this.toolStripAssignRefs.BackColor = System.Drawing.SystemColors.ControlLight;
		this.toolStripAssignRefs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.toolStripAssignRefs.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
		this.toolStripAssignRefs.Name = "toolStripAssignRefs";
		resources.ApplyResources(this.toolStripAssignRefs, "toolStripAssignRefs");
		this.toolStripAssignRefs.Tag = "AssignRefs";
		this.toolStripAssignRefs.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripView
		// 
		this.toolStripView.BackColor = System.Drawing.SystemColors.ControlLight;
		this.toolStripView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.toolStripView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butViewRefStripAssignments,
            this.butViewLayoutLog});
		this.toolStripView.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
		this.toolStripView.Name = "toolStripView";
		resources.ApplyResources(this.toolStripView, "toolStripView");
		// 
		// butViewRefStripAssignments
		// 
		this.butViewRefStripAssignments.Name = "butViewRefStripAssignments";
		resources.ApplyResources(this.butViewRefStripAssignments, "butViewRefStripAssignments");
		this.butViewRefStripAssignments.Tag = "ViewRefPoolAssignments";
		this.butViewRefStripAssignments.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butViewLayoutLog
		// 
		this.butViewLayoutLog.Name = "butViewLayoutLog";
		resources.ApplyResources(this.butViewLayoutLog, "butViewLayoutLog");
		this.butViewLayoutLog.Tag = "ShowLayoutLog";
		this.butViewLayoutLog.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// toolStripDisplay
		// 
		this.toolStripDisplay.BackColor = System.Drawing.SystemColors.ControlLight;
		this.toolStripDisplay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.toolStripDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chkKeepSeeded,
            this.toolStripMenuItem4,
            this.chkCompNameConf,
            this.sep2,
            this.chkCompClubConf,
            this.chkCompDivConf,
            this.chkCompCountryConf,
            this.sep1,
            this.chkRefClubConf,
            this.chkRefDivConf,
            this.chkRefCountryConf,
            this.sep4,
            this.chkShowRefCombos});
		this.toolStripDisplay.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
		this.toolStripDisplay.Name = "toolStripDisplay";
		resources.ApplyResources(this.toolStripDisplay, "toolStripDisplay");
		// 
		// chkKeepSeeded
		// 
		this.chkKeepSeeded.CheckOnClick = true;
		this.chkKeepSeeded.Name = "chkKeepSeeded";
		resources.ApplyResources(this.chkKeepSeeded, "chkKeepSeeded");
		this.chkKeepSeeded.Click += new System.EventHandler(this.chkKeepSeeded_Click);
		// 
		// toolStripMenuItem4
		// 
		this.toolStripMenuItem4.Name = "toolStripMenuItem4";
		resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
		// 
		// chkCompNameConf
		// 
		this.chkCompNameConf.CheckOnClick = true;
		this.chkCompNameConf.Name = "chkCompNameConf";
		resources.ApplyResources(this.chkCompNameConf, "chkCompNameConf");
		this.chkCompNameConf.Click += new System.EventHandler(this.chkCompNameConf_Click);
		// 
		// sep2
		// 
		this.sep2.Name = "sep2";
		resources.ApplyResources(this.sep2, "sep2");
		// 
		// chkCompClubConf
		// 
		this.chkCompClubConf.CheckOnClick = true;
		this.chkCompClubConf.Name = "chkCompClubConf";
		resources.ApplyResources(this.chkCompClubConf, "chkCompClubConf");
		this.chkCompClubConf.Click += new System.EventHandler(this.chkCompClubConf_Click);
		// 
		// chkCompDivConf
		// 
		this.chkCompDivConf.CheckOnClick = true;
		this.chkCompDivConf.Name = "chkCompDivConf";
		resources.ApplyResources(this.chkCompDivConf, "chkCompDivConf");
		this.chkCompDivConf.Click += new System.EventHandler(this.chkCompDivConf_Click);
		// 
		// chkCompCountryConf
		// 
		this.chkCompCountryConf.CheckOnClick = true;
		this.chkCompCountryConf.Name = "chkCompCountryConf";
		resources.ApplyResources(this.chkCompCountryConf, "chkCompCountryConf");
		this.chkCompCountryConf.Click += new System.EventHandler(this.chkCompCountryConf_Click);
		// 
		// sep1
		// 
		this.sep1.Name = "sep1";
		resources.ApplyResources(this.sep1, "sep1");
		// 
		// chkRefClubConf
		// 
		this.chkRefClubConf.CheckOnClick = true;
		this.chkRefClubConf.Name = "chkRefClubConf";
		resources.ApplyResources(this.chkRefClubConf, "chkRefClubConf");
		this.chkRefClubConf.Click += new System.EventHandler(this.chkRefClubConf_Click);
		// 
		// chkRefDivConf
		// 
		this.chkRefDivConf.CheckOnClick = true;
		this.chkRefDivConf.Name = "chkRefDivConf";
		resources.ApplyResources(this.chkRefDivConf, "chkRefDivConf");
		this.chkRefDivConf.Click += new System.EventHandler(this.chkRefDivConf_Click);
		// 
		// chkRefCountryConf
		// 
		this.chkRefCountryConf.CheckOnClick = true;
		this.chkRefCountryConf.Name = "chkRefCountryConf";
		resources.ApplyResources(this.chkRefCountryConf, "chkRefCountryConf");
		this.chkRefCountryConf.Click += new System.EventHandler(this.chkRefCountryConf_Click);
		// 
		// sep4
		// 
		this.sep4.Name = "sep4";
		resources.ApplyResources(this.sep4, "sep4");
		// 
		// chkShowRefCombos
		// 
		this.chkShowRefCombos.Checked = true;
		this.chkShowRefCombos.CheckOnClick = true;
		this.chkShowRefCombos.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkShowRefCombos.Name = "chkShowRefCombos";
		resources.ApplyResources(this.chkShowRefCombos, "chkShowRefCombos");
		this.chkShowRefCombos.Click += new System.EventHandler(this.chkShowRefCombos_Click);
		// 
		// cbFindLayout
		// 
		this.cbFindLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.cbFindLayout.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		this.cbFindLayout.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cbFindLayout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		this.cbFindLayout.Name = "cbFindLayout";
		resources.ApplyResources(this.cbFindLayout, "cbFindLayout");
		this.cbFindLayout.SelectedIndexChanged += new System.EventHandler(this.cbFindLayout_SelectedValueChanged);
		// 
		// toolStripLabel3
		// 
		this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.toolStripLabel3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(50, 1, 0, 2);
		this.toolStripLabel3.Name = "toolStripLabel3";
		resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
		// 
		// poolListPanel
		// 
		this.poolListPanel.BackColor = System.Drawing.Color.Azure;
		this.poolListPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		resources.ApplyResources(this.poolListPanel, "poolListPanel");
		this.poolListPanel.Name = "poolListPanel";
		// 
		// lblPoolSizes
		// 
		resources.ApplyResources(this.lblPoolSizes, "lblPoolSizes");
		this.lblPoolSizes.Name = "lblPoolSizes";
		// 
		// label1
		// 
		resources.ApplyResources(this.label1, "label1");
		this.label1.Name = "label1";
		// 
		// butSetupComplete
		// 
		this.butSetupComplete.BackColor = System.Drawing.Color.LightGreen;
		resources.ApplyResources(this.butSetupComplete, "butSetupComplete");
		this.butSetupComplete.Name = "butSetupComplete";
		this.butSetupComplete.Tag = "CompleteSetup";
		this.butSetupComplete.UseVisualStyleBackColor = false;
		this.butSetupComplete.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// tabControl
		// 
		resources.ApplyResources(this.tabControl, "tabControl");
		this.tabControl.Controls.Add(this.tabPageScores);
		this.tabControl.Controls.Add(this.tabPageSetupSummary);
		this.tabControl.Multiline = true;
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Tag = "ChangePool";
		this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
		// 
		// tabPageScores
		// 
		this.tabPageScores.Controls.Add(this.panelStarted);
		resources.ApplyResources(this.tabPageScores, "tabPageScores");
		this.tabPageScores.Name = "tabPageScores";
		this.tabPageScores.UseVisualStyleBackColor = true;
		// 
		// tabPageSetupSummary
		// 
		this.tabPageSetupSummary.Controls.Add(this.poolListPanel);
		this.tabPageSetupSummary.Controls.Add(this.toolStripSetup);
		this.tabPageSetupSummary.Controls.Add(this.panelSetupBottom);
		this.tabPageSetupSummary.Controls.Add(this.panelSetupTop);
		resources.ApplyResources(this.tabPageSetupSummary, "tabPageSetupSummary");
		this.tabPageSetupSummary.Name = "tabPageSetupSummary";
		this.tabPageSetupSummary.UseVisualStyleBackColor = true;
		// 
		// panelSetupBottom
		// 
		this.panelSetupBottom.Controls.Add(this.butSetupComplete);
		this.panelSetupBottom.Controls.Add(this.flowLayoutPanel);
		resources.ApplyResources(this.panelSetupBottom, "panelSetupBottom");
		this.panelSetupBottom.Name = "panelSetupBottom";
		// 
		// flowLayoutPanel
		// 
		this.flowLayoutPanel.Controls.Add(this.butPrintSeeded);
		this.flowLayoutPanel.Controls.Add(this.butPrintFormat);
		this.flowLayoutPanel.Controls.Add(this.butPrintRandom);
		this.flowLayoutPanel.Controls.Add(this.butPrintAssignments);
		this.flowLayoutPanel.Controls.Add(this.butPrintWithScores);
		resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
		this.flowLayoutPanel.Name = "flowLayoutPanel";
		// 
		// butPrintSeeded
		// 
		resources.ApplyResources(this.butPrintSeeded, "butPrintSeeded");
		this.butPrintSeeded.Name = "butPrintSeeded";
		this.butPrintSeeded.Tag = "PrintSeededSummary";
		this.butPrintSeeded.UseVisualStyleBackColor = true;
		this.butPrintSeeded.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butPrintFormat
		// 
		resources.ApplyResources(this.butPrintFormat, "butPrintFormat");
		this.butPrintFormat.Name = "butPrintFormat";
		this.butPrintFormat.Tag = "PrintFormat";
		this.butPrintFormat.UseVisualStyleBackColor = true;
		// 
		// butPrintRandom
		// 
		resources.ApplyResources(this.butPrintRandom, "butPrintRandom");
		this.butPrintRandom.Name = "butPrintRandom";
		this.butPrintRandom.Tag = "PrintRandomSummary";
		this.butPrintRandom.UseVisualStyleBackColor = true;
		this.butPrintRandom.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butPrintAssignments
		// 
		resources.ApplyResources(this.butPrintAssignments, "butPrintAssignments");
		this.butPrintAssignments.Name = "butPrintAssignments";
		this.butPrintAssignments.Tag = "ViewPoolAssignments";
		this.butPrintAssignments.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// butPrintWithScores
		// 
		resources.ApplyResources(this.butPrintWithScores, "butPrintWithScores");
		this.butPrintWithScores.Name = "butPrintWithScores";
		this.butPrintWithScores.Tag = "PrintScoreSummary";
		this.butPrintWithScores.UseVisualStyleBackColor = true;
		this.butPrintWithScores.Click += new System.EventHandler(this.OnControlCommand);
		// 
		// panelSetupTop
		// 
		this.panelSetupTop.Controls.Add(this.label1);
		this.panelSetupTop.Controls.Add(this.lblPoolSizes);
		resources.ApplyResources(this.panelSetupTop, "panelSetupTop");
		this.panelSetupTop.Name = "panelSetupTop";
		// 
		// PoolControl
		// 
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this.tabControl);
		this.Name = "PoolControl";
		resources.ApplyResources(this, "$this");
		this.matrixPanel.ResumeLayout(false);
		this.leftPanel.ResumeLayout(false);
		this.flowLayoutPanel1.ResumeLayout(false);
		this.flowLayoutPanel1.PerformLayout();
		this.toolStripRunning.ResumeLayout(false);
		this.toolStripRunning.PerformLayout();
		this.panelStarted.ResumeLayout(false);
		this.panelStarted.PerformLayout();
		this.panelBottom.ResumeLayout(false);
		((ISupportInitialize)(this.trackBarSize)).EndInit();
		this.toolStripSetup.ResumeLayout(false);
		this.toolStripSetup.PerformLayout();
		this.tabControl.ResumeLayout(false);
		this.tabPageScores.ResumeLayout(false);
		this.tabPageSetupSummary.ResumeLayout(false);
		this.panelSetupBottom.ResumeLayout(false);
		this.flowLayoutPanel.ResumeLayout(false);
		this.panelSetupTop.ResumeLayout(false);
		this.panelSetupTop.PerformLayout();
		this.ResumeLayout(false);

    }
    #endregion
    #endregion
    
    /// <summary>
    /// Each static preference ties a highlight setting to a key in the "LayoutPools" section. The
    /// values are shared by all instances: the display menu writes them, and
    /// FirstUpdateSetupAndSummaryModes applies them to new layout controls.
    /// </summary>
    [FTPreference("LayoutPools", "HilightCompNameConflicts")]
    static bool s_hilightCompNameConflicts = true;
    [FTPreference("LayoutPools", "HilightCompClubConflicts")]
    static bool s_hilightCompClubConflicts = true;
    [FTPreference("LayoutPools", "HilightCompDivisionConflicts")]
    static bool s_hilightCompDivisionConflicts = true;
    [FTPreference("LayoutPools", "HilightCompCountryConflicts")]
    static bool s_hilightCompCountryConflicts = true;
    [FTPreference("LayoutPools", "HilightRefClubConflicts")]
    static bool s_hilightRefClubConflicts = true;
    [FTPreference("LayoutPools", "HilightRefDivisionConflicts")]
    static bool s_hilightRefDivisionConflicts = true;
    /// <summary>
    /// Unlike the other highlight preferences, this one starts off. ApplyFIESettings turns it on.
    /// </summary>
    [FTPreference("LayoutPools", "HilightRefCountryConflicts")]
    // Intentionally wrong default - was leftover from FIE mode
    static bool s_hilightRefCountryConflicts = false;

    // Yes, we have a single global one of these that shouldn't be liklely to change ...
    // (change it if it ever does)
    static readonly NameBuilder s_nameBuilder = new NameBuilder();

    /// <summary>
    /// Indexed by trackBarSize.Value: 0 is small, 1 is medium and 2 is large.
    /// </summary>
    private static readonly IPoolRenderParams[] s_renderParams = new IPoolRenderParams[] {
                                                                         new PoolRenderParamsSmall(),
                                                                         new PoolRenderParamsMedium(),
                                                                         new PoolRenderParamsLarge()
                                                                        };

    /// <summary>
    /// Turns on country-conflict highlighting for competitors and referees. Only layout controls
    /// built afterwards pick this up, through FirstUpdateSetupAndSummaryModes.
    /// </summary>
    public static void ApplyFIESettings()
    {
      s_hilightCompCountryConflicts = true;
      s_hilightRefCountryConflicts = true;
    }
  }
}
