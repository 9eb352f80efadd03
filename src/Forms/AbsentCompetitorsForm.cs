/*
 * Shows the absent competitors of one event in a grid where each can be marked checked in or
 * scratched, and writes those choices back only when they are accepted. The constructor copies
 * each absent competitor's current state into m_ciStates. It then builds either a team grid or an
 * individual grid and tints every row from that dictionary. Cell edits, the two bulk buttons and
 * printing read or change only the dictionary and the grid, and UpdateCounts refreshes the totals
 * after each change. Accepting copies the dictionary onto the competitors once none is left
 * absent, while the column layout is kept in two static strings, one per event type, saved when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.Common;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Form for checking in or scratching the absent competitors of an event.
    /// </summary>
    public class AbsentCompetitorsForm : Form
    {
		/// <summary>
		/// Saved column layout for individual events; being static, it is shared by every instance
		/// of the form, read in SetupIndividualGrid and rewritten on close.
		/// </summary>
		[FTPreference("DisplayedColumns", "AbsentCompsFormInd")]
		private static string s_persistedColsInd = "";

		/// <summary>
		/// Saved column layout for team events, chosen instead of the individual one whenever
		/// m_event.Type is Team.
		/// </summary>
		[FTPreference("DisplayedColumns", "AbsentCompsFormTeam")]
		private static string s_persistedColsTeam = "";

		private FencingEvent m_event;
		/// <summary>
		/// True when the event's authority uses divisions; only then does either grid get a
		/// Division column.
		/// </summary>
		private bool m_bHasDivs;
		GridManager m_gridMgr;

		/// <summary>
		/// Scratched count taken from the event at construction, before any edit here; UpdateCounts
		/// and the print header add the dictionary's Scratched entries to it.
		/// </summary>
		private int m_numScratch;
		/// <summary>
		/// Checked-in count taken the same way and combined the same way with the dictionary's
		/// CheckedIn entries.
		/// </summary>
		private int m_numCheckedIn;
		
		// Map of absent competitors and their current check-in state
		Dictionary<Competitor, CheckInState> m_ciStates = new Dictionary<Competitor, CheckInState>();

		private IContainer components;
		private Label label1;
		private DataGridView gridComps;
		private Button butCheckInAll;
		private Button butScratchAll;
		private Button butPrint;
		private Button butOk;
		private Button butCancel;
		private Label lblScratchedPic;
		private Label lblAbsentPic;
		private Label lblCheckedInPic;
		private GroupBox groupBox1;
		private Label lblAbsent;
		private Label lblScratched;
		private Label lblCheckedIn;
       
        /// <summary>
        /// Creates an absent competitors form.
        /// </summary>
		public AbsentCompetitorsForm( FencingEvent ev )
        {
			m_event = ev;

			// Figure out if divisions are used - less stuff to show if not!
			IAuthorityData authData = AuthDataFactory.GetAuthData(ev.Authority);
			m_bHasDivs = authData.HasDivisions;

			// How many checkins? Keep these values for the print func
			m_numCheckedIn = ev.CheckedInCompetitors.Count();
			m_numScratch = ev.ScratchedCompetitors.Count();

			// Load the check-in state of each competitor in the list
			foreach (Competitor c in ev.AbsentCompetitors)
			{
				// This must run before the grid is populated, because RefreshRowColor reads each
				// row's state from this dictionary; Add throws if the same competitor appears
				// twice in the absent list.
				m_ciStates.Add(c, c.CheckInState);
			}

            InitializeComponent();

			// Apply font settings
			FontFixer.FixFonts(this);

			// Init the grid
			m_gridMgr = new GridManager();
            m_gridMgr.InitialzeGrid( gridComps, true, false, GridManager.GridFontSize.Normal );
			// Subscribed so that a check-in cell edit updates the dictionary, the row colour and
			// the counts.
			gridComps.CellValueChanged += GridCellValueChanged;

			// Setup the grid
			if (ev.Type == EventType.Team)
            {
                // Team events get team name and member columns; every other event type gets the
                // individual grid.
                SetupTeamGrid();
                PopulateTeamGrid( ev.AbsentCompetitors );
            }
            else
            {
                SetupIndividualGrid();
                PopulateIndividualGrid( ev.AbsentCompetitors );
            }

			m_gridMgr.SetLastColumnToFill();

			// Init the counter label values
			UpdateCounts();
        }

		/// <summary>
		/// Count the number of each type of check-in state from the Dictionary
		/// and update the summary group box
		/// </summary>
		private void UpdateCounts()
		{
			// Example: with 10 checked in and 2 scratched on the event, and absent states
			// {CheckedIn, Scratched, NotCheckedIn}, the labels show 1 absent, 11 checked in and 3
			// scratched.
			int numAbsent = m_ciStates.Count(c => c.Value == CheckInState.NotCheckedIn); 
			int numScratched = m_ciStates.Count(c => c.Value == CheckInState.Scratched); 
			int numCheckedIn = m_ciStates.Count(c => c.Value == CheckInState.CheckedIn); 

			// Redraw the counts
			lblAbsent.Text = String.Format( Properties.Strings.AbsentCompetitorsForm_NumAbsent, numAbsent );
			lblCheckedIn.Text = String.Format( Properties.Strings.AbsentCompetitorsForm_NumCheckedIn,
				m_numCheckedIn + numCheckedIn );
			lblScratched.Text = String.Format( Properties.Strings.AbsentCompetitorsForm_NumScratched,
				m_numScratch + numScratched );
		}

        /// <summary>
        /// Sets up the individual competitor grid
        /// </summary>
		private void SetupIndividualGrid()
        {
            m_gridMgr.AddCheckInColumn( GridColumnID.CheckIn,
				Properties.Strings.GridColumnHeader_CheckIn,
                Properties.Strings.GridColumnDesc_CheckIn );

            m_gridMgr.AddTextColumn( GridColumnID.MaskNumber,
				Properties.Strings.GridColumnHeader_MaskNum,
				Properties.Strings.GridColumnDesc_MaskNum );
            m_gridMgr.SetColumnReadOnly( GridColumnID.MaskNumber, true );

            m_gridMgr.AddTextColumn( GridColumnID.FullName,
                Properties.Strings.GridColumnHeader_CompName,
				Properties.Strings.GridColumnDesc_CompName );
            m_gridMgr.SetColumnRequired( GridColumnID.FullName );
            m_gridMgr.SetColumnReadOnly( GridColumnID.FullName, true );

            m_gridMgr.AddTextColumn(GridColumnID.ClubName,
                Properties.Strings.GridColumnHeader_Clubs,
				Properties.Strings.GridColumnDesc_Clubs );
            m_gridMgr.SetColumnReadOnly( GridColumnID.ClubName, true );

			if (m_bHasDivs)
			{
				m_gridMgr.AddTextColumn( GridColumnID.Division,
					Properties.Strings.GridColumnHeader_Division,
					Properties.Strings.GridColumnDesc_Division );
				m_gridMgr.SetColumnReadOnly( GridColumnID.Division, true );
			}

            m_gridMgr.AddTextColumn( GridColumnID.Country,
				Properties.Strings.GridColumnHeader_Country,
				Properties.Strings.GridColumnDesc_Country );
            m_gridMgr.SetColumnReadOnly( GridColumnID.Country, true );

			m_gridMgr.AddTextColumn( GridColumnID.RegNotes,
				Properties.Strings.GridColumnHeader_Notes,
				Properties.Strings.GridColumnDesc_Notes );
			m_gridMgr.SetColumnReadOnly( GridColumnID.RegNotes, true );

			// Load/default the columns
			if (!m_gridMgr.LoadColumns(s_persistedColsInd))
			{
				// When LoadColumns returns false these defaults are applied, hiding only the mask
				// number, and saved at once so the next form has a layout to load.
				m_gridMgr.SetColumnVisible( GridColumnID.CheckIn, true );
				m_gridMgr.SetColumnVisible( GridColumnID.MaskNumber, false );
				m_gridMgr.SetColumnVisible( GridColumnID.FullName, true );
				m_gridMgr.SetColumnVisible( GridColumnID.ClubName, true );
				m_gridMgr.SetColumnVisible( GridColumnID.Division, true );
				m_gridMgr.SetColumnVisible( GridColumnID.Country, true );
				m_gridMgr.SetColumnVisible( GridColumnID.RegNotes, true );

				s_persistedColsInd = m_gridMgr.SaveColumns();
			}
        }

		/// <summary>
		/// Fills in the individual competitors grid
		/// </summary>
        private void PopulateIndividualGrid(IEnumerable<Competitor> comps)
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();

            // Every competitor passed in must be an Individual, since the foreach casts each one;
            // rows follow the order given by NameBuilder.BuildName.
            foreach (Individual cm in comps.OrderBy(c => NameBuilder.BuildName(c, false)).ToList())
            {
                DataGridViewRow row = m_gridMgr.CreateRow(cm);
				m_gridMgr.SetCellValue(row, GridColumnID.CheckIn, cm.CheckInState);
                m_gridMgr.SetCellValue(row, GridColumnID.MaskNumber, cm.MaskNum);
                m_gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.MakeLongName(cm.Fencer));
                m_gridMgr.SetCellValue(row, GridColumnID.ClubName, ClubNameBuilder.Build(cm.Club1, cm.Club2, false));
                // A competitor without a division or country gets an empty cell instead of a null
                // dereference.
                m_gridMgr.SetCellValue(row, GridColumnID.Division, (cm.Division == null ? "" : cm.Division.Abbreviation));
                m_gridMgr.SetCellValue(row, GridColumnID.Country, (cm.Country == null ? "" : cm.Country.Abbreviation));
				// Notes come from the tournament that owns the competitor's event, looked up by
				// fencer.
				m_gridMgr.SetCellValue(row, GridColumnID.RegNotes, cm.ParentEvent.ParentTournament.GetRegNotes(cm.Fencer));

                rows.Add(row);
            }

            // Rows are built first and added in one call; the colouring that follows casts each
            // row's Tag to a Competitor and looks it up in m_ciStates, so it relies on CreateRow
            // having tagged the row with that competitor.
            gridComps.Rows.AddRange(rows.ToArray());

			// Do the styles
			rows.ForEach(r => RefreshRowColor(r));

			// Re-sorting and then clearing the selection leaves no row highlighted when the form
			// opens.
			m_gridMgr.ReSortGrid();
            gridComps.ClearSelection();
        }

        /// <summary>
        /// Builds the team columns; unlike the individual grid there is no mask-number or notes
        /// column, and the team name and members columns are not set read-only here.
        /// </summary>
        private void SetupTeamGrid()
        {
			m_gridMgr.AddCheckInColumn( GridColumnID.CheckIn,
				Properties.Strings.GridColumnHeader_CheckIn,
                Properties.Strings.GridColumnDesc_CheckIn );

			m_gridMgr.AddTextColumn( GridColumnID.TeamName,
				Properties.Strings.GridColumnHeader_TeamName,
				Properties.Strings.GridColumnDesc_TeamName );
			m_gridMgr.SetColumnRequired( GridColumnID.TeamName );

			string shortForm = Properties.Strings.GridColumnHeader_TeamMembers;
			m_gridMgr.AddTextColumn( GridColumnID.TeamMembers,
				shortForm, 
				Properties.Strings.GridColumnDesc_TeamMembers );

			m_gridMgr.AddTextColumn( GridColumnID.ClubName,
					Properties.Strings.GridColumnHeader_Clubs,
				Properties.Strings.GridColumnDesc_Clubs );
			m_gridMgr.SetColumnReadOnly( GridColumnID.ClubName, true );

            if (m_bHasDivs)
            {
				m_gridMgr.AddTextColumn( GridColumnID.Division,
					Properties.Strings.GridColumnHeader_Division,
					Properties.Strings.GridColumnDesc_Division );
				m_gridMgr.SetColumnReadOnly( GridColumnID.Division, true );
            }

			m_gridMgr.AddTextColumn( GridColumnID.Country,
				Properties.Strings.GridColumnHeader_Country,
				Properties.Strings.GridColumnDesc_Country );
			m_gridMgr.SetColumnReadOnly( GridColumnID.Country, true );

			// Load/default the columns
			if (!m_gridMgr.LoadColumns(s_persistedColsTeam))
			{
				// The team defaults show every column.
				m_gridMgr.SetColumnVisible( GridColumnID.CheckIn, true );
				m_gridMgr.SetColumnVisible( GridColumnID.TeamName, true );
				m_gridMgr.SetColumnVisible( GridColumnID.TeamMembers, true );
				m_gridMgr.SetColumnVisible( GridColumnID.ClubName, true );
				m_gridMgr.SetColumnVisible( GridColumnID.Division, true );
				m_gridMgr.SetColumnVisible( GridColumnID.Country, true );

				s_persistedColsTeam = m_gridMgr.SaveColumns();
			}
        }
        
        /// <summary>
        /// Fills in the team competitors grid
        /// </summary>
        private void PopulateTeamGrid(IEnumerable<Competitor> comps)
		{
            List<DataGridViewRow> rows = new List<DataGridViewRow>();

            // Every competitor passed in must be a Team, since the foreach casts each one.
            foreach (Team t in comps.OrderBy(c => NameBuilder.BuildName(c, false)).ToList())
            {
                DataGridViewRow row = m_gridMgr.CreateRow(t);

				// Build the list of fencers to show
				StringBuilder fencerList = new StringBuilder();
				// Members are joined as short names separated by a comma and a space, so two
				// fencers give "A, B" and a team with no fencers gives an empty cell.
				foreach (EventFencer ef in t.EventFencers)
				{
					if (fencerList.Length > 0) fencerList.Append(", ");
					fencerList.Append(NameBuilder.MakeShortName(ef.Fencer));
				}

		        m_gridMgr.SetCellValue(row, GridColumnID.CheckIn, t.CheckInState);
		        m_gridMgr.SetCellValue(row, GridColumnID.TeamName, t.Name);
		        m_gridMgr.SetCellValue(row, GridColumnID.TeamMembers, fencerList.ToString());
				m_gridMgr.SetCellValue(row, GridColumnID.ClubName, ClubNameBuilder.Build(t.Club1, t.Club2, false));
				m_gridMgr.SetCellValue(row, GridColumnID.Division, (t.Division == null ? "" : t.Division.Abbreviation));
				m_gridMgr.SetCellValue(row, GridColumnID.Country, (t.Country == null ? "" : t.Country.Abbreviation));

                rows.Add(row);
			}

            gridComps.Rows.AddRange(rows.ToArray());

            // Do the styles
            rows.ForEach(r => RefreshRowColor(r));

			m_gridMgr.ReSortGrid();
            gridComps.ClearSelection();
		}

        #region Grid interaction

		/// <summary>
		/// Handler for a grid cell value changing, which we'll use to indicate that there's
		/// a changed value.
		/// </summary>
		void GridCellValueChanged( object sender, DataGridViewCellEventArgs e )
		{
			// Returns early for a sender that isn't a grid, a cell that can't be found, or a cell
			// whose value is not a CheckInState, so edits in other columns change nothing.
			DataGridView grid = sender as DataGridView;
			if (grid == null)
				return;
			DataGridViewCell cell = GridManager.GetCell( grid, e.RowIndex, e.ColumnIndex );
			if (cell == null || !(cell.Value is CheckInState))
				return;

			DataGridViewRow row = grid.Rows[e.RowIndex];
			// The row's Tag is the competitor that keys m_ciStates.
			Competitor comp = (Competitor)row.Tag;

			// Fetch the new check-in value & update
			m_ciStates[comp] = (CheckInState)cell.Value;

			// Refresh the icon and row color
			RefreshRowColor( row );
			// Selecting the changed row shows it in the darker selection colour that matches its
			// new state.
			row.Selected = true;

			// Refresh the counters
			UpdateCounts();
		}

        /// <summary>
        /// Colours a row from the dictionary rather than the cell: green for checked in, salmon
        /// with a dark red selection for scratched, and system colours for anything else, including
        /// NotCheckedIn.
        /// </summary>
        private void RefreshRowColor(DataGridViewRow row)
        {
			Competitor comp = (Competitor) row.Tag;
			CheckInState ciState = m_ciStates[comp];
			if (ciState == CheckInState.CheckedIn)
			{
				row.DefaultCellStyle.BackColor = Color.LightGreen;
				row.DefaultCellStyle.SelectionBackColor = Color.DarkGreen;
			}
			else if (ciState == CheckInState.Scratched)
			{
				row.DefaultCellStyle.BackColor = Color.LightSalmon;
				row.DefaultCellStyle.SelectionBackColor = Color.DarkRed;
			}
			else
			{
				row.DefaultCellStyle.BackColor = SystemColors.ControlLightLight;
				row.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
			}
		}

		/// <summary>
		/// Check in ALL button was pressed
		/// </summary>
		private void butCheckInAll_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in gridComps.Rows)
			{
				Competitor comp = (Competitor) row.Tag;
				// Only rows still NotCheckedIn change, so rows already checked in or scratched
				// keep their choice; the dictionary, the cell and the colour are updated together
				// to stay in step.
				if (m_ciStates[comp] == CheckInState.NotCheckedIn)
				{
					m_ciStates[comp] = CheckInState.CheckedIn;
					m_gridMgr.SetCellValue( row, GridColumnID.CheckIn, CheckInState.CheckedIn );
					RefreshRowColor( row );
				}
			}

			// Counts are refreshed once after the loop rather than once per row.
			UpdateCounts();
		}

		/// <summary>
		/// Scratch ALL button was pressed
		/// </summary>
		private void butScratchAll_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in gridComps.Rows)
			{
				Competitor comp = (Competitor)row.Tag;
				// Mirrors Check In All: only undecided rows become Scratched.
				if (m_ciStates[comp] == CheckInState.NotCheckedIn)
				{
					m_ciStates[comp] = CheckInState.Scratched;
					m_gridMgr.SetCellValue( row, GridColumnID.CheckIn, CheckInState.Scratched );
					RefreshRowColor( row );
				}
			}

			UpdateCounts();
		}

		/// <summary>
		/// Print the changes!
		/// </summary>
		private void butPrint_Click(object sender, EventArgs e)
		{
			ReportHeader header = Report.GetEventReportHeader( Properties.Strings.AbsentCompetitorsForm_AbsentCompetitors, null, m_event );

			// The same totals as UpdateCounts, recomputed so the printout shows the current
			// choices even though they have not been committed.
			int numAbsent = m_ciStates.Count( c => c.Value == CheckInState.NotCheckedIn );
			int numScratched = m_ciStates.Count( c => c.Value == CheckInState.Scratched );
			int numCheckedIn = m_ciStates.Count( c => c.Value == CheckInState.CheckedIn );

			// Add the counts to the header
			header.AddLine( "", "" );
			header.AddLine( Properties.Strings.AbsentCompetitorsForm_HeaderNumCheckedIn, (numCheckedIn + m_numCheckedIn).ToString() );
			header.AddLine( Properties.Strings.AbsentCompetitorsForm_HeaderNumAbsent, numAbsent.ToString() );
			header.AddLine( Properties.Strings.AbsentCompetitorsForm_HeaderNumScratched, (numScratched + m_numScratch).ToString() );

			m_gridMgr.Print( header, 1 );
		}

		/// <summary>
		/// Accept button pressed - commit the changes!
		/// </summary>
		private void butOk_Click(object sender, EventArgs e)
		{
			// Don't allow leave the absent state here
			if (m_ciStates.Values.Any(v => v == CheckInState.NotCheckedIn))
			{
				// Accepting is refused while any competitor is still NotCheckedIn, so nothing is
				// written until every one is either checked in or scratched.
				UIUtil.ShowWarning( Properties.Strings.AbsentCompetitorsForm_NotMarked );
				return;
			}

			// Set each competitor to their new check-in state
			foreach (Competitor c in m_ciStates.Keys)
			{
				// Only at this point are the competitors themselves changed; closing through
				// Cancel never reaches this loop, so every competitor keeps the state it had.
				c.CheckInState = m_ciStates[c];
			}

			// Setting DialogResult closes the modal form and tells the caller that the changes
			// were applied.
			DialogResult = DialogResult.OK;
		}

		#endregion

		private void AbsentCompetitorsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The current layout goes into the static field for this event type, so the next form
			// of that type opens with the same columns.
			string colDesc = m_gridMgr.SaveColumns();
			if (m_event.Type == EventType.Team)
				s_persistedColsTeam = colDesc;
			else
				s_persistedColsInd = colDesc;

			m_gridMgr.RemoveGridEvents();
		}

		/// <summary>
		/// Apply column prefs for the FIE settings
		/// </summary>
		public static void ApplyFIESettings()
		{
			// Rewrites both saved layouts by plain text replacement: ClubName, Club2Name and
			// Division entries ending in /1 become /0, and Country/0 becomes Country/1. Entries
			// not present are left unchanged, and the result applies to forms set up later, since
			// both setup methods read these strings.
			s_persistedColsInd = s_persistedColsInd.Replace("ClubName/1", "ClubName/0").Replace("Club2Name/1", "Club2Name/0")
				.Replace("Division/1", "Division/0").Replace("Country/0", "Country/1");

			s_persistedColsTeam = s_persistedColsTeam.Replace("ClubName/1", "ClubName/0").Replace("Club2Name/1", "Club2Name/0")
				.Replace("Division/1", "Division/0").Replace("Country/0", "Country/1");
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not when called from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires the events. butCancel carries DialogResult.Cancel and is
		/// the form's CancelButton, so Escape or Cancel closes without the commit in butOk_Click.
		/// FormClosing is hooked here, so the column layout is saved on every way of closing.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AbsentCompetitorsForm));
			label1 = new Label();
			gridComps = new DataGridView();
			butCheckInAll = new Button();
			butScratchAll = new Button();
			butPrint = new Button();
			butOk = new Button();
			butCancel = new Button();
			lblScratchedPic = new Label();
			lblAbsentPic = new Label();
			lblCheckedInPic = new Label();
			groupBox1 = new GroupBox();
			lblScratched = new Label();
			lblCheckedIn = new Label();
			lblAbsent = new Label();
			((ISupportInitialize)gridComps).BeginInit();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// gridComps
			// 
			resources.ApplyResources(gridComps, "gridComps");
			gridComps.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			gridComps.Name = "gridComps";
			// 
			// butCheckInAll
			// 
			resources.ApplyResources(butCheckInAll, "butCheckInAll");
			butCheckInAll.Name = "butCheckInAll";
			butCheckInAll.UseVisualStyleBackColor = true;
			butCheckInAll.Click += butCheckInAll_Click;
			// 
			// butScratchAll
			// 
			resources.ApplyResources(butScratchAll, "butScratchAll");
			butScratchAll.Name = "butScratchAll";
			butScratchAll.UseVisualStyleBackColor = true;
			butScratchAll.Click += butScratchAll_Click;
			// 
			// butPrint
			// 
			resources.ApplyResources(butPrint, "butPrint");
			butPrint.Name = "butPrint";
			butPrint.UseVisualStyleBackColor = true;
			butPrint.Click += butPrint_Click;
			// 
			// butOk
			// 
			resources.ApplyResources(butOk, "butOk");
			butOk.Name = "butOk";
			butOk.UseVisualStyleBackColor = true;
			butOk.Click += butOk_Click;
			// 
			// butCancel
			// 
			resources.ApplyResources(butCancel, "butCancel");
			butCancel.DialogResult = DialogResult.Cancel;
			butCancel.Name = "butCancel";
			butCancel.UseVisualStyleBackColor = true;
			// 
			// lblScratchedPic
			// 
			resources.ApplyResources(lblScratchedPic, "lblScratchedPic");
			lblScratchedPic.Image = Properties.Graphics.Scratch;
			lblScratchedPic.Name = "lblScratchedPic";
			// 
			// lblAbsentPic
			// 
			resources.ApplyResources(lblAbsentPic, "lblAbsentPic");
			lblAbsentPic.Image = Properties.Graphics.Absent;
			lblAbsentPic.Name = "lblAbsentPic";
			// 
			// lblCheckedInPic
			// 
			resources.ApplyResources(lblCheckedInPic, "lblCheckedInPic");
			lblCheckedInPic.Image = Properties.Graphics.CheckIn;
			lblCheckedInPic.Name = "lblCheckedInPic";
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(lblScratched);
			groupBox1.Controls.Add(lblCheckedIn);
			groupBox1.Controls.Add(lblAbsent);
			groupBox1.Controls.Add(lblCheckedInPic);
			groupBox1.Controls.Add(lblScratchedPic);
			groupBox1.Controls.Add(lblAbsentPic);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// lblScratched
			// 
			resources.ApplyResources(lblScratched, "lblScratched");
			lblScratched.Name = "lblScratched";
			// 
			// lblCheckedIn
			// 
			resources.ApplyResources(lblCheckedIn, "lblCheckedIn");
			lblCheckedIn.Name = "lblCheckedIn";
			// 
			// lblAbsent
			// 
			resources.ApplyResources(lblAbsent, "lblAbsent");
			lblAbsent.Name = "lblAbsent";
			// 
			// AbsentCompetitorsForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = butCancel;
			ControlBox = false;
			Controls.Add(groupBox1);
			Controls.Add(butCancel);
			Controls.Add(butOk);
			Controls.Add(butPrint);
			Controls.Add(butScratchAll);
			Controls.Add(butCheckInAll);
			Controls.Add(gridComps);
			Controls.Add(label1);
			Name = "AbsentCompetitorsForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			FormClosing += AbsentCompetitorsForm_FormClosing;
			((ISupportInitialize)gridComps).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
    }
}
