using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms {
  /// <summary>
  /// Display for a single pool in the layout pool tool.
  /// </summary>
  internal partial class LayoutPoolControl : UserControl {
    // Persisted columns for specific controls.  This string is also passed into the GridManager
    [FTPreference("DisplayedColumns", "LayoutPoolControlInd")]
    private static string s_persistedColsInd = "";
    /// <summary>
    /// Both static strings are shared by every control of the same kind, team or individual. A
    /// control built later starts from the last layout any control published.
    /// </summary>
    [FTPreference("DisplayedColumns", "LayoutPoolControlTeam")]
    private static string s_persistedColsTeam = "";

    private PoolRoundPresenter m_pres;
    private bool m_bMoveAllowed = true;
    private bool m_bIsTeamEvent;

    private LayoutPoolViewModel m_viewModel;
    private GridManager m_gridMgr;

    private bool m_bRefreshing;
    private bool m_bChangingColumns;

    // Settings
    private bool m_bSortBySeed;
    private bool m_bShowCompNameConflicts;
    private bool m_bShowCompClubConflicts;
    private bool m_bShowCompDivisionConflicts;
    private bool m_bShowCompCountryConflicts;
    private bool m_bShowRefClubConflicts;
    private bool m_bShowRefDivisionConflicts;
    private bool m_bShowRefCountryConflicts;

    #region Constructors

    /// <summary>
    /// Create a new layout pool.
    /// </summary>
    /// <param name="pres">Presenter that will handle our actions.</param>
    /// <param name="numRows">The number of rows to display without scrolling.</param>
    /// <param name="bShowRefs">Whether or not to show the referee name boxes.</param>
    /// <param name="bShowTeamOrder">Whether or not to show the team ordering checkbox.</param>
    /// <param name="bIsTeamEvent">Whether or not this is a pool for a team event</param>
    public LayoutPoolControl(PoolRoundPresenter pres, int numRows, bool bShowRefs, bool bShowTeamOrder, 
                             bool bIsTeamEvent, bool bShowProt, bool bShowDivs,
                             bool bShowStren, bool bShowRatings,
                             bool bShowRank1, bool bShowRank2, bool bShowTeamRank) {
      // m_bIsTeamEvent must be set before SetupGrid, which reads it to pick the columns and the
      // persisted layout.
      m_pres = pres;
      m_bIsTeamEvent = bIsTeamEvent;
      InitializeComponent();
      FontFixer.FixFonts(this);

      chkTeamOrder.Visible = bShowTeamOrder;

      SetupGrid(numRows, bShowRefs, bShowStren, bShowProt, bShowDivs, bShowRatings, 
                bShowRank1, bShowRank2, bShowTeamRank);
    }

    #endregion

    #region Initialization

    public void SetViewModel(LayoutPoolViewModel vm) {
      // Only give the width hints once
      bool bFirstRefresh = (m_viewModel == null);
      m_viewModel = vm;
      RefreshControl();
      // The first view model publishes the column layout once, with resize and without equalize.
      // That happens only when no column load is running and a listener is attached.
      if (bFirstRefresh) {
        HandleColumnHeaderChange(true, false);
      }
    }

    /// <summary>
    /// Setup up the columns for the grid and hook up events to save when the user changes things.
    /// </summary>
    /// <param name="numRows">Number of rows to show before scrolling.</param>
    /// <param name="bShowRefs">Whether to show the referee assignments.</param>
    private void SetupGrid(int numRows, bool bShowRefs, bool bShowStren, bool bShowProt, bool bShowDivs,
                           bool bShowRatings, bool bShowRank1, bool bShowRank2, bool bShowTeamRank) {
      gridCompetitors.ScrollBars = ScrollBars.Vertical;  // Set in the designer to work around bug in VS Pro 2010

      m_gridMgr = new GridManager();
      m_gridMgr.InitialzeGrid(gridCompetitors, true, false, GridManager.GridFontSize.Tiny);

      int y = gridCompetitors.Top;

      // Size the grid appropriately
      gridCompetitors.Height = (int)(gridCompetitors.RowTemplate.Height * numRows + gridCompetitors.RowTemplate.Height * 1.5);
      // The grid height set above is numRows rows plus one and a half rows for the header. With
      // 20-pixel rows and numRows 6, that is 120 + 30 = 150, and the cast drops any fraction.
      y += gridCompetitors.Height;
      y += 4;

      // Move the details panel into position
      panelDetails.Top = y;
      y += panelDetails.Height;
      y += 2;

      // Move the refs down if they're showing, and hide them otherwise
      if (bShowRefs) {
        panelRefs.Top = y;
        y += panelRefs.Height;
      }
      else {
        // Hidden refs take no space, so the control ends after the details panel and its 2-pixel
        // gap.
        panelRefs.Visible = false;
      }

      // y started at the grid's Top, so the height also covers the area above the grid.
      this.Height = y;

      if (!bShowStren) {
        lblPoolStren.Visible = false;
      }

      InitializeGridColumns(bShowProt, bShowDivs, bShowRatings, bShowRank1, bShowRank2, bShowTeamRank);
      // Columns must exist before the persisted layout is loaded. The change handlers are attached
      // only afterwards, so this first load is not published.
      UpdateColumns(m_bIsTeamEvent ? s_persistedColsTeam : s_persistedColsInd, true);
      gridCompetitors.ColumnDisplayIndexChanged += gridCompetitors_ColumnDisplayIndexChanged;
      gridCompetitors.ColumnStateChanged += gridCompetitors_ColumnStateChanged;
    }

    /// <summary>
    /// Create the columns for the grid and set their options.
    /// </summary>
    private void InitializeGridColumns(bool bShowProt, bool bShowDivs,
                                       bool bShowRatings, bool bShowRank1, bool bShowRank2, bool bShowTeamRank) {
      DataGridViewColumn c;

      m_bChangingColumns = true;

      c = m_gridMgr.AddTextColumn(GridColumnID.Seed, Strings.GridColumnHeader_Seed, Strings.GridColumnDesc_Seed);
      c.FillWeight = 5.0f;  // Make this column narrow
      if (bShowProt) {
        c = m_gridMgr.AddTextColumn(GridColumnID.Protected, Strings.GridColumnHeader_Protected, Strings.GridColumnDesc_Protected);
        c.FillWeight = 3.0f;  // Make this column a bit narrower
        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      }

      c = m_gridMgr.AddTextColumn(GridColumnID.FullName, Strings.GridColumnHeader_Name, Strings.GridColumnDesc_Name);
      m_gridMgr.SetColumnRequired(GridColumnID.FullName);
      c.FillWeight = 15.0f;  // Make this column wider to accomodate long last names
      c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

      c = m_gridMgr.AddTextColumn(GridColumnID.ClubAbbr, Strings.GridColumnHeader_Clubs, Strings.GridColumnDesc_Clubs);
      c.FillWeight = 14.0f;  // Make this column a bit wider
      c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

      if (bShowDivs) {
        c = m_gridMgr.AddTextColumn(GridColumnID.Division, Strings.GridColumnHeader_Division, Strings.GridColumnDesc_Division);
        c.FillWeight = 10.0f;  // Make this column a bit wider
        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      }

      c = m_gridMgr.AddTextColumn(GridColumnID.Country, Strings.GridColumnHeader_Country, Strings.GridColumnDesc_Country);
      c.FillWeight = 7.0f;  // Make this column narrower than Name
      c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

      // If this is a team event, show the team ranks / points
      if (!m_bIsTeamEvent) {
        if (bShowRatings) {
          c = m_gridMgr.AddTextColumn(GridColumnID.WeaponRating, Strings.GridColumnHeader_RatingShort, Strings.GridColumnDesc_Rating);
          c.FillWeight = 5.0f;  // Fill weights are percentages of total width
          c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        // Rank2 is added only together with Rank1.
        if (bShowRank1) {
          c = m_gridMgr.AddTextColumn(GridColumnID.Rank1, Strings.GridColumnHeader_Rank, Strings.GridColumnDesc_PrimaryRank);
          c.FillWeight = 5.0f;
          c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

          if (bShowRank2) {
            c = m_gridMgr.AddTextColumn(GridColumnID.Rank2, Strings.GridColumnHeader_Rank2, Strings.GridColumnDesc_SecondaryRank);
            c.FillWeight = 5.0f;
            c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
          }
        }
      }
      else {
        // A team grid shows exactly one of team rank or team points.
        if (bShowTeamRank) {
          c = m_gridMgr.AddTextColumn(GridColumnID.TeamRank, Strings.GridColumnHeader_TeamRank, Strings.GridColumnDesc_TeamRank);
        }
        else {
          c = m_gridMgr.AddTextColumn(GridColumnID.TeamPoints, Strings.GridColumnHeader_TeamPoints, Strings.GridColumnDesc_TeamPoints);
        }
        c.FillWeight = 5.0f;
        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      }

      m_gridMgr.SetGridUnsortable();
      m_bChangingColumns = false;
    }

    /// <summary>
    /// Load the column settings from persistence
    /// </summary>
    /// <param name="colString">The string to load from</param>
    /// <param name="bResize">True to fit the grid to the window</param>
    public void UpdateColumns(string colString, bool bResize) {
      m_bChangingColumns = true;
      // The flag keeps column events raised by LoadColumns from publishing a new layout.
      m_gridMgr.LoadColumns(colString);

      // If desired, resize the table width to fit to the number of columns
      if (bResize) {
        // Only visible columns count toward the width.
        int tableWidth = 0;
        foreach (DataGridViewColumn c in gridCompetitors.Columns) {
          if (c.Visible) {
            tableWidth += c.Width;
          }
        }

        // The grid is never narrower than the control's minimum width plus 4. With the designer
        // minimum of 298 and visible columns summing to 250, the grid is 302 wide and the control
        // 306.
        gridCompetitors.Width = Math.Max(this.MinimumSize.Width + 4, tableWidth + 4);
        this.Width = gridCompetitors.Width + 4;
      }

      m_bChangingColumns = false;
    }

    #endregion

    #region Event Handlers

    private void gridCompetitors_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e) {
      // Called only when a column is hidden of shown - does not happen when moved
      if (e.StateChanged == DataGridViewElementStates.Visible) {
        // Other column states such as Selected or Frozen also raise this event and are filtered
        // out. Only a visibility change publishes with resize and equalize.
        HandleColumnHeaderChange(true, true);
      }
    }

    private void gridCompetitors_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e) {
      // A move leaves the set of visible columns unchanged, so no resize is requested.
      HandleColumnHeaderChange(false, false);
    }

    /// <summary>
    /// Trigger an even to save our display column state in our container
    /// </summary>
    /// <param name="bResize">Request that the control resize itself to fit the window</param>
    private void HandleColumnHeaderChange(bool bResize, bool bEqualize) {
      // Nothing is cached or published while columns are being created or loaded. This keeps a
      // container that applies the new layout to every pool through UpdateColumns from echoing it
      // back. The cache is also skipped when nobody listens to OnColumnHeaderChanged.
      if (!m_bChangingColumns && OnColumnHeaderChanged != null) {
        string saveState = m_gridMgr.SaveColumns();
        if (m_bIsTeamEvent) {
          s_persistedColsTeam = saveState;  // Cache the results
        }
        else {
          s_persistedColsInd = saveState;  // Cache the results
        }
        OnColumnHeaderChanged(saveState, bResize, bEqualize);
      }
    }

    /// <summary>
    /// Keep the grid sized to the control
    /// </summary>
    private void LayoutPoolControl_Resize(object sender, EventArgs e) {
      // Keeps the same 4-pixel margin UpdateColumns uses, where control width is grid width plus
      // 4.
      gridCompetitors.Width = this.Width - 4;
    }

    #endregion

    #region Event Definitions

    /// <summary>
    /// Event handler for when a competitor's column order is changed, since all controls must change at once. 
    /// </summary>
    public delegate void ColumnHeaderChangedFunc(string colStr, bool bResize, bool bEqualize);
    public event ColumnHeaderChangedFunc OnColumnHeaderChanged;

    /// <summary>
    /// Event handler for when a competitor gets dropped into a different pool
    /// </summary>
    public delegate bool MoveCompetitorFunc(long compID, int destPoolNum, int destPos);
    public event MoveCompetitorFunc OnMoveCompBetweenPools;

    /// <summary>
    /// Event handler for when a referee is changed
    /// </summary>
    public delegate void ChangeRefereeFunc(int refNum, int poolNum, long refID);
    public event ChangeRefereeFunc OnChangeReferee;

    /// <summary>
    /// Create a new referee and return the ID to be used going forward
    /// </summary>
    public delegate long NewRefereeFunc();
    public event NewRefereeFunc OnNewReferee;

    /// <summary>
    /// Context-menu based move to a specific pool
    /// </summary>
    public delegate bool QuickMoveToPoolFunc(LayoutPoolCompetitorViewModel srcComp);
    public event QuickMoveToPoolFunc OnQuickMove;

    #endregion

    #region Public Getters / Setters

    /// <summary>
    /// Check whether or not the control has marked any errors with red.
    /// </summary>
    public bool HasErrors {
      get { return bmpError.Visible; }
    }

    /// <summary>
    /// Check whether or not the control has marked any warnings with yellow.
    /// </summary>
    public bool HasWarnings {
      get { return bmpWarning.Visible; }
    }

    /// <summary>
    /// Allow the controller to request whether the grid should be shown sorted by seed.
    /// </summary>
    public bool SortBySeed {
      set { m_bSortBySeed = value; RefreshControl(); }
      get { return m_bSortBySeed; }
    }

    /// <summary>
    /// Whether or not this control should display competitor/ref names as read-only
    /// </summary>
    public bool ReadOnly {
      set {
        // Blocks both drag moves and right-click quick moves. The referee boxes and the strip and
        // time fields are left as they are.
        m_bMoveAllowed = !value;
        chkTeamOrder.Visible = !value;
      }
    }

    /// <summary>
    /// Set whether to view conflicts of names
    /// </summary>
    public bool ShowCompetitorNameConflicts {
      set { m_bShowCompNameConflicts = value; RefreshControl(); }
    }

    /// <summary>
    /// Set whether to view conflicts for competitor clubs
    /// </summary>
    public bool ShowCompetitorClubConflicts {
      set { m_bShowCompClubConflicts = value; RefreshControl(); }
    }

    /// <summary>
    /// Set whether to view conflicts for competitor divisions
    /// </summary>
    public bool ShowCompetitorDivisionConflicts {
      set { m_bShowCompDivisionConflicts = value; RefreshControl(); }
    }

    /// <summary>
    /// Set whether to view conflicts for competitor countries
    /// </summary>
    public bool ShowCompetitorCountryConflicts {
      set { m_bShowCompCountryConflicts = value; RefreshControl(); }
    }

    /// <summary>
    /// Set whether to view conflicts for referees clubs
    /// </summary>
    public bool ShowRefClubConflicts {
      set { m_bShowRefClubConflicts = value; RefreshControl(); }
    }

    /// <summary>
    /// Set whether to view conflicts for referee divisions
    /// </summary>
    public bool ShowRefDivisionConflicts {
      set { m_bShowRefDivisionConflicts = value; RefreshControl(); }
    }

    /// <summary>
    /// Set whether to view conflicts for referee countries
    /// </summary>
    public bool ShowRefCountryConflicts {
      set { m_bShowRefCountryConflicts = value; RefreshControl(); }
    }

    /// <summary>
    /// Toggle the display of the referee panel
    /// </summary>
    public bool ShowRefereePanel {
      get { return panelRefs.Visible; }
      set {
        if (panelRefs.Visible) {
          panelRefs.Visible = false;
          this.Height -= panelRefs.Height;
        }
        else {
          panelRefs.Visible = true;
          this.Height += panelRefs.Height;
        }
      }
    }

    /// <summary>
    /// Fetch the pool number that this layout was made with
    /// </summary>
    public int PoolNum {
      // This and the other view-model getters below need SetViewModel to have run first, since
      // m_viewModel is null until then.
      get { return m_viewModel.PoolNum; }
    }

    /// <summary>
    /// Fetch the strip for this pool
    /// </summary>
    public string StripNum {
      get { return m_viewModel.StripNum; }
    }

    /// <summary>
    /// Fetch the time for this pool
    /// </summary>
    public string Time {
      get { return m_viewModel.Time; }
    }

    /// <summary>
    /// Fetch the grid in case one wants to reorganize the rows
    /// </summary>
    public DataGridView Grid {
      get { return gridCompetitors; }
    }

    /// <summary>
    /// Get the number of competitors in this pool
    /// </summary>
    public int NumCompetitors {
      get { return m_viewModel.CurPoolSize; }
    }

    /// <summary>
    /// Get the assigned viewmodel
    /// </summary>
    public LayoutPoolViewModel ViewModel {
      get { return m_viewModel; }
    }

    // Get the refs in the boxes
    public RefereeViewModel Referee1 {
      get { return m_viewModel.Referee1; }
    }
    public RefereeViewModel Referee2 {
      get { return m_viewModel.Referee2; }
    }

    #endregion

    #region Public Functions

    /// <summary>
    /// Refresh the control
    /// </summary>
    private void RefreshControl() {
      // The Show... setters and SortBySeed call this before a view model exists, and then only the
      // flag is stored.
      if (m_viewModel == null) {
        return;
      }
      m_bRefreshing = true;

      // PopulateGrid rebuilds every row, which also drops earlier highlight colors. It must run
      // before any highlighting below.
      PopulateGrid();
      gridCompetitors.ClearSelection();

      // Setup the rest of the controls
      UpdateRefereeList();
      txtStrip.Text = m_viewModel.StripNum;
      txtTime.Text = m_viewModel.Time;
      // Assigning Checked raises CheckedChanged. m_bRefreshing keeps that event from reaching the
      // presenter.
      chkTeamOrder.Checked = m_viewModel.UseTeamOrder;

      // Update grid with what's in our list
      bmpError.Visible = false;
      toolTipError.RemoveAll();
      bmpWarning.Visible = false;
      toolTipWarning.RemoveAll();
      StringBuilder sbErr = new StringBuilder();
      StringBuilder sbWarn = new StringBuilder();

      // Show pool size problems first
      if (m_viewModel.PoolIsTooSmall) {
        // Too small is checked before too large, so at most one size error is reported.
        sbErr.Append(Strings.LayoutPoolControl_PoolTooSmall);
        sbErr.Append("\n");
        lblPoolSize.ForeColor = Color.Red;
      }
      else if (m_viewModel.PoolIsTooLarge) {
        sbErr.Append(Strings.LayoutPoolControl_PoolTooLarge);
        sbErr.Append("\n");
        lblPoolSize.ForeColor = Color.Red;
      }
      else {
        lblPoolSize.ForeColor = Color.Black;
      }

      // Possible problems
      if (m_bShowCompNameConflicts) {
        foreach (string name in m_viewModel.NameConflicts) {
          HilightConflictingName(name, Color.Yellow);
          sbWarn.AppendFormat(Strings.LayoutPoolControl_PossibleNameConflict, name);
          sbWarn.Append("\n");
        }
      }
      if (m_bShowCompClubConflicts) {
        foreach (KeyValuePair<AffiliationViewModel, int> pair in m_viewModel.ClubsOverMax) {
          sbWarn.AppendFormat(Strings.LayoutPoolControl_ClubOver, pair.Key.Abbreviation, pair.Value);
          sbWarn.Append("\n");
          HilightClubConflicts(pair.Key, Color.Yellow);
        }
        foreach (KeyValuePair<AffiliationViewModel, int> pair in m_viewModel.ClubsUnderMin) {
          sbWarn.AppendFormat(Strings.LayoutPoolControl_ClubUnder, pair.Key.Abbreviation, pair.Value);
          sbWarn.Append("\n");
          HilightClubConflicts(pair.Key, Color.Yellow);
        }
      }
      if (m_bShowCompDivisionConflicts) {
        foreach (KeyValuePair<AffiliationViewModel, int> pair in m_viewModel.DivsOverMax) {
          sbWarn.AppendFormat(Strings.LayoutPoolControl_DivisionOver, pair.Key.Abbreviation, pair.Value);
          sbWarn.Append("\n");
          HilightDivisionConflicts(pair.Key, Color.Yellow);
        }
        foreach (KeyValuePair<AffiliationViewModel, int> pair in m_viewModel.DivsUnderMin) {
          sbWarn.AppendFormat(Strings.LayoutPoolControl_DivisionUnder, pair.Key.Abbreviation, pair.Value);
          sbWarn.Append("\n");
          HilightDivisionConflicts(pair.Key, Color.Yellow);
        }
      }
      if (m_bShowCompCountryConflicts) {
        foreach (KeyValuePair<AffiliationViewModel, int> pair in m_viewModel.CountriesOverMax) {
          sbWarn.AppendFormat(Strings.LayoutPoolControl_CountryOver, pair.Key.Abbreviation, pair.Value);
          sbWarn.Append("\n");
          HilightCountryConflicts(pair.Key, Color.Yellow);
        }
        foreach (KeyValuePair<AffiliationViewModel, int> pair in m_viewModel.CountriesUnderMin) {
          sbWarn.AppendFormat(Strings.LayoutPoolControl_CountryUnder, pair.Key.Abbreviation, pair.Value);
          sbWarn.Append("\n");
          HilightCountryConflicts(pair.Key, Color.Yellow);
        }
      }

      // Handle conflicts in refereeing assignments
      bool bHasConflict = ShowRefereeConflicts(Referee1, sbWarn);
      // Referee checks run after the competitor checks, so their orange replaces yellow on any
      // cell both mark. ShowRefereeConflicts returns false for an empty box, which clears the
      // label color.
      lblRef1.BackColor = bHasConflict ? Color.LightSalmon : Color.Transparent;
      bHasConflict = ShowRefereeConflicts(Referee2, sbWarn);
      lblRef2.BackColor = bHasConflict ? Color.LightSalmon : Color.Transparent;

      // Highlight duplicate refs
      cbReferee1.ForeColor = m_viewModel.Ref1Duplicate ? Color.Red : Color.Black;
      cbReferee2.ForeColor = m_viewModel.Ref2Duplicate ? Color.Red : Color.Black;

      // HasErrors and HasWarnings read these icons, so they reflect the most recent refresh.
      if (sbErr.Length > 0) {
        bmpError.Visible = true;
        toolTipError.SetToolTip(bmpError, sbErr.ToString());
      }
      if (sbWarn.Length > 0) {
        bmpWarning.Visible = true;
        toolTipWarning.SetToolTip(bmpWarning, sbWarn.ToString());
      }

      // Group title
      lblPoolNum.Text = String.Format(Strings.PoolControl_PoolNum, m_viewModel.PoolNum);
      lblPoolSize.Text = String.Format(Strings.LayoutPoolControl_PoolSize, m_viewModel.CurPoolSize);
      lblPoolStren.Text = String.Format(Strings.LayoutPoolControl_PoolStrength, m_viewModel.PoolStrength);

      // Cleared after the last programmatic change to chkTeamOrder. Any assignment to it below
      // this line would reach the presenter.
      m_bRefreshing = false;  // Temporary hack for event firing on checkbox

      // Make sure we don't move anyone on match day mode
      if (AppInitializer.CheckInMode) {
        // Check-in mode locks the strip and both referee boxes. An FIE pool locks only the referee
        // boxes.
        txtStrip.Enabled = false;
        cbReferee1.Enabled = false;
        cbReferee2.Enabled = false;
      }
      // Make sure tournaments we can't modify with resulting FIE compliance are disabled
      if (m_viewModel.IsFIE) {
        cbReferee1.Enabled = false;
        cbReferee2.Enabled = false;
      }
    }

    /// <summary>
    /// Populate the grid with competitors
    /// </summary>
    private void PopulateGrid() {
      // Clear out previous content
      gridCompetitors.Rows.Clear();

      // Add all the competitors in if we have columns (that is, if the presenter is ready to load us)
      if (gridCompetitors.Columns.Count > 0) {
        foreach (LayoutPoolCompetitorViewModel c in m_viewModel.GetCompetitors(m_bSortBySeed)) {
          // The highlight and referee loops cast each row's Tag straight to
          // LayoutPoolCompetitorViewModel, so every row in this grid must carry one.
          gridCompetitors.Rows.Add(CompToRow(c));
        }
      }
    }

    /// <summary>
    /// Convert a viewmodel into a grid row
    /// </summary>
    private DataGridViewRow CompToRow(LayoutPoolCompetitorViewModel c) {
      DataGridViewRow row = m_gridMgr.CreateRow(c);

      // Set the value for each of the column options
      m_gridMgr.SetCellValue(row, GridColumnID.Seed, c.Seed);
      m_gridMgr.SetCellValue(row, GridColumnID.FullName, c.Name);
      // Clubs need a special case for showing both clubs
      m_gridMgr.SetCellValue(row, GridColumnID.ClubAbbr, ClubNameBuilder.Build(c.Club, c.Club2));
      m_gridMgr.SetCellValue(row, GridColumnID.Division, c.Division.Abbreviation);
      m_gridMgr.SetCellValue(row, GridColumnID.Country, c.Country.Abbreviation);
      m_gridMgr.SetCellValue(row, GridColumnID.Protected, c.Protected);
      m_gridMgr.SetCellValue(row, GridColumnID.WeaponRating, c.Rating);
      m_gridMgr.SetCellValue(row, GridColumnID.Rank1, c.Rank1);
      m_gridMgr.SetCellValue(row, GridColumnID.Rank2, c.Rank2);
      m_gridMgr.SetCellValue(row, GridColumnID.TeamPoints, c.TeamPoints);
      m_gridMgr.SetCellValue(row, GridColumnID.TeamRank, c.TeamRank);

      return row;
    }

    /// <summary>
    /// Fill out the items in the referee list
    /// </summary>
    private void UpdateRefereeList() {
      // The item order is fixed: the blank at index 0, then the round referees sorted by name,
      // then the new-referee entry last. cbReferee_DropDownClosed depends on that last position.
      cbReferee1.Items.Clear();
      cbReferee2.Items.Clear();

      // Add a blank element at index zero
      cbReferee1.Items.Add("");
      cbReferee2.Items.Add("");

      // Add each element
      foreach (RefereeViewModel r in m_viewModel.RoundReferees.OrderBy(r => r.Name).ToList()) {
        cbReferee1.Items.Add(r);
        cbReferee2.Items.Add(r);
      }

      // Add an "Add-New" element last
      cbReferee1.Items.Add(Strings.General_NewReferee);
      cbReferee2.Items.Add(Strings.General_NewReferee);

      // Select the assigned referee for each box, or the blank element if there is none
      RefereeViewModel r1 = (m_viewModel.Referee1 == null ? null : m_viewModel.RoundReferees.SingleOrDefault(r => r.ID == m_viewModel.Referee1.ID));
      if (r1 == null) {
        cbReferee1.SelectedIndex = 0;
      }
      else {
        cbReferee1.SelectedItem = r1;
      }

      // SingleOrDefault throws if two round referees share an ID. A referee who is assigned but
      // missing from the round list leaves the blank selected.
      RefereeViewModel r2 = (m_viewModel.Referee2 == null ? null : m_viewModel.RoundReferees.SingleOrDefault(r => r.ID == m_viewModel.Referee2.ID));
      if (r2 == null) {
        cbReferee2.SelectedIndex = 0;
      }
      else {
        cbReferee2.SelectedItem = r2;
      }
    }

    /// <summary>
    /// Hilight all competitors with the related name
    /// </summary>
    /// <param name="name">Name of competitor being conflicted</param>
    /// <param name="color">Color to set the cell BG</param>
    private void HilightConflictingName(string name, Color color) {
      foreach (DataGridViewRow row in gridCompetitors.Rows) {
        // Matches on ConflictName rather than the displayed Name, using ordinal comparison that
        // ignores case.
        if (String.Compare(((LayoutPoolCompetitorViewModel)row.Tag).ConflictName, name, StringComparison.OrdinalIgnoreCase) == 0) {
          m_gridMgr.SetCellBackgroundColor(row, GridColumnID.FullName, color);
        }
      }
    }
    /// <summary>
    /// Color in club cells of competitors belonging to the given club
    /// </summary>
    /// <param name="club">Club to highlight</param>
    private void HilightClubConflicts(AffiliationViewModel club, Color color) {
      // Note: empty ID will never conflict
      if (club.ID == 0) {
        return;
      }

      foreach (DataGridViewRow row in gridCompetitors.Rows) {
        LayoutPoolCompetitorViewModel c = (LayoutPoolCompetitorViewModel)row.Tag;
        // A competitor with two clubs is highlighted when either club matches.
        if (c.Club.ID == club.ID || c.Club2.ID == club.ID) {
          m_gridMgr.SetCellBackgroundColor(row, GridColumnID.ClubAbbr, color);
        }
      }
    }
    /// <summary>
    /// Color in division cells of competitors belonging to the given division
    /// </summary>
    /// <param name="div">Division to highlight</param>
    private void HilightDivisionConflicts(AffiliationViewModel div, Color color) {
      // Note: empty ID will never conflict
      if (div.ID == 0) {
        return;
      }

      foreach (DataGridViewRow row in gridCompetitors.Rows) {
        if (((LayoutPoolCompetitorViewModel)row.Tag).Division.ID == div.ID) {
          m_gridMgr.SetCellBackgroundColor(row, GridColumnID.Division, color);
        }
      }
    }
    /// <summary>
    /// Color in country cells of competitors belonging to the given country
    /// </summary>
    /// <param name="country">Country to highlight</param>
    private void HilightCountryConflicts(AffiliationViewModel country, Color color) {
      // Note: empty ID will never conflict
      if (country.ID == 0) {
        return;
      }

      foreach (DataGridViewRow row in gridCompetitors.Rows) {
        if (((LayoutPoolCompetitorViewModel)row.Tag).Country.ID == country.ID) {
          m_gridMgr.SetCellBackgroundColor(row, GridColumnID.Country, color);
        }
      }
    }

    /// <summary>
    /// Display general conflicts for a referee
    /// </summary>
    /// <param name="r">Referee to analyze</param>
    /// <param name="sbWarn">Warning text builder (to be shown in tooltips)</param>
    /// <returns>Whether or not a conflict has been found for this referee</returns>
    private bool ShowRefereeConflicts(RefereeViewModel r, StringBuilder sbWarn) {
      if (r == null) {
        return false;
      }
      
      bool bHasConflict = false;

      foreach (DataGridViewRow row in gridCompetitors.Rows) {
        LayoutPoolCompetitorViewModel c = (LayoutPoolCompetitorViewModel)row.Tag;

        if (m_bShowRefCountryConflicts) {
          if (r.Country.ID != 0 && r.Country.ID == c.Country.ID) {
            string text = String.Format(Strings.LayoutPoolControl_RefereeCountryConflict, r.Country.Abbreviation);
            // A referee who shares a country with several competitors yields one warning line. The
            // check is on the text, so two referees with the same country also share one line.
            if (!sbWarn.ToString().Contains(text)) {
              sbWarn.Append(text + "\n");
            }
            // This colors every competitor of that country, not only this row, so the work repeats
            // for each matching row.
            HilightCountryConflicts(r.Country, Color.Orange);
            bHasConflict = true;
          }
        }
        if (m_bShowRefDivisionConflicts) {
          if (r.Division.ID != 0 && r.Division.ID == c.Division.ID) {
            string text = String.Format(Strings.LayoutPoolControl_RefereeDivisionConflict, r.Division.Abbreviation);
            if (!sbWarn.ToString().Contains(text)) {
              sbWarn.Append(text + "\n");
            }
            HilightDivisionConflicts(r.Division, Color.Orange);
            bHasConflict = true;
          }
        }
        if (m_bShowRefClubConflicts) {
          if (r.Club.ID != 0 && r.Club.ID == c.Club.ID) {
            string text = String.Format(Strings.LayoutPoolControl_RefereeClubConflict, r.Club.Abbreviation);
            if (!sbWarn.ToString().Contains(text)) {
              sbWarn.Append(text + "\n");
            }
            HilightClubConflicts(r.Club, Color.Orange);
            bHasConflict = true;
          }
        }
      }

      return bHasConflict;
    }

    #endregion

    #region Competitor Names

    /// <summary>
    /// Select a single competitor in this pool.
    /// </summary>
    /// <param name="id">ID of the competitor</param>
    public bool SelectCompetitor(long id) {
      gridCompetitors.ClearSelection();

      // Selection is cleared even for ID 0, which matches no row.
      if (id == 0) {
        return false;
      }

      foreach (DataGridViewRow row in gridCompetitors.Rows) {
        LayoutPoolCompetitorViewModel c = row.Tag as LayoutPoolCompetitorViewModel;
        if (c != null && c.ID == id) {
          row.Selected = true;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Check whether the competitor with the given ID is in this pool
    /// </summary>
    /// <param name="id">ID of the competitor</param>
    /// <returns></returns>
    public bool IsCompetitorInPool(long id) {
      return m_viewModel.IsCompetitorInPool(id);
    }

    #endregion

    #region Drag/Drop Functionality

    /// <summary>
    /// If the user left-clicked on a row, wait a moment before
    /// engaging a Drag/Drop operation (in case the user actually didn't mean to) 
    /// Else if the user right-clicked on a row, request a quick move
    /// </summary>
    private void gridCompetitors_MouseDown(object sender, MouseEventArgs e) {
      if (!m_bMoveAllowed) {
        return;
      }

      // Start a drag/drop if the user pressed down on an actual row
      var hit = gridCompetitors.HitTest(e.X, e.Y);
      if (hit.Type != DataGridViewHitTestType.Cell) {
        return;
      }
      int rowIndex = hit.RowIndex;
      // Headers and empty space were rejected above. This bound keeps the Rows index below valid.
      if (rowIndex < 0 || rowIndex >= gridCompetitors.Rows.Count) {
        return;
      }
      // Start a drag/drop if the user pressed down using the left mouse button
      if (e.Button == MouseButtons.Left) {
        // The drag begins only on the timer tick, 250 ms later by the designer interval, so a
        // plain click never removes the row.
        dragTimer.Tag = rowIndex;
        dragTimer.Start();
      }
      // If user right-clicks, request a quick move of the competitor
      else if (e.Button == MouseButtons.Right && OnQuickMove != null) {
        // Get this competitor
        var comp = gridCompetitors.Rows[rowIndex].Tag as LayoutPoolCompetitorViewModel;
        // A right-click does nothing for a row that has no competitor view model.
        if (comp != null) {
          OnQuickMove(comp);
        }
      }
    }

    /// <summary>
    /// Mouse released before the drag timer fired - cancel the pending drag
    /// </summary>
    private void gridCompetitors_MouseUp(object sender, MouseEventArgs e) {
      // The timer keeps running after mouse up. Clearing Tag is what tells the next tick not to
      // start a drag. A release after the tick has already fired changes nothing.
      if (dragTimer.Enabled) {
        dragTimer.Tag = null;
      }
    }

    /// <summary>
    /// Commence Drag/Drop operation on the actual drag+drop 
    /// </summary>
    private void OnDragTimerTick(object sender, EventArgs e) {
      if (!m_bMoveAllowed) {
        return;
      }

      // Stopping here makes the timer fire once per mouse down.
      dragTimer.Stop();
      // If the mouse was released before the timer fired, don't drag
      if (dragTimer.Tag == null) {
        return;
      }
      
      int rowIndex = (int)dragTimer.Tag;

      // Get the competitor that we're going to drag
      LayoutPoolCompetitorViewModel srcComp = gridCompetitors.Rows[rowIndex].Tag as LayoutPoolCompetitorViewModel;
      // Removing the row first stops this pool from showing the competitor while it is carried.
      // DoDragDrop blocks until the drop ends. Any result other than Move (a cancelled drag, or a
      // drop DragEnter refused) rebuilds the grid from the view model, which brings the row back.
      if (srcComp == null) {
        return;
      }
      // Start the drag-and-drop - use normal row removal to prevent sorting issues
      gridCompetitors.Rows.Remove(gridCompetitors.Rows[rowIndex]);
      // Trigger the drag and drop - block until the other-end drop call / clean up completed 
      if (gridCompetitors.DoDragDrop(srcComp, DragDropEffects.Move) != DragDropEffects.Move) {
        // If the move failed, reload everything 
        RefreshControl();
      }
    }

    // Dragging is hovering over the control
    private void gridCompetitors_DragEnter(object sender, DragEventArgs e) {
      // Only a LayoutPoolCompetitorViewModel payload is accepted. Anything else gets the no-drop
      // effect, and DragDrop is not raised for it.
      if (e.Data.GetDataPresent(typeof(LayoutPoolCompetitorViewModel))) {
        e.Effect = DragDropEffects.Move;
      }
      else {
        e.Effect = DragDropEffects.None;
      }
    }

    // Drop operation - a competitor was dropped onto this pool
    private void gridCompetitors_DragDrop(object sender, DragEventArgs e) {
      // Convert the screen coordinates to control coordinates
      Point ccl = gridCompetitors.PointToClient(new Point(e.X, e.Y));
      LayoutPoolCompetitorViewModel srcComp;
      // Only competitors can be dropped here
      if (e.Data.GetDataPresent(typeof(LayoutPoolCompetitorViewModel))) {
        srcComp = (LayoutPoolCompetitorViewModel)e.Data.GetData(typeof(LayoutPoolCompetitorViewModel));
      }
      else {
        return;
      }

      // Drop into the end of the current pool by default
      int destPos;

      // Peek at where we're going to end up in this pool
      var hitTest = gridCompetitors.HitTest(ccl.X, ccl.Y);
      // A cell gives that row's index and the column header gives 0.
      if (hitTest.Type == DataGridViewHitTestType.Cell) {
        destPos = hitTest.RowIndex;
      }
      else if (hitTest.Type == DataGridViewHitTestType.ColumnHeader) {
        // Dropped on the header - move to the very first position
        destPos = 0;
      }
      else {
        // Anywhere past the rows appends: in a pool of 5, destPos is 5.
        destPos = m_viewModel.CurPoolSize;
      }

      // Call Model/Service Updates at the presenter layer
      if (OnMoveCompBetweenPools != null && !OnMoveCompBetweenPools(srcComp.ID, m_viewModel.PoolNum, destPos)) {
        // A rejected move rebuilds this grid. SelectCompetitor below then selects the competitor
        // only if its row is here.
        RefreshControl();
      }

      // Select the selected competitor
      SelectCompetitor(srcComp.ID);
    }

    /// <summary>
    /// Format the referee entries in the dropdown menu
    /// </summary>
    private void cbRef_Format(object sender, ListControlConvertEventArgs e) {
      RefereeViewModel r = e.ListItem as RefereeViewModel;
      if (r != null) {
        // Only RefereeViewModel items are reformatted, so the blank and new-referee strings show
        // as added. The current referee conflict flags are passed along.
        e.Value = RefereeFormatter.Format(r, m_bShowRefClubConflicts, m_bShowRefDivisionConflicts, m_bShowRefCountryConflicts, true);
      }
    }

    private void cbReferee_DropDownClosed(object sender, EventArgs e) {
      // Nothing to do when nobody is listening
      if (OnChangeReferee == null || OnNewReferee == null) {
        // Both listeners are required even when no referee is created. The change is sent every
        // time the list closes, including when the selection is unchanged.
        return;
      }

      ComboBox cb = sender as ComboBox;
      if (cb == null) {
        return;  // This should never happen
      }

      // Get the referee number
      int refNum = (cb == cbReferee1) ? 1 : 2;

      // Get the referee ID from the combobox
      long id;
      // The last item is always the new-referee entry added by UpdateRefereeList.
      if (cb.SelectedIndex == cb.Items.Count - 1) {
        // New Referee
        id = OnNewReferee();
      }
      else {
        RefereeViewModel r = cb.SelectedItem as RefereeViewModel;
        // The blank at index 0 is a string, not a RefereeViewModel, so choosing it sends ID 0.
        id = (r == null) ? 0 : r.ID;
      }

      // Send up the referee number, the pool number, and the referee ID
      OnChangeReferee(refNum, m_viewModel.PoolNum, id);
    }

    #endregion

    #region Check-In Mode Functionality

    private void chkTeamOrder_CheckedChanged(object sender, EventArgs e) {
      if (!m_bRefreshing) {  // Crappy hack to prevent the event from firing during refresh
        m_pres.OnLayoutTeamOrderChanged(m_viewModel.PoolNum, chkTeamOrder.Checked);
      }
    }

    private void txtStrip_Leave(object sender, EventArgs e) {
      // The trimmed text is sent each time focus leaves, whether or not it changed.
      string strip = txtStrip.Text.Trim();
      m_pres.OnLayoutStripChanged(m_viewModel.PoolNum, strip);
    }

    private void txtTime_Leave(object sender, System.EventArgs e) {
      string time = txtTime.Text.Trim();
      m_pres.OnLayoutTimeChanged(m_viewModel.PoolNum, time);
    }

    #endregion

    /// <summary>
    /// Adjust the persisted column settings for an FIE tournament:
    /// hide clubs, protection and divisions, and show countries
    /// </summary>
    public static void ApplyFIESettings() {
      // The persisted strings are edited in place, hiding an entry by turning its /1 into /0 and
      // showing one by turning /0 into /1. Controls built afterwards load the edited layout. The
      // team string leaves Protected unchanged.
      s_persistedColsInd = s_persistedColsInd.Replace("ClubAbbr/1", "ClubAbbr/0").Replace("Protected/1", "Protected/0").Replace("Division/1", "Division/0").Replace("Country/0", "Country/1");
      s_persistedColsTeam = s_persistedColsTeam.Replace("ClubAbbr/1", "ClubAbbr/0").Replace("Division/1", "Division/0").Replace("Country/0", "Country/1");
    }
  }
}
