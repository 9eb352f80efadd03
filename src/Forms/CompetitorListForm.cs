/*
 * Shows the competitors of one event in a tournament in an editable grid, and lets staff check
 * them in or scratch them, edit, add, import, remove, print and export them. Model work goes to a
 * CompetitorListPresenter, which calls back through the ICompetitorListView members. Column and
 * row building goes to an event-type logic object (individual or team) working through a
 * GridManager. SelectEvent is the central path: the presenter loads the event, the grid is rebuilt
 * when the event's class changes, then rows and the quick check-in list are refilled, and
 * UpdateForm sets the controls for the registration state and arms the minute timer.
 * m_compToGridRow links each competitor to its row so callbacks can refresh one row without
 * repopulating. The option checkboxes are loaded from static preference fields on Load and written
 * back on Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.Model;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
  /// <summary>
  /// Serves as the presenter's view: the public ICompetitorListView members below are how the
  /// presenter asks the user questions and updates rows after it changes the model.
  /// </summary>
  internal class CompetitorListForm : FTForm, ICompetitorListView, IHasPersonGridView
  {
    #region Construction/Initialization

    /// <summary>
    /// m_initialEventID - The ID of the event that will be initially selected
    /// </summary>
    private long m_initialEventID;

    /// <summary>
    /// The presenter is created and handed to the FTForm base before InitializeComponent builds any
    /// control, so m_pres is never null once controls exist.
    /// </summary>
    public CompetitorListForm( Model.Repository.IUnitOfWork uow, long tournID, long initialEventID )
    {
      // Remember initial event so we can select it when the form is loaded
      this.m_initialEventID = initialEventID;

      // Create presenter
      m_pres = new CompetitorListPresenter( uow, this, tournID );
      SetPresenter( m_pres );

      // Initialize control layout
      InitializeComponent();
      // Must follow InitializeComponent, because it works on the controls created there.
      FontFixer.FixFonts( this );

      // Add mouse wheel handling to 'quick entry' combo box
      cbQuickCheckInComps.MouseWheel += new MouseEventHandler( cbQuickCheckInComps_MouseWheel );
    }

    /// <summary>
    /// Form loaded - perform initial setup
    /// </summary>
    private void CompetitorListForm_Load( object sender, EventArgs e )
    {
      // The finally block restores the default cursor even if SelectEvent throws.
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        // Setting these boxes can fire OnRowFilterChanged; on first load m_gridMgr is still null
        // there, so no visibility pass runs until PopulateGrid does one.
        chkShowCheckedIn.Checked = s_bShowCheckedIn;
        chkShowAbsent.Checked = s_bShowAbsent;
        chkShowScratch.Checked = s_bShowNoShow;
        chkConfirmCheckIn.Checked = s_bConfirmCheckIn;
        chkWarnFees.Checked = s_bWarnUnpaid;
        chkWarnNotes.Checked = s_bWarnNotes;
        chkWarnMembership.Checked = s_bWarnExpired;
        chkOnlyRegSoon.Checked = s_bOnlyRegSoon;

        // Builds the grid manager, columns, rows and quick list for the starting event; everything
        // below that touches m_gridMgr depends on this call.
        SelectEvent( m_initialEventID );

        // The cell handlers are attached only after the first population, so building the initial
        // rows does not run the validate and save paths.
        this.gridComps.CellValidating += GridCellValidating;
        this.gridComps.CellValueChanged += GridCellValueChanged;
        this.gridComps.SelectionChanged += GridSelectedRowChanged;        
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }

      // With fewer than two screens, disable the dual-screen checkbox
      if ( 2 > Screen.AllScreens.Length )
      {
        // Dual-screen confirmation needs a second monitor. Unchecking does not touch
        // chkConfirmCheckIn, because chkDualScreen_CheckedChanged only reacts to a check.
        chkDualScreen.Checked = false;
        chkDualScreen.Enabled = false;
        imgDualScreen.Enabled = false;
      }
      else
        chkDualScreen.Checked = s_bConfirmOnDSD;

      // refresh button not available when running client-server
      if ( !AppInitializer.UseServer )
        butRefresh.Visible = false;
    }

    /// <summary>
    /// CleanupOnFormClosing runs before the base disposes the controls, while the checkboxes still
    /// hold the user's last choices.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      CleanupOnFormClosing();
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Persist grid columns and remember the form's options
    /// </summary>
    private void CleanupOnFormClosing()
    {
      // m_gridMgr is null if no event was ever selected; in that case only the options are saved.
      if ( m_gridMgr != null )
      {
        // The logic object stores the current grid's column settings before the manager's handlers
        // are removed.
        if ( m_formLogic != null )
          m_formLogic.PersistColumns( m_gridMgr );
        m_gridMgr.RemoveGridEvents();
      }

      // The preference fields are static, so the next instance of this form in the same process
      // starts with the options the user left here.
      s_bShowCheckedIn = chkShowCheckedIn.Checked;
      s_bShowAbsent = chkShowAbsent.Checked;
      s_bShowNoShow = chkShowScratch.Checked;
      s_bConfirmCheckIn = chkConfirmCheckIn.Checked;
      s_bWarnUnpaid = chkWarnFees.Checked;
      s_bWarnNotes = chkWarnNotes.Checked;
      s_bWarnExpired = chkWarnMembership.Checked;
      s_bOnlyRegSoon = chkOnlyRegSoon.Checked;
      s_bConfirmOnDSD = chkDualScreen.Checked;
    }

    #endregion

    #region Form Update

    /// <summary>
    /// bRefreshEvent is true when the event may have changed on the presenter's side (timer tick,
    /// close or reopen); SelectEvent passes false because it has just loaded the event.
    /// </summary>
    private void UpdateForm( bool bRefreshEvent )
    {
      if ( bRefreshEvent )
        m_pres.RefreshEvent();
      var curEvent = m_pres.CurEvent;

      // Turn off refresh timer
      refreshTimer.Stop();

      // A started event takes precedence: the check-in panel is hidden and the check-in column
      // locked, whatever the registration state.
      if ( curEvent.IsStarted )
      {
        panelCheckIn.Visible = false;
        m_gridMgr.SetColumnReadOnly( GridColumnID.CheckIn, true );
      }
      else
      {
        panelCheckIn.Visible = true;
        // A closed registration locks the check-in column and quick entry, and the toolbar button
        // becomes a salmon "reopen"; an open registration makes both editable and shows a green
        // "close".
        if ( curEvent.IsRegistrationClosed )
        {
          butCloseReg.Text = Strings.CompetitorListForm_ReopenRegistration;
          butCloseReg.BackColor = Color.LightSalmon;
          m_gridMgr.SetColumnReadOnly( GridColumnID.CheckIn, true );
          cbQuickCheckInComps.Enabled = false;
        }
        else
        {
          butCloseReg.Text = Strings.CompetitorListForm_CloseRegistration;
          butCloseReg.BackColor = Color.LightGreen;
          m_gridMgr.SetColumnReadWrite( GridColumnID.CheckIn );
          cbQuickCheckInComps.Enabled = true;
        }

        // Called only for events that are not started; it returns early in that case anyway.
        UpdateRegTime();
      }

      chkShowAbsent.Enabled = !curEvent.IsStarted;

      // Adding, importing and checking everyone in need an event that is not started and whose
      // registration is still open.
      butAdd.Enabled = !curEvent.IsStarted && !curEvent.IsRegistrationClosed;
      butImport.Enabled = !curEvent.IsStarted && !curEvent.IsRegistrationClosed;
      butCheckInAll.Enabled = !curEvent.IsStarted && !curEvent.IsRegistrationClosed;
      // Team forms apply only when the team logic is active and the event's team type is
      // AllNation.
      butPrintTeamForms.Visible = m_formLogic is CompetitorListFormTeamLogic && curEvent.TeamType == TeamType.AllNation; // Print team forms only for PTTs
      // The membership check also needs the logic object to report that the check is available.
      butCheckAllMem.Enabled = !curEvent.IsStarted && !curEvent.IsRegistrationClosed && m_formLogic.IsMemCheckAvailable;

      // Set focus on either the grid or the 'quick-entry'
      if ( curEvent.IsRegistrationClosed )
        gridComps.Select();
      else
        cbQuickCheckInComps.Select();

      // set timer to update the form when the clock changes to the next minute
      refreshTimer.Interval = ( 60 - DateTime.Now.Second ) * 1000;
      // The interval is the time left in the current minute. At 45 seconds past the minute, (60 -
      // 45) * 1000 = 15000 ms, so the tick lands on the minute boundary and the countdown label
      // follows the clock. Each tick calls UpdateForm again, which stops and rearms the timer.
      refreshTimer.Start();
    }


    private void UpdateCompetitorCounts()
    {
      // The counts are shown inside the filter checkbox captions, so each caption doubles as a
      // total.
      chkShowAbsent.Text = String.Format( Strings.CompetitorListForm_Absent, m_pres.NumAbsent );
      chkShowCheckedIn.Text = String.Format( Strings.CompetitorListForm_CheckedIn, m_pres.NumCheckedIn );
      chkShowScratch.Text = String.Format( Strings.CompetitorListForm_Scratched, m_pres.NumScratched );
    }

    /// <summary>
    /// Chooses the label text from the first case that matches: registration closed, opening in the
    /// future, overdue for closing, open with time left, or closing exactly now.
    /// </summary>
    private void UpdateRegTime()
    {
      var curEvent = m_pres.CurEvent;

      if (curEvent.IsStarted)
        return;

      if ( curEvent.IsRegistrationClosed )
      {
        lblCheckInAt.Text = Strings.CompetitorListForm_RegistrationClosed;
        lblCheckInAt.ForeColor = Color.LightSalmon;
        return;
      }

      var timeToOpenReg = m_pres.GetTimeUntilOpenReg();
      // A positive time until opening means registration has not opened yet. In that case the
      // closing time is never consulted.
      if ( timeToOpenReg > TimeSpan.Zero )
      {
        lblCheckInAt.Text = String.Format( Strings.CompetitorListForm_RegistrationOpensIn, FormatTimeUntil( timeToOpenReg ) );
        lblCheckInAt.ForeColor = Color.White;
        return;
      }

      var timeToCloseReg = m_pres.GetTimeUntilCloseReg();
      if ( timeToCloseReg < TimeSpan.Zero )
      {
        // A negative time to close means closing is overdue. Negate gives FormatTimeUntil a
        // positive span: due 90 minutes ago gives -1:30, which becomes 1:30, shown as one hour and
        // thirty minutes.
        lblCheckInAt.Text = String.Format( Strings.CompetitorListForm_RegistrationShouldClose, FormatTimeUntil( timeToCloseReg.Negate() ) );
        lblCheckInAt.ForeColor = Color.Yellow;
        return;
      }

      if ( timeToCloseReg > TimeSpan.Zero )
      {
        lblCheckInAt.Text = String.Format( Strings.CompetitorListForm_RegistrationOpen, FormatTimeUntil( timeToCloseReg ) );
        lblCheckInAt.ForeColor = Color.LightGreen;
        return;
      }

      // Reached only when the time to close is exactly zero.
      lblCheckInAt.Text = Strings.CompetitorListForm_RegistrationCloseNow;
      lblCheckInAt.ForeColor = Color.LightGreen;
    }

    #endregion

    #region ICompetitorListView Overrides - Handle in form, declared public in the interface

    /// <summary>
    /// Notify the user that the connection to the server has been lost (used in client/server mode only)
    /// </summary>
    public void AnnounceLostConnection()
    {
      // After the error box, the whole application exits, not just this form.
      UIUtil.ShowError( FTErrorCode.DatabaseConnection, "CompetitorListForm" );
      Application.Exit();
    }

    /// <summary>
    /// Show/Hide the waiting cursor (shows as a standard wait cursor on the form)
    /// </summary>
    /// <param name="bWait">True - wait cursor shown, False - default cursor shown</param>
    public void ShowWaitCursor( bool bWait )
    {
      //Note: This may not get called on the UI thread
      Cursor.Current = bWait ? Cursors.WaitCursor : Cursors.Default;
    }

    #endregion

    #region Events List

    /// <summary>
    /// Rows are cleared before the presenter switches events, so no row tagged with an old
    /// competitor can fire handlers against the new event.
    /// </summary>
    private void SelectEvent( long newEventID )
    {
      Cursor.Current = Cursors.WaitCursor;
      gridComps.Rows.Clear();

      // Tell presenter
      var prevEvent = m_pres.CurEvent;
      // prevEvent is read before OnSelectEvent so the type comparison below uses the event being
      // left.
      var curEvent = m_pres.OnSelectEvent( newEventID );

      // update event name
      lblEventName.Text = EventNameBuilder.Build( curEvent );
      // Passing false leaves the combo holding only the prompt entry. The event list is fetched
      // only when the user drops it down.
      UpdateEventList( false );

      // Create grid manager
      if ( ( prevEvent == null ) || ( prevEvent.GetType() != curEvent.GetType() ) )
      {
        // Saves the outgoing logic's columns through the outgoing manager before SetupGrid
        // replaces both.
        if ( m_formLogic != null )
          m_formLogic.PersistColumns( m_gridMgr );

        var authData = AuthDataFactory.GetAuthData( m_pres.CurEvent.Authority );

        // Individual events get the logic built from authority data; every other event type gets
        // the team logic.
        if ( m_pres.CurEvent.Type == EventType.Individual )
          m_formLogic = new CompetitorListFormIndividualLogic( this, m_pres, authData );
        else
          m_formLogic = new CompetitorListFormTeamLogic( this, m_pres, m_pres.CurEvent.Authority );

        // SetupGrid calls m_formLogic.SetupGrid, so the logic object must be assigned first.
        SetupGrid();

        // Populate club lists
        UpdateClubLists();
      }

      // don't let the combobox try to bind while we're changing the list's contents
      cbQuickCheckInComps.DataSource = null;

      // populate grid
      if ( m_formLogic != null )
      {
        // Runs on every selection, even when the event class is unchanged, so columns can adapt to
        // the specific event.
        m_formLogic.UpdateGridColumns( m_gridMgr, curEvent );
        PopulateGrid();

        // Populate combobox
        PopulateQuickCheckInList();
      }

      // Update form
      UpdateForm( false );

      Cursor.Current = Cursors.Default;
    }

	  /// <summary>
	  /// The first entry pairs a null competitor with empty text, so the combo can rest on a blank
	  /// choice. cbQuickCheckInComps_SelectedValueChanged ignores that entry. The other entries are
	  /// ordered by ItemInList's own comparison.
	  /// </summary>
	  private void PopulateQuickCheckInList()
	  {
      var comps = new List<ItemInList<Competitor>>();
      comps.Add(new ItemInList<Competitor>( null, "" ));
      foreach ( var comp in m_pres.CurEvent.AllCompetitors )
		    comps.Add( new ItemInList<Competitor>( comp, NameBuilder.BuildName( comp, false ) ) );
      comps.Sort();

      // DisplayMember and ValueMember are set before DataSource, so the new list binds using them
      // as soon as it is assigned.
      cbQuickCheckInComps.DisplayMember = "DisplayString";
      cbQuickCheckInComps.ValueMember = "Value";
      cbQuickCheckInComps.DataSource = comps;
	  }

	  #endregion

    #region Grid Management

    /// <summary>
    /// Setup the grid for the current event type
    /// </summary>
    private void SetupGrid()
    {
      // The old manager's grid handlers are removed before a new manager attaches to the same
      // grid; otherwise the events would be handled twice.
      if ( m_gridMgr != null )
        m_gridMgr.RemoveGridEvents();

      m_gridMgr = new GridManager();

      gridComps.Columns.Clear();
      m_gridMgr.InitialzeGrid( gridComps, true, true, GridManager.GridFontSize.Normal );
      // Routes the Edit button and any CheckMem button the logic adds to OnRowButtonClick.
      m_gridMgr.RowButtonClicked += OnRowButtonClick;

      // Edit Button - always visible
      m_gridMgr.AddButtonColumn( GridColumnID.Edit, "Edit", true );

      // Check-In
      m_gridMgr.AddCheckInColumn( GridColumnID.CheckIn, 
        Strings.GridColumnHeader_CheckIn, Strings.GridColumnDesc_CheckIn );

      // Payment columns
      m_gridMgr.AddCurrencyColumn( GridColumnID.RegPaid, true,
        Strings.GridColumnHeader_RegPaid, Strings.GridColumnDesc_RegPaid );
      // These columns are shared by both event types; the logic's SetupGrid then adds its own
      // type-specific columns after them.
      m_gridMgr.AddCurrencyColumn( GridColumnID.EventPaid, true,
        Strings.GridColumnHeader_EventPaid, Strings.GridColumnDesc_EventPaid );

      m_formLogic.SetupGrid( m_gridMgr );
    }

    /// <summary>
    /// Clear the competitor grid and add rows for each competitor in the current event
    /// </summary>
    private void PopulateGrid()
    {
      // Grid rows and the competitor map are cleared together, so the map holds only rows that are
      // in the grid.
      gridComps.Rows.Clear();
      m_compToGridRow.Clear();

      // Add rows for each competitor
      var listNewRows = new List<DataGridViewRow>();
      foreach ( var comp in m_pres.CurEvent.AllCompetitors )
      {
        var row = m_formLogic.CompetitorToGridRow( m_gridMgr, comp );
        listNewRows.Add( row );
        // Dictionary.Add throws if the same competitor appears twice in AllCompetitors.
        m_compToGridRow.Add( comp, row );
      }
      gridComps.Rows.AddRange( listNewRows.ToArray() );
      // Colouring happens after AddRange because RefreshRowColor reads each cell's OwningColumn,
      // which is set only once the row belongs to the grid.
      listNewRows.ForEach( ( DataGridViewRow r ) => { RefreshRowColor( r );} );

      m_gridMgr.ReSortGrid();
      gridComps.ClearSelection();

      // update competitor counts
      UpdateCompetitorCounts();

      // The visibility pass runs through the manager's bulk operation, which passes the grid to
      // UpdateRowVisibility.
      m_gridMgr.PerformBulkOperation( UpdateRowVisibility );
    }

    private void GridSelectedRowChanged( object sender, EventArgs e )
    {
      var grid = sender as DataGridView; if ( grid == null )
        return;

      // With several rows selected, only the first one is refreshed.
      if ( grid.SelectedRows.Count < 1 )
        return;
      var row = grid.SelectedRows[0];

      m_formLogic.RefreshGridRow( row, m_gridMgr );
      RefreshRowColor( row );
    }

    /// <summary>
    /// Expects row.Tag to hold the row's Competitor. The check-in state sets the row's normal and
    /// selected colours, plus a stronger colour for read-only cells.
    /// </summary>
    private static void RefreshRowColor( DataGridViewRow row )
    {
      var comp = (Competitor)row.Tag;
      Color color;

      switch ( comp.CheckInState )
      {
        case CheckInState.CheckedIn:
          row.DefaultCellStyle.BackColor = Color.LightGreen;
          row.DefaultCellStyle.SelectionBackColor = Color.DarkGreen;
          color = Color.LimeGreen;
          break;
        case CheckInState.CheckedOut:
          row.DefaultCellStyle.BackColor = Color.LightSalmon;
          row.DefaultCellStyle.SelectionBackColor = Color.DarkRed;
          color = Color.Red;
          break;
        // Every state other than CheckedIn and CheckedOut is treated as not yet checked in.
        default: // not checked in yet
          row.DefaultCellStyle.BackColor = SystemColors.ControlLightLight;
          row.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
          color = Color.LightGray;
          break;
      }

      // Color the read-only cells
      foreach ( DataGridViewCell cell in row.Cells )
      {
        // Checkbox columns keep the row colour even when read-only; other read-only cells get the
        // stronger state colour.
        if ( cell.OwningColumn.ReadOnly && !( cell.OwningColumn is DataGridViewCheckBoxColumn ) )
        {
          cell.Style.BackColor = color;
        }
      }
    }

    private void UpdateRowVisibility( DataGridView grid )
    {
      foreach ( DataGridViewRow row in grid.Rows )
      {
        var comp = (Competitor)row.Tag;
        // A row is visible only when the filter box for its own state is checked. With all three
        // boxes unchecked, every row is hidden, and rows in any other state are always hidden.
        row.Visible =
          ( comp.CheckInState == CheckInState.NotCheckedIn && chkShowAbsent.Checked ) ||
          ( comp.CheckInState == CheckInState.CheckedIn && chkShowCheckedIn.Checked ) ||
          ( comp.CheckInState == CheckInState.CheckedOut && chkShowScratch.Checked );
      }
    }

    /// <summary>
    /// Called when a button is clicked the grid
    /// </summary>
    private void OnRowButtonClick( DataGridViewRow row, GridColumnID colID )
    {
      // Column IDs other than Edit and CheckMem do nothing, but the quick list is still rebuilt
      // below.
      switch ( colID )
      {
        case GridColumnID.Edit:
          m_formLogic.EditCompetitor( row );
          break;
        case GridColumnID.CheckMem:
          m_formLogic.CheckMembership( row );
          break;
      }

      // if the person's club info changed, refresh the quick entry list
      PopulateQuickCheckInList();
    }

    /// <summary>
    /// Called after a competitor has been edited - during edit the competitor might have just been made a team competitor
    ///   so we need to refresh the row for the competitor and possibly add some clubs
    /// </summary>
    private void UpdateRowAfterEdit( DataGridViewRow row )
    {
      // Make sure club lists include any new clubs before updating the edited row
      UpdateClubLists();
      m_formLogic.UpdateCompetitorRowAfterEdit( row, m_gridMgr );
    }

    #endregion

    #region Grid Event Handling

    /// <summary>
    /// Called when a competitor's info is edited in the grid
    /// </summary>
    private void GridCellValidating( object sender, DataGridViewCellValidatingEventArgs e )
    {
      var grid = sender as DataGridView;      if ( null == grid )
        return;      
      // Returns early whenever GetCell yields no cell for the event's indices.
      var cell = GridManager.GetCell( grid, e.RowIndex, e.ColumnIndex );
      if ( null == cell )
        return;

      var row = grid.Rows[e.RowIndex];
      // Each column's Tag must hold its GridColumnID; the cast throws otherwise.
      var colID = (GridColumnID)grid.Columns[e.ColumnIndex].Tag;

      // The logic returns true to reject the value; e.Cancel then keeps the user editing in the
      // cell.
      e.Cancel = m_formLogic.GridCellValidating( cell, colID, e.FormattedValue, (Competitor)row.Tag );
    }

    /// <summary>
    /// Called when a competitor's info has been edited in the grid
    ///   Note: this also gets called when the grid is being populated by the editing code so we must
    ///   not try to edit objects from here as we can get into a recursive loop
    /// </summary>
    private void GridCellValueChanged( object sender, DataGridViewCellEventArgs e )
    {
      // Runs in this order: the logic's check, the model update for the column, the rating and
      // rank refresh, then a save. If the logic returns false, nothing after it runs, including
      // the save.
      var grid = sender as DataGridView; if ( null == grid )
        return;      
      var cell = GridManager.GetCell( grid, e.RowIndex, e.ColumnIndex );
      if ( null == cell )
        return;

      var row = grid.Rows[e.RowIndex];
      var colID = (GridColumnID)grid.Columns[e.ColumnIndex].Tag;
      var comp = (Competitor)row.Tag;

      // Let the form logic do its thing
      if ( !m_formLogic.GridCellValueChanged( comp, cell, m_gridMgr, colID ) )
        return;

      // Let the presenter update the model
      switch ( colID )
      {
        case GridColumnID.CheckIn:
          var csNew = (CheckInState)cell.Value;
          // Checking in takes the same presenter path as quick check-in, with scrolling off so the
          // grid does not jump. Other states are set directly, and this handler updates the row
          // itself.
          if ( csNew == CheckInState.CheckedIn )
          {
            m_pres.OnQuickCheckIn( comp, false );
          }
          else
          {
            m_pres.OnChangeCheckInState( comp, csNew );

            // Update row visibility and color
            var visible =
              ( csNew == CheckInState.CheckedIn && chkShowCheckedIn.Checked ) ||
              ( csNew == CheckInState.NotCheckedIn && chkShowAbsent.Checked ) ||
              ( csNew == CheckInState.CheckedOut && chkShowScratch.Checked );
            row.Visible = visible;
            RefreshRowColor( row );
            if ( row.Visible )
              row.Selected = true;
          }

          // Update competitor counts
          UpdateCompetitorCounts();

          break;
        case GridColumnID.RegPaid:
          // A non-float value, such as a cleared cell, is stored as a fee of 0.
          float newRegPaid = 0;
          if ( cell.Value is float )
            newRegPaid = (float)cell.Value;
          m_pres.OnSetRegFeePaid( comp, newRegPaid );
          break;
        case GridColumnID.EventPaid:
          float newEventPaid = 0;
          if ( cell.Value is float )
            newEventPaid = (float)cell.Value;
          // The event fee goes straight onto the competitor; the registration fee above goes
          // through the presenter.
          comp.EventFeePaid = newEventPaid;
          break;
        case GridColumnID.PreQual:
          // Assumes the PreQual cell always holds a bool; the cast throws otherwise.
          comp.PreQualified = (bool)cell.Value;
          break;
        case GridColumnID.RegNotes:
          m_pres.OnSetRegNotes( comp, (string)cell.Value );
          break;
      }

      // if the event type depends on the fencer's value, refresh the comp object
      // Note: we shouldn't be doing this directly in the view!
      if ( colID == GridColumnID.WeaponRating || colID == GridColumnID.Rank1 || colID == GridColumnID.Rank2 )
        m_pres.OnEditCompetitorComplete( comp, !comp.IsTeam );

      // Save result
      m_pres.OnSaveChanges();

      // If changing team name, also update the 'quick-entry' list
      if ( colID == GridColumnID.TeamName )
        PopulateQuickCheckInList();
    }

    /// <summary>
    /// Refresh the list of events in the event selection combo box
    /// </summary>
    /// <param name="bGetEvents">True - fetch the list of events</param>
    private void UpdateEventList( bool bGetEvents )
    {
      // Index 0 is always the prompt string, and fetched events follow it. Selecting index 0 at
      // the end enters cbEvents_SelectedIndexChanged with a string, which selects nothing.
      cbEvents.Items.Clear();
      cbEvents.Items.Add( Strings.CompetitorListForm_ChangeEvent );

      // Fetch the events, sorted by name
      if ( bGetEvents )
      {
        Cursor.Current = Cursors.WaitCursor;
        // chkOnlyRegSoon is passed to the presenter as a filter. Events are ordered by the same
        // display name that cbEvents_Format shows.
        foreach ( var evt in m_pres.OnGetEvents( chkOnlyRegSoon.Checked ).OrderBy( ( FencingEvent e ) => { return EventNameBuilder.Build( e ); } ).ToList() )
          cbEvents.Items.Add( evt );
        Cursor.Current = Cursors.Default;
      }

      // Select first item in list and apply update
      cbEvents.SelectedIndex = 0;
    }

    /// <summary>
    /// Items are stored as FencingEvent objects; this handler supplies their display text, and the
    /// prompt string is left unchanged.
    /// </summary>
    void cbEvents_Format( object sender, ListControlConvertEventArgs e )
    {
      var evt = e.ListItem as FencingEvent;
      if ( evt != null )
        e.Value = EventNameBuilder.Build( evt );
    }

    /// <summary>
    /// The event list is fetched again on every drop-down, so it reflects current registration
    /// times.
    /// </summary>
    private void cbEvents_DropDown( object sender, EventArgs e )
    {
      // When dropping down the list, refresh the list of events
      UpdateEventList( true );
    }

    private void cbEvents_SelectedIndexChanged( object sender, EventArgs e )
    {
      var evtSelected = cbEvents.SelectedItem as FencingEvent;
      if ( evtSelected != null )
        SelectEvent( evtSelected.ID );

      // Going back to the prompt entry keeps the combo showing the prompt and lets the same event
      // be picked again. The re-entry this causes sees a string and does nothing.
      cbEvents.SelectedIndex = 0;
    }
    
    #endregion

    #region ICompetitorListView Implementation

    /// <summary>
    /// Update the club lists of the grid's club columns
    /// </summary>
    public void UpdateClubLists()
    {
      // Needs m_gridMgr, which exists only after the first SelectEvent.
      m_gridMgr.PerformBulkOperation( DoUpdateClubLists );
    }

    /// <summary>
    /// Called after one or more competitors have been added
    /// </summary>
    /// <param name="addedComps">List of one or more new competitors</param>
    public void UpdateAfterCompetitorsAdded( IEnumerable<Competitor> addedComps )
    {
      // Update clubs list in case new clubs were created
      UpdateClubLists();
      PopulateQuickCheckInList();

      // A competitor that already has a row is refreshed in place. Others get a new row appended
      // and mapped, then the grid is re-sorted once after the loop.
      foreach ( var comp in addedComps )
      {
        DataGridViewRow row;
        if ( m_compToGridRow.ContainsKey( comp ) )
        {
          row = m_compToGridRow[comp];
          m_formLogic.RefreshGridRow( row, m_gridMgr );
        }
        else
        {
          row = m_formLogic.CompetitorToGridRow( m_gridMgr, comp );
          gridComps.Rows.Add( row );
          m_compToGridRow.Add( comp, row );
        }
        RefreshRowColor( row );
      }

      m_gridMgr.ReSortGrid();
      UpdateCompetitorCounts();
    }

    /// <summary>
    /// Called when a competitor is checked in via the 'Quick Check-In' feature
    /// </summary>
    public void UpdateAfterQuickCheckIn( Competitor c, bool bScrollToCompetitor )
    {
      // The indexer throws KeyNotFoundException if the competitor has no row in the grid.
      var row = m_compToGridRow[c];
      m_formLogic.RefreshGridRow( row, m_gridMgr );
      RefreshRowColor( row );

      // Show the row if checked-in competitors are shown
      row.Visible = chkShowCheckedIn.Checked;
      if ( row.Visible )
      {
        row.Selected = true;
        if ( bScrollToCompetitor )
          m_gridMgr.Grid.FirstDisplayedScrollingRowIndex = row.Index;
      }
    }

    public bool WarnFencerAlreadyInEvent( Person f )
    {
      var dr = UIUtil.ShowOkCancelWarning( 
          String.Format( Strings.CompetitorListForm__AlreadyInEvent, NameBuilder.MakeLongName( f )) );
      // True only when the user chose OK to go on despite the duplicate.
      return ( DialogResult.OK == dr );
    }

    public void WarnFencerNotFound( string memNum )
    {
      UIUtil.ShowWarning( String.Format( Strings.CompetitorListForm_MemberNumNoMatch, memNum ) );
    }

    public bool ConfirmAddAsCheckedIn()
    {
      return UIUtil.ShowYesNoPrompt( Strings.CompetitorListForm_ShouldMarkAsCheckedIn,
                                     Strings.CompetitorListForm_ShouldMarkAsCheckedInTitle, false );
    }

    /// <summary>
    /// Collects warning lines only for the warnings that are switched on. The empty strings are
    /// spacer lines. If any warning is listed, the user must answer Yes. Then, if confirmation is
    /// on, a confirm dialog must return OK. With no warnings and confirmation off, the method
    /// returns true without asking.
    /// </summary>
    public bool ConfirmQuickCheckIn( Competitor comp, string regNotes, bool bExpiredMembership, bool bUnpaid )
    {
      var notes = new List<string>();

      if( chkWarnNotes.Checked && regNotes.Length > 0 )
      {
        notes.Add( Strings.CompetitorListForm_WarningNote1 );
        notes.Add( "" );
        notes.Add( regNotes );
        notes.Add( "" );
        notes.Add( Strings.CompetitorListForm_WarningNote2 );
        notes.Add( "" );
      }

      if( chkWarnMembership.Checked & bExpiredMembership )
      {
        notes.Add( Strings.CompetitorListForm_WarningMembership );
        notes.Add( "" );        
      }

      if( chkWarnFees.Checked && bUnpaid )
      {
        notes.Add( Strings.CompetitorListForm_WarningUnpaid );
        notes.Add( "" );        
      }

      // No warnings means no dialog at all; the method goes straight to the confirmation step.
      if( notes.Any() )
      {
        var df = UIUtil.ShowStringListYesNoForm( Strings.CompetitorListForm_WarningsTitle, 
                                                 Strings.CompetitorListForm_WarningsPleaseNote,
                                                 notes, 
                                                 Strings.CompetitorListForm_WarningsContinue, 
                                                 false, true, true );
        if ( DialogResult.Yes != df )
          return false;
      }

      if( chkConfirmCheckIn.Checked )
      {
        // The dual-screen flag is passed to the confirm dialog, and BringToFront then puts this
        // form on top again after the dialog closes.
        using ( var dlg = new ConfirmCheckInForm( comp, chkDualScreen.Checked ) )
        {
          var dr = dlg.ShowDialog( this );
          this.BringToFront();
          return ( DialogResult.OK == dr );
        }
      }

      return true;
    }

    /// <summary>
    /// Show the team edit form
    /// </summary>
    public bool EditTeamDetails( Team t )
    {
      // The dialog gets the team's own event plus the tournament ID and the current event's
      // authority from the presenter.
      using ( var dlg = new EditTeamForm( m_pres.UnitOfWork, t.ParentEvent, t, m_pres.Tournament.ID, m_pres.CurEvent.Authority, false ) )
        return ( DialogResult.OK == dlg.ShowDialog() );
    }

    public void UpdateTeamAfterEdit( object arg )
    {
      UpdateRowAfterEdit( (DataGridViewRow)arg );
    }

    public void ShowError( FTErrorCode errCode )
    {
      UIUtil.ShowError( errCode, "CompList" );
    }

    public bool ConfirmPersistChangesInEvent()
    {
      return UIUtil.ShowYesNoPrompt( Strings.CompetitorListForm_ApplyChanges, Strings.CompetitorListForm_CompetitorChanges, true );
    }

    public bool EditPersonDetails( ref long id )
    {
      using (
        var dlg = new EditPersonForm( m_pres.UnitOfWork, id, m_pres.CurEvent.Authority, m_pres.Tournament ) )
      {
        var dr = dlg.ShowDialog();
        // id is overwritten with the dialog's edited person ID whatever button closed it, so the
        // caller sees that ID even on cancel.
        id = dlg.EditedPersonID;
        return ( DialogResult.OK == dr );
      }
    }

    public void UpdatePersonAfterEdit( Person per, object arg )
    {
      UpdateRowAfterEdit( (DataGridViewRow)arg );
    }

    #endregion

    #region UI Event Handlers

    private void lblQuickCheckIn_Click( object sender, EventArgs e )
    {
	    cbQuickCheckInComps.Focus();
    }

    /// <summary>
    /// The wheel over the quick-entry combo scrolls the grid instead of changing the combo's
    /// selection. Hidden rows are stepped over. For example, with row 5 first shown and rows 6 and
    /// 7 hidden, one step down moves through 6 and 7 to 8.
    /// </summary>
    private void cbQuickCheckInComps_MouseWheel( object sender, MouseEventArgs e )
    {
      if( ( gridComps.Rows.Count > 0 ) && ( gridComps.CurrentRow != null ) )
      {
        var idx = gridComps.FirstDisplayedScrollingRowIndex;
        // A negative Delta means scrolling down; the loop stops at the last row even if that row
        // is hidden.
        if( ( e.Delta < 0 ) && ( idx < gridComps.Rows.Count - 1 ) )
          do
            idx++;
          while( ( idx < gridComps.Rows.Count - 1 ) && ( !gridComps.Rows[idx].Visible ) );
        if( ( e.Delta > 0 ) && ( idx > 0 ) )
          do
            idx--;
          while( ( idx > 0 ) && ( !gridComps.Rows[idx].Visible ) );
        // If the search ends at the edge on a hidden row, the grid does not scroll.
        if( gridComps.Rows[idx].Visible )
          gridComps.FirstDisplayedScrollingRowIndex = idx;
      }
      ( (HandledMouseEventArgs)e ).Handled = true;
    }    

    void cbQuickCheckInComps_SelectedValueChanged( object sender, EventArgs e )
    {
      var comp = cbQuickCheckInComps.SelectedValue as Competitor;
      if ( comp == null )
        return;

      // Picking a name checks the competitor in at once, with scrolling on. Clearing the text
      // readies the field for the next entry.
      m_pres.OnQuickCheckIn( comp, true );
      cbQuickCheckInComps.Text = "";
    }

    void cbQuickCheckInComps_KeyUp( object sender, KeyEventArgs e )
    {
      if ( Keys.Return == e.KeyCode )
      {
        // Enter treats the typed text, trimmed, as a member number rather than a name.
        m_pres.OnCheckInByMemberNum( cbQuickCheckInComps.Text.Trim() );
        cbQuickCheckInComps.Text = "";
        e.Handled = true;
      }
      else
        e.Handled = false;
    }

    private void OnRowFilterChanged( object sender, EventArgs e )
    {
      // The null check covers filter changes made before the first event has set up the grid.
      if ( m_gridMgr != null )
        m_gridMgr.PerformBulkOperation( UpdateRowVisibility );
    }

    private void chkConfirmCheckIn_CheckedChanged( object sender, EventArgs e )
    {
      // Confirm and dual-screen are linked: turning confirmation off also turns dual-screen off.
      // Each handler reacts in only one direction, so they cannot loop.
      if( !chkConfirmCheckIn.Checked )
        chkDualScreen.Checked = false;
    }

    private void chkDualScreen_CheckedChanged( object sender, EventArgs e )
    {
      // Dual-screen confirmation needs the confirm dialog, so checking it also turns confirmation
      // on.
      if( chkDualScreen.Checked )
        chkConfirmCheckIn.Checked = true;
    }

    #endregion

    #region UI Button Handlers

    private void butCloseReg_Click( object sender, EventArgs e )
    {
      // In check-in mode, reopening is refused and closing needs a Yes. Outside that mode, both
      // happen directly.
      if ( m_pres.CurEvent.IsRegistrationClosed )
      {
        // In check-in mode, disallow reopening registration
        if ( AppInitializer.CheckInMode )
          UIUtil.ShowWarning( Strings.CompetitorListForm_CantReopen );
        else
          m_pres.OnReopenRegistration( Strings.CompetitorListForm_CheckInReopened );
      }
      else
      {
        // In check-in mode, confirm closing registration
        if ( AppInitializer.CheckInMode && !UIUtil.ShowYesNoPrompt( Strings.CompetitorListForm_ConfirmClose, Strings.CompetitorListForm_CloseCheckIn, true ) )
          return;

        m_pres.OnCloseRegistration( Strings.CompetitorListForm_CheckInClosed );
      }
      // Reloads the event and redraws the controls in every case except a declined close, which
      // returned above.
      UpdateForm( true );
    }

    /// <summary>
    /// Called when the refresh timer expires (the timer is restarted on each form update)
    /// </summary>
    private void refreshTimer_Tick( object sender, EventArgs e )
    {
      // Reloads the event on each minute tick, so changes from elsewhere and the countdown label
      // both stay current.
      UpdateForm( true );
    }

    private void butCheckInAll_Click( object sender, EventArgs e )
    {
      if ( !UIUtil.ShowYesNoPrompt( Strings.CompetitorListForm_ConfirmCheckInAll,
                                    Strings.CompetitorListForm_CheckInAll, true ) )
        return;

      // Goes through every row, hidden ones included, and changes only competitors not yet checked
      // in. This path skips the warnings and confirmation of quick check-in, and saves once after
      // the loop.
      foreach ( DataGridViewRow row in gridComps.Rows )
      {
        var comp = (Competitor)row.Tag;
        if ( comp.CheckInState != CheckInState.NotCheckedIn )
          continue;

        m_pres.OnChangeCheckInState( comp, CheckInState.CheckedIn );
        m_gridMgr.SetCellValue( row, GridColumnID.CheckIn, CheckInState.CheckedIn );

        row.Visible = chkShowCheckedIn.Checked;
        RefreshRowColor( row );
      }

      // Persist changes
      m_pres.OnSaveChanges();

      // Update counts
      UpdateCompetitorCounts();
    }

    private void butAdd_Click( object sender, EventArgs e )
    {
      m_formLogic.AddCompetitors();
    }

    private void butRefresh_Click( object sender, EventArgs e )
    {
      Cursor.Current = Cursors.WaitCursor;
      // Reloads the current event from scratch by selecting it again.
      SelectEvent( m_pres.CurEvent.ID );
      Cursor.Current = Cursors.Default;
    }

    private void butCheckAllMem_Click( object sender, EventArgs e )
    {
      // check memberships of all competitors in the grid
      var selRows = new List<DataGridViewRow>();
      // Every row is passed, including rows hidden by the filters.
      foreach ( DataGridViewRow row in gridComps.Rows )
        selRows.Add( row );

      if ( !m_formLogic.CheckAllMemberships( selRows ) )
        return;

      Cursor.Current = Cursors.WaitCursor;

      // reload the event with the updated information
      UpdateClubLists(); // Merges any new club lists obtained through membership check
      // Runs only if the logic reports that the check went ahead. Club lists are updated first,
      // then the event is reloaded to show the updated data.
      SelectEvent( m_pres.CurEvent.ID );

      Cursor.Current = Cursors.Default;
    }

    private void butRemove_Click( object sender, EventArgs e )
    {
      // Acts only when exactly one row is selected, and only on a scratched (CheckedOut)
      // competitor.
      if ( gridComps.SelectedRows.Count != 1 )
        return;
      var row = gridComps.SelectedRows[0];
      var comp = (Competitor)row.Tag;

      // Confirm that competitor has been scratched
      if ( comp.CheckInState != CheckInState.CheckedOut )
      {
        UIUtil.ShowWarning( Strings.CompetitorListForm_OnlyRemoveScratched );
        return;
      }

      if ( !UIUtil.ShowYesNoPrompt(
        String.Format( Strings.CompetitorListForm_ConfirmRemoveScratched, NameBuilder.BuildName( comp, true ) ),
        Strings.CompetitorListForm_RemoveScratched, true ) )
        return;

      // Remove competitor
      gridComps.Rows.Remove( row );
      // The row is removed from the grid before the presenter removes the competitor from the
      // model.
      m_pres.OnRemoveCompetitor( comp );
      UpdateCompetitorCounts();
    }

    private void butPrint_Click( object sender, EventArgs e )
    {
      // The report header is followed by a blank line and the three state counts.
      var rptHdr = Report.GetEventReportHeader(
        Strings.CompetitorListForm_CompetitorList, "FE_FIE_0001", m_pres.CurEvent );

      rptHdr.AddLine( "", "" );
      rptHdr.AddLine( Strings.CompetitorListForm_NumCheckedIn, m_pres.NumCheckedIn.ToString() );
      rptHdr.AddLine( Strings.CompetitorListForm_NumAbsent, m_pres.NumAbsent.ToString() );
      rptHdr.AddLine( Strings.CompetitorListForm_NumScratched, m_pres.NumScratched.ToString() );

      using ( var opts = new ReportPrintOptionsForm() )
      {
        var df = opts.ShowDialog();
        // Cancel prints nothing, Yes prints with a preview, and any other result prints directly.
        if ( df == DialogResult.Cancel )
          return;

        var doc = new SignInGridPrintDocument( rptHdr, new SignInPrintGrid( gridComps ), opts.FontSize );
        doc.PrintLandscape = opts.Landscape;
        doc.PrintGridlines = opts.Gridlines;
        doc.ShadeAltLines = opts.ShadeAltLines;

        if ( df == DialogResult.Yes )
          PrintUtil.PrintDocumentWithPreview( doc );
        else
          PrintUtil.PrintDocument( doc );
      }
    }

    private void butExport_Click( object sender, EventArgs e )
    {
      var rptHdr = Report.GetEventReportHeader(
        Strings.CompetitorListForm_CompetitorList, "FE_FIE_0001", m_pres.CurEvent );

      // Export uses the same report header as printing and leaves the output to GridManager.Save.
      m_gridMgr.Save( rptHdr, null, null );
    }

    private void butCustomizeCols_Click( object sender, EventArgs e )
    {
      MessageBox.Show( Strings.CompetitorListForm_CustomizeMsg,
                                    Strings.CompetitorListForm_CustomizeTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information );
    }

    private void butImport_Click( object sender, EventArgs e )
    {
      // The event is reloaded only when the logic reports a successful import.
      if ( m_formLogic.ImportCompetitors() )
        SelectEvent( m_pres.CurEvent.ID );
    }

    private void butPrintTeamForms_Click( object sender, EventArgs e )
    {
      m_formLogic.PrintTeamForms();
    }

    #endregion

    #region Misc Util

    /// <summary>
    /// Select the Quick Entry control
    /// </summary>
    public void SelectQuickEntry()
    {
      cbQuickCheckInComps.Select();
    }

    /// <summary>
    /// Chain from external handler to update just the "editable" clubs columns
    /// </summary>
    private void DoUpdateClubLists( DataGridView grid )
    {
      // Both club columns share one list of clubs from the presenter.
      var clubs = m_pres.OnGetClubs();
      m_gridMgr.SetComboBoxColumnItems( GridColumnID.ClubName, clubs, "Name" );
      m_gridMgr.SetComboBoxColumnItems( GridColumnID.Club2Name, clubs, "Name" );
    }

    /// <summary>
    /// Builds text from days, hours and minutes, leaving out zero parts and seconds. Each count
    /// takes the singular string at exactly 1, and each part ends with a space. For example, 26
    /// hours gives Days = 1 and Hours = 2. A span under one minute gives an empty string.
    /// </summary>
    private static String FormatTimeUntil( TimeSpan time )
    {
      var output = new StringBuilder();
      if ( time.Days > 0 )
        output.AppendFormat( "{0} {1} ", time.Days, time.Days > 1 ? Strings.CompetitorListForm_Days : Strings.CompetitorListForm_Day );
      if ( time.Hours > 0 )
        output.AppendFormat( "{0} {1} ", time.Hours, time.Hours > 1 ? Strings.CompetitorListForm_Hours : Strings.CompetitorListForm_Hour );
      if ( time.Minutes > 0 )
        output.AppendFormat( "{0} {1} ", time.Minutes, time.Minutes > 1 ? Strings.CompetitorListForm_Minutes : Strings.CompetitorListForm_Minute );
      return output.ToString();
    }
    #endregion

    #region Data members

    //-- preferences
    [FTPreference( "CompetitorList", "ShowCheckedIn" )]
    private static bool s_bShowCheckedIn = true;
    /// <summary>
    /// Backs chkShowAbsent, which filters rows that are not checked in.
    /// </summary>
    [FTPreference( "CompetitorList", "ShowAbsent" )]
    private static bool s_bShowAbsent = true;
    /// <summary>
    /// Backs chkShowScratch, which filters CheckedOut rows.
    /// </summary>
    [FTPreference( "CompetitorList", "ShowNoShow" )]
    private static bool s_bShowNoShow = true;
    [FTPreference( "CompetitorList", "ConfirmCheckIn" )]
    private static bool s_bConfirmCheckIn = true;
    /// <summary>
    /// Restored into chkDualScreen only when two or more screens are present.
    /// </summary>
    [FTPreference( "CompetitorList", "ConfirmOnDSD" )]
    private static bool s_bConfirmOnDSD = false;

    /// <summary>
    /// These three warning flags decide which warning lines ConfirmQuickCheckIn collects.
    /// </summary>
    [FTPreference( "CompetitorList", "WarnUnpaid" )]
    private static bool s_bWarnUnpaid = true;
    [FTPreference( "CompetitorList", "WarnExpired" )]
    private static bool s_bWarnExpired = true;
    [FTPreference( "CompetitorList", "WarnRegNotes" )]
    private static bool s_bWarnNotes = true;

    [FTPreference( "CompetitorList", "OnlyRegisteringSoon" )]
    private static bool s_bOnlyRegSoon = true; // by default show only events where registration is open or opens soon

    /// <summary>
    /// Filled by PopulateGrid and UpdateAfterCompetitorsAdded. It lets a callback find one
    /// competitor's row, and tells new competitors from existing ones.
    /// </summary>
    private readonly Dictionary<Competitor, DataGridViewRow> m_compToGridRow = new Dictionary<Competitor, DataGridViewRow>();

    //-- model object
    private CompetitorListPresenter     m_pres;

    //-- ui controllers/management objects
    private ICompetitorsListFormLogic   m_formLogic;
    /// <summary>
    /// Null until the first SelectEvent runs SetupGrid; replaced whenever the event class changes.
    /// </summary>
    private GridManager                 m_gridMgr;

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Owns refreshTimer, so the timer is disposed with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Layout comes mostly from the form's resources. The grid cell handlers are not wired here but
    /// in the Load handler. The timer is created stopped; UpdateForm sets its interval and starts
    /// it.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(CompetitorListForm));
      this.butClose = new System.Windows.Forms.Button();
      this.gridComps = new System.Windows.Forms.DataGridView();
      this.butPrint = new System.Windows.Forms.Button();
      this.lblEventName = new System.Windows.Forms.Label();
      this.panelTitle = new System.Windows.Forms.Panel();
      this.chkOnlyRegSoon = new System.Windows.Forms.CheckBox();
      this.cbEvents = new System.Windows.Forms.ComboBox();
      this.butImport = new System.Windows.Forms.Button();
      this.butPrintTeamForms = new System.Windows.Forms.Button();
      this.butExport = new System.Windows.Forms.Button();
      this.butCustomizeCols = new System.Windows.Forms.Button();
      this.panelCheckIn = new System.Windows.Forms.Panel();
      this.imgDualScreen = new System.Windows.Forms.Label();
      this.chkDualScreen = new System.Windows.Forms.CheckBox();
      this.chkWarnNotes = new System.Windows.Forms.CheckBox();
      this.chkWarnFees = new System.Windows.Forms.CheckBox();
      this.lblSep = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.chkWarnMembership = new System.Windows.Forms.CheckBox();
      this.chkConfirmCheckIn = new System.Windows.Forms.CheckBox();
      this.cbQuickCheckInComps = new System.Windows.Forms.ComboBox();
      this.lblQuickCheckIn = new System.Windows.Forms.Label();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.lblCheckInAt = new System.Windows.Forms.ToolStripLabel();
      this.butCloseReg = new System.Windows.Forms.ToolStripButton();
      this.chkShowScratch = new System.Windows.Forms.CheckBox();
      this.chkShowAbsent = new System.Windows.Forms.CheckBox();
      this.chkShowCheckedIn = new System.Windows.Forms.CheckBox();
      this.panelBottom = new System.Windows.Forms.Panel();
      this.panelMain = new System.Windows.Forms.Panel();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.butAdd = new System.Windows.Forms.Button();
      this.butRemove = new System.Windows.Forms.Button();
      this.butRefresh = new System.Windows.Forms.Button();
      this.butCheckInAll = new System.Windows.Forms.Button();
      this.butCheckAllMem = new System.Windows.Forms.Button();
      this.panelShow = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.refreshTimer = new System.Windows.Forms.Timer(this.components);
      ( (System.ComponentModel.ISupportInitialize)( this.gridComps ) ).BeginInit();
      this.panelTitle.SuspendLayout();
      this.panelCheckIn.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.panelBottom.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.panelShow.SuspendLayout();
      this.SuspendLayout();
      // 
      // butClose
      // 
      resources.ApplyResources( this.butClose, "butClose" );
      this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.butClose.Name = "butClose";
      // 
      // gridComps
      // 
      resources.ApplyResources( this.gridComps, "gridComps" );
      this.gridComps.BackgroundColor = System.Drawing.SystemColors.Control;
      this.gridComps.Name = "gridComps";
      // 
      // butPrint
      // 
      resources.ApplyResources( this.butPrint, "butPrint" );
      this.butPrint.Name = "butPrint";
      this.butPrint.UseVisualStyleBackColor = true;
      this.butPrint.Click += new System.EventHandler( this.butPrint_Click );
      // 
      // lblEventName
      // 
      this.lblEventName.AutoEllipsis = true;
      resources.ApplyResources( this.lblEventName, "lblEventName" );
      this.lblEventName.Name = "lblEventName";
      this.lblEventName.UseMnemonic = false;
      // 
      // panelTitle
      // 
      this.panelTitle.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.panelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelTitle.Controls.Add( this.chkOnlyRegSoon );
      this.panelTitle.Controls.Add( this.cbEvents );
      this.panelTitle.Controls.Add( this.lblEventName );
      resources.ApplyResources( this.panelTitle, "panelTitle" );
      this.panelTitle.Name = "panelTitle";
      // 
      // chkOnlyRegSoon
      // 
      resources.ApplyResources( this.chkOnlyRegSoon, "chkOnlyRegSoon" );
      this.chkOnlyRegSoon.Name = "chkOnlyRegSoon";
      this.chkOnlyRegSoon.UseVisualStyleBackColor = true;
      // 
      // cbEvents
      // 
      resources.ApplyResources( this.cbEvents, "cbEvents" );
      this.cbEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbEvents.FormattingEnabled = true;
      this.cbEvents.Name = "cbEvents";
      this.cbEvents.DropDown += new System.EventHandler( this.cbEvents_DropDown );
      this.cbEvents.SelectedIndexChanged += new System.EventHandler( this.cbEvents_SelectedIndexChanged );
      this.cbEvents.Format += new System.Windows.Forms.ListControlConvertEventHandler( this.cbEvents_Format );
      // 
      // butImport
      // 
      resources.ApplyResources( this.butImport, "butImport" );
      this.butImport.Name = "butImport";
      this.butImport.UseVisualStyleBackColor = true;
      this.butImport.Click += new System.EventHandler( this.butImport_Click );
      // 
      // butPrintTeamForms
      // 
      resources.ApplyResources( this.butPrintTeamForms, "butPrintTeamForms" );
      this.butPrintTeamForms.Name = "butPrintTeamForms";
      this.butPrintTeamForms.UseVisualStyleBackColor = true;
      this.butPrintTeamForms.Click += new System.EventHandler( this.butPrintTeamForms_Click );
      // 
      // butExport
      // 
      resources.ApplyResources( this.butExport, "butExport" );
      this.butExport.Name = "butExport";
      this.butExport.UseVisualStyleBackColor = true;
      this.butExport.Click += new System.EventHandler( this.butExport_Click );
      // 
      // butCustomizeCols
      // 
      resources.ApplyResources( this.butCustomizeCols, "butCustomizeCols" );
      this.butCustomizeCols.Name = "butCustomizeCols";
      this.butCustomizeCols.UseVisualStyleBackColor = true;
      this.butCustomizeCols.Click += new System.EventHandler( this.butCustomizeCols_Click );
      // 
      // panelCheckIn
      // 
      this.panelCheckIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelCheckIn.Controls.Add( this.imgDualScreen );
      this.panelCheckIn.Controls.Add( this.chkDualScreen );
      this.panelCheckIn.Controls.Add( this.chkWarnNotes );
      this.panelCheckIn.Controls.Add( this.chkWarnFees );
      this.panelCheckIn.Controls.Add( this.lblSep );
      this.panelCheckIn.Controls.Add( this.label3 );
      this.panelCheckIn.Controls.Add( this.chkWarnMembership );
      this.panelCheckIn.Controls.Add( this.chkConfirmCheckIn );
      this.panelCheckIn.Controls.Add( this.cbQuickCheckInComps );
      this.panelCheckIn.Controls.Add( this.lblQuickCheckIn );
      this.panelCheckIn.Controls.Add( this.toolStrip1 );
      resources.ApplyResources( this.panelCheckIn, "panelCheckIn" );
      this.panelCheckIn.Name = "panelCheckIn";
      // 
      // imgDualScreen
      // 
      this.imgDualScreen.Image = global::ValneTix.UI.Properties.Graphics.DualScreen;
      resources.ApplyResources( this.imgDualScreen, "imgDualScreen" );
      this.imgDualScreen.Name = "imgDualScreen";
      // 
      // chkDualScreen
      // 
      resources.ApplyResources( this.chkDualScreen, "chkDualScreen" );
      this.chkDualScreen.Name = "chkDualScreen";
      this.chkDualScreen.UseVisualStyleBackColor = true;
      this.chkDualScreen.CheckedChanged += new System.EventHandler( this.chkDualScreen_CheckedChanged );
      // 
      // chkWarnNotes
      // 
      resources.ApplyResources( this.chkWarnNotes, "chkWarnNotes" );
      this.chkWarnNotes.Name = "chkWarnNotes";
      this.chkWarnNotes.UseVisualStyleBackColor = true;
      // 
      // chkWarnFees
      // 
      resources.ApplyResources( this.chkWarnFees, "chkWarnFees" );
      this.chkWarnFees.Name = "chkWarnFees";
      this.chkWarnFees.UseVisualStyleBackColor = true;
      // 
      // lblSep
      // 
      this.lblSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources( this.lblSep, "lblSep" );
      this.lblSep.Name = "lblSep";
      // 
      // label3
      // 
      resources.ApplyResources( this.label3, "label3" );
      this.label3.Name = "label3";
      // 
      // chkWarnMembership
      // 
      resources.ApplyResources( this.chkWarnMembership, "chkWarnMembership" );
      this.chkWarnMembership.Name = "chkWarnMembership";
      this.chkWarnMembership.UseVisualStyleBackColor = true;
      // 
      // chkConfirmCheckIn
      // 
      resources.ApplyResources( this.chkConfirmCheckIn, "chkConfirmCheckIn" );
      this.chkConfirmCheckIn.Name = "chkConfirmCheckIn";
      this.chkConfirmCheckIn.UseVisualStyleBackColor = true;
      this.chkConfirmCheckIn.CheckedChanged += new System.EventHandler( this.chkConfirmCheckIn_CheckedChanged );
      // 
      // cbQuickCheckInComps
      // 
      this.cbQuickCheckInComps.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.cbQuickCheckInComps.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cbQuickCheckInComps.FormattingEnabled = true;
      resources.ApplyResources( this.cbQuickCheckInComps, "cbQuickCheckInComps" );
      this.cbQuickCheckInComps.Name = "cbQuickCheckInComps";
      this.cbQuickCheckInComps.SelectedValueChanged += new System.EventHandler( this.cbQuickCheckInComps_SelectedValueChanged );
      this.cbQuickCheckInComps.KeyUp += new System.Windows.Forms.KeyEventHandler( this.cbQuickCheckInComps_KeyUp );
      // 
      // lblQuickCheckIn
      // 
      resources.ApplyResources( this.lblQuickCheckIn, "lblQuickCheckIn" );
      this.lblQuickCheckIn.Name = "lblQuickCheckIn";
      this.lblQuickCheckIn.Click += new System.EventHandler( this.lblQuickCheckIn_Click );
      // 
      // toolStrip1
      // 
      this.toolStrip1.AllowMerge = false;
      this.toolStrip1.BackColor = System.Drawing.Color.RoyalBlue;
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.lblCheckInAt,
            this.butCloseReg} );
      resources.ApplyResources( this.toolStrip1, "toolStrip1" );
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      // 
      // lblCheckInAt
      // 
      resources.ApplyResources( this.lblCheckInAt, "lblCheckInAt" );
      this.lblCheckInAt.ForeColor = System.Drawing.Color.White;
      this.lblCheckInAt.Margin = new System.Windows.Forms.Padding( 2, 1, 0, 2 );
      this.lblCheckInAt.Name = "lblCheckInAt";
      this.lblCheckInAt.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      // 
      // butCloseReg
      // 
      this.butCloseReg.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.butCloseReg.BackColor = System.Drawing.Color.PaleGreen;
      this.butCloseReg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      resources.ApplyResources( this.butCloseReg, "butCloseReg" );
      this.butCloseReg.Margin = new System.Windows.Forms.Padding( 0, 2, 10, 3 );
      this.butCloseReg.Name = "butCloseReg";
      this.butCloseReg.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.butCloseReg.Click += new System.EventHandler( this.butCloseReg_Click );
      // 
      // chkShowScratch
      // 
      this.chkShowScratch.Image = global::ValneTix.UI.Properties.Graphics.Scratch;
      resources.ApplyResources( this.chkShowScratch, "chkShowScratch" );
      this.chkShowScratch.Name = "chkShowScratch";
      this.chkShowScratch.UseVisualStyleBackColor = true;
      this.chkShowScratch.CheckedChanged += new System.EventHandler( this.OnRowFilterChanged );
      // 
      // chkShowAbsent
      // 
      this.chkShowAbsent.Image = global::ValneTix.UI.Properties.Graphics.Absent;
      resources.ApplyResources( this.chkShowAbsent, "chkShowAbsent" );
      this.chkShowAbsent.Name = "chkShowAbsent";
      this.chkShowAbsent.UseVisualStyleBackColor = true;
      this.chkShowAbsent.CheckedChanged += new System.EventHandler( this.OnRowFilterChanged );
      // 
      // chkShowCheckedIn
      // 
      this.chkShowCheckedIn.Image = global::ValneTix.UI.Properties.Graphics.CheckIn;
      resources.ApplyResources( this.chkShowCheckedIn, "chkShowCheckedIn" );
      this.chkShowCheckedIn.Name = "chkShowCheckedIn";
      this.chkShowCheckedIn.UseVisualStyleBackColor = true;
      this.chkShowCheckedIn.CheckedChanged += new System.EventHandler( this.OnRowFilterChanged );
      // 
      // panelBottom
      // 
      this.panelBottom.Controls.Add( this.butClose );
      this.panelBottom.Controls.Add( this.butPrintTeamForms );
      this.panelBottom.Controls.Add( this.butCustomizeCols );
      this.panelBottom.Controls.Add( this.butExport );
      this.panelBottom.Controls.Add( this.butImport );
      this.panelBottom.Controls.Add( this.butPrint );
      resources.ApplyResources( this.panelBottom, "panelBottom" );
      this.panelBottom.Name = "panelBottom";
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add( this.gridComps );
      this.panelMain.Controls.Add( this.flowLayoutPanel1 );
      resources.ApplyResources( this.panelMain, "panelMain" );
      this.panelMain.Name = "panelMain";
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add( this.butAdd );
      this.flowLayoutPanel1.Controls.Add( this.butRemove );
      this.flowLayoutPanel1.Controls.Add( this.butRefresh );
      this.flowLayoutPanel1.Controls.Add( this.butCheckInAll );
      this.flowLayoutPanel1.Controls.Add( this.butCheckAllMem );
      resources.ApplyResources( this.flowLayoutPanel1, "flowLayoutPanel1" );
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      // 
      // butAdd
      // 
      resources.ApplyResources( this.butAdd, "butAdd" );
      this.butAdd.Name = "butAdd";
      this.butAdd.UseVisualStyleBackColor = true;
      this.butAdd.Click += new System.EventHandler( this.butAdd_Click );
      // 
      // butRemove
      // 
      resources.ApplyResources( this.butRemove, "butRemove" );
      this.butRemove.Name = "butRemove";
      this.butRemove.UseVisualStyleBackColor = true;
      this.butRemove.Click += new System.EventHandler( this.butRemove_Click );
      // 
      // butRefresh
      // 
      resources.ApplyResources( this.butRefresh, "butRefresh" );
      this.butRefresh.Name = "butRefresh";
      this.butRefresh.UseVisualStyleBackColor = true;
      this.butRefresh.Click += new System.EventHandler( this.butRefresh_Click );
      // 
      // butCheckInAll
      // 
      resources.ApplyResources( this.butCheckInAll, "butCheckInAll" );
      this.butCheckInAll.Name = "butCheckInAll";
      this.butCheckInAll.UseVisualStyleBackColor = true;
      this.butCheckInAll.Click += new System.EventHandler( this.butCheckInAll_Click );
      // 
      // butCheckAllMem
      // 
      resources.ApplyResources( this.butCheckAllMem, "butCheckAllMem" );
      this.butCheckAllMem.Image = global::ValneTix.UI.Properties.Graphics.CheckMem;
      this.butCheckAllMem.Name = "butCheckAllMem";
      this.butCheckAllMem.UseVisualStyleBackColor = true;
      this.butCheckAllMem.Click += new System.EventHandler( this.butCheckAllMem_Click );
      // 
      // panelShow
      // 
      this.panelShow.Controls.Add( this.chkShowScratch );
      this.panelShow.Controls.Add( this.label1 );
      this.panelShow.Controls.Add( this.chkShowAbsent );
      this.panelShow.Controls.Add( this.chkShowCheckedIn );
      resources.ApplyResources( this.panelShow, "panelShow" );
      this.panelShow.Name = "panelShow";
      // 
      // label1
      // 
      resources.ApplyResources( this.label1, "label1" );
      this.label1.Name = "label1";
      // 
      // refreshTimer
      // 
      this.refreshTimer.Interval = 60000;
      this.refreshTimer.Tick += new System.EventHandler( this.refreshTimer_Tick );
      // 
      // CompetitorListForm
      // 
      resources.ApplyResources( this, "$this" );
      this.Controls.Add( this.panelMain );
      this.Controls.Add( this.panelBottom );
      this.Controls.Add( this.panelShow );
      this.Controls.Add( this.panelCheckIn );
      this.Controls.Add( this.panelTitle );
      this.KeyPreview = true;
      this.MinimizeBox = false;
      this.Name = "CompetitorListForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler( this.CompetitorListForm_Load );
      ( (System.ComponentModel.ISupportInitialize)( this.gridComps ) ).EndInit();
      this.panelTitle.ResumeLayout( false );
      this.panelTitle.PerformLayout();
      this.panelCheckIn.ResumeLayout( false );
      this.panelCheckIn.PerformLayout();
      this.toolStrip1.ResumeLayout( false );
      this.toolStrip1.PerformLayout();
      this.panelBottom.ResumeLayout( false );
      this.panelMain.ResumeLayout( false );
      this.flowLayoutPanel1.ResumeLayout( false );
      this.panelShow.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    #endregion

    #region Data Members - Controls

    private System.Windows.Forms.Button butClose;
    private System.Windows.Forms.DataGridView gridComps;
    private System.Windows.Forms.Button butPrint;
    private System.Windows.Forms.Label lblEventName;
    private System.Windows.Forms.Panel panelTitle;
    private System.Windows.Forms.ComboBox cbEvents;
    private System.Windows.Forms.Button butExport;
    private System.Windows.Forms.Button butPrintTeamForms;
    private System.Windows.Forms.Button butCustomizeCols;
    private System.Windows.Forms.Button butImport;
    private System.Windows.Forms.Panel panelCheckIn;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.CheckBox chkShowScratch;
    private System.Windows.Forms.CheckBox chkShowAbsent;
    private System.Windows.Forms.CheckBox chkShowCheckedIn;
    /// <summary>
    /// Combines name selection from the bound list with typed member numbers handled on Enter.
    /// </summary>
    private System.Windows.Forms.ComboBox cbQuickCheckInComps;
    private System.Windows.Forms.Button butAdd;
    private System.Windows.Forms.ToolStrip toolStrip1;
    /// <summary>
    /// Shows the registration countdown or status text set by UpdateRegTime.
    /// </summary>
    private System.Windows.Forms.ToolStripLabel lblCheckInAt;
    /// <summary>
    /// Ticks once, on the next minute boundary, then is rearmed by each UpdateForm.
    /// </summary>
    private System.Windows.Forms.Timer refreshTimer;
    private System.Windows.Forms.Panel panelShow;
    private System.Windows.Forms.Label lblSep;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox chkWarnMembership;
    private System.Windows.Forms.CheckBox chkConfirmCheckIn;
    private System.Windows.Forms.Label lblQuickCheckIn;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox chkWarnNotes;
    private System.Windows.Forms.CheckBox chkWarnFees;
    private System.Windows.Forms.ToolStripButton butCloseReg;
    private System.Windows.Forms.Button butRefresh;
    private System.Windows.Forms.CheckBox chkOnlyRegSoon;
    private System.Windows.Forms.CheckBox chkDualScreen;
    private System.Windows.Forms.Label imgDualScreen;
    private System.Windows.Forms.Button butCheckAllMem;
    private System.Windows.Forms.Button butCheckInAll;
    private System.Windows.Forms.Button butRemove;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    #endregion
  }
}
