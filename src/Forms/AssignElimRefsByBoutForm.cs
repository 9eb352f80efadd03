/*
 * Lets the user give each non-bye bout of one or more elimination tables a referee and a video
 * referee, either by editing combobox cells in a bout grid or by an automatic pass over referees
 * ticked in a round-referee grid. The constructor wraps each table's bouts in view models kept per
 * table, builds both grids and fills the table combobox, but nothing is drawn until Load sets the
 * initialized flag. Edits, buttons and filter or conflict checkboxes all lead into UpdateAll,
 * which redraws the current table's bout rows, recounts usage per referee and re-highlights
 * affiliation conflicts and same-time duplicates. Manual cell edits are logged for an FIE change
 * report, and only the OK button writes the view models back and stores the preferences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    public class AssignElimRefsByBoutForm : Form
    {
        #region Public members

        /// <summary>
        /// Builds one assignment list per table, in the order the tables are given, and only these
        /// tables can be shown or saved. The order of the steps matters: the preference checkboxes
        /// are set before SetupBoutRefsGrid because each combobox entry is built with the conflict
        /// checkbox states, and m_roundRefs is sorted before both grid setups because both read it.
        /// </summary>
        public AssignElimRefsByBoutForm(IUnitOfWork uow, EliminationRound er, IEnumerable<TreeTable> tables)
        {
            m_uow = uow;
            m_round = er;
            m_authData= AuthDataFactory.GetAuthData(er.ParentEvent.Authority);
            m_assignments = new Dictionary<TreeTable, List<ElimRefAssignmentViewModel>>();
            foreach (var tt in tables)
            {
                var refList = new List<ElimRefAssignmentViewModel>();
                foreach (var b in tt.Bouts)
                {
                    // Skip BYE bouts
                    if (b.TopBye || b.BottomBye) continue;
                    refList.Add(new ElimRefAssignmentViewModel(b));
                }
                // A table that appears twice in tables makes Dictionary.Add throw an
                // ArgumentException here.
                m_assignments.Add(tt, refList);
            }
                // No control exists until this call returns, so every checkbox and grid access
                // below has to follow it.
                InitializeComponent();
            FontFixer.FixFonts(this);

            // Setting Checked here fires the CheckedChanged handlers, but UpdateAll and
            // ConflictCheckboxChanged return at once while m_bInitialized is false. chkByTime's
            // handler does run, and it enables or disables cbAssignTime to match the preference.
            chkShowAssigned.Checked = s_bShowAssigned;
            chkShowUnassigned.Checked = s_bShowUnassigned;
            chkClub.Checked = s_bMinimizeClubConflicts;
            chkDivision.Checked = s_bMinimizeDivisionConflicts;
            // When the authority has no divisions the box is disabled, but its Checked state still
            // comes from the saved preference.
            chkDivision.Enabled = m_authData.HasDivisions;
            chkCountry.Checked = s_bMinimizeCountryConflicts;
            chkAssignVideoRef.Checked = s_bAssignVideoRef;
            chkByTime.Checked = s_bAssignByTime;
            
            // The last-name order set here becomes the row order of the round grid and the order
            // of the combobox entries after the blank one.
            m_roundRefs = m_round.RoundRefs.OrderBy(rr=>rr.Person.LastName).ToList();
            SetupRoundRefsGrid();
            SetupBoutRefsGrid();

            // Initial filling of table combobox
            cbTable.Items.AddRange(tables.ToArray());
            // Selecting the last table fires SelectedIndexChanged, which UpdateAll ignores until
            // Load. With no tables the index becomes -1 and nothing is selected.
            cbTable.SelectedIndex = cbTable.Items.Count - 1;
        }

        /// <summary>
        /// On this first UpdateAll m_curTable is still null, so the bout rows for the selected
        /// table are built here for the first time.
        /// </summary>
        private void AssignElimRefsForm_Load(object sender, EventArgs e)
        {
            // Form size/layout has been adjusted in form constructor,
            //  now it's safe to set the m_bInitialized flag and update the display
            m_bInitialized = true;
            UpdateAll();
        }

        /// <summary>
        /// The column layout is saved on every close, including Cancel, so column choices are kept
        /// even when the assignments are thrown away.
        /// </summary>
        private void AssignElimRefsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            s_persistedCols = m_roundRefsGridMgr.SaveColumns();
        }
        #endregion

        #region Private members

        // User preferences for form
        [FTPreferenceAttribute("AssignElimRefs", "MinimizeClubConflicts")]
        static bool s_bMinimizeClubConflicts = true;
        [FTPreferenceAttribute("AssignElimRefs", "MinimizeDivisionConflicts")]
        static bool s_bMinimizeDivisionConflicts = true;
        [FTPreferenceAttribute("AssignElimRefs", "MinimizeCountryConflicts")]
        static bool s_bMinimizeCountryConflicts = true;
        [FTPreferenceAttribute("AssignElimRefs", "ShowAssignedRefs")]
        static bool s_bShowAssigned = true;
        [FTPreferenceAttribute("AssignElimRefs", "ShowUnassignedRefs")]
        static bool s_bShowUnassigned = true;
        [FTPreferenceAttribute("AssignElimRefs", "AssignVideoRef")]
        static bool s_bAssignVideoRef = true;
        /// <summary>
        /// Assigning by time starts off by default, and UpdateAll also forces it off for any table
        /// whose bouts have no start times.
        /// </summary>
        [FTPreferenceAttribute("AssignElimRefs", "AssignByTime")]
        static bool s_bAssignByTime = false;
        /// <summary>
        /// Saved layout string for the round-referee grid. It is written by SaveColumns during
        /// setup and on close, and rewritten by ApplyFIESettings. If LoadColumns rejects it,
        /// SetupRoundRefsGrid shows every column and saves a new string.
        /// </summary>
        [FTPreferenceAttribute("DisplayedColumns", "AssignElimRefsForm")]
        static string s_persistedCols = "";

        // Constant fields
        readonly Color kConflictColor = Color.Yellow;
        /// <summary>
        /// UpdateAll applies this color after the conflict color, so a referee cell that is both a
        /// conflict and a duplicate shows this color.
        /// </summary>
        readonly Color kDuplicateUseColor = Color.LightSalmon;

        // Form state and constructor parameters
        bool m_bInitialized;
        /// <summary>
        /// True while UpdateAll writes bout cells, so that gridBoutRefs_OnCellValueChanged does not
        /// treat those writes as user edits or log them as changes.
        /// </summary>
        bool m_bUpdating;
        readonly IUnitOfWork m_uow;             // Unit Of Work
        readonly EliminationRound m_round;
        readonly IAuthorityData m_authData;

        // Fields set up during construction
        GridManager m_roundRefsGridMgr;
        GridManager m_boutRefsGridMgr;

        // members which track changes to referee assignments
        readonly List<WritableTuple<ElimRefAssignmentViewModel, string, int, Referee, Referee>> m_changes = new List<WritableTuple<ElimRefAssignmentViewModel, string, int, Referee, Referee>>();

        // The event's referees
        List<Referee> m_roundRefs;
        /// <summary>
        /// Item list shared by both referee combobox columns. Index 0 is the blank entry made from
        /// an empty string, which UpdateBoutRefRow selects through First() for an empty slot.
        /// butAddRefs_Click inserts only at index 1 or later, so the blank entry stays first.
        /// </summary>
        List<RefInList> m_comboBoxReferes;

        // Elim referee assignments
        TreeTable m_curTable;
        /// <summary>
        /// Keyed by table; each list holds that table's non-bye bout view models in bout order.
        /// m_curTable is the key shown in gridBoutRefs and is null until the first UpdateAll.
        /// </summary>
        Dictionary<TreeTable, List<ElimRefAssignmentViewModel>> m_assignments; 
        #endregion

        #region Referee assignment grid
        
       /// <summary>
       /// Creates the round-referee grid, adds one row per round referee, applies fill weights and
       /// then restores the saved layout. UpdateAll and butAssign_Click read each row's Referee
       /// back from row.Tag. The CellValueChanged handler is attached last, so adding rows here
       /// does not refresh the selection count.
       /// </summary>
       void SetupRoundRefsGrid()
        {
            // Initialize grids
            m_roundRefsGridMgr = new GridManager();
            m_roundRefsGridMgr.InitialzeGrid(gridRoundRefs, true, false, GridManager.GridFontSize.Small);
            gridRoundRefs.AllowUserToOrderColumns = false;

            // Setup referees grid
            // Selection column
            m_roundRefsGridMgr.AddSelectionColumn(GridColumnID.Select);

            // Status column
            var statusCol = m_roundRefsGridMgr.AddTextColumn(GridColumnID.Status, Strings.GridColumnHeader_Stats, Strings.GridColumnDesc_RefStats);
            m_roundRefsGridMgr.SetColumnRequired(GridColumnID.Status);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.Status, false);
            
            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.Status, new LastNameGridColumnSorter());

            // Referee full name
            var refLastNameCol = m_roundRefsGridMgr.AddTextColumn(GridColumnID.FullName, Strings.GridColumnHeader_Name, Strings.GridColumnDesc_RefName);
            m_roundRefsGridMgr.SetColumnRequired(GridColumnID.FullName);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.FullName, false);

            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.FullName, new LastNameGridColumnSorter());

            // Referee rating
            var refRatingCol = m_roundRefsGridMgr.AddTextColumn(GridColumnID.RefRating, Strings.GridColumnHeader_RefRating, Strings.GridColumnDesc_RefRating);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.RefRating, false);

            // Referee club
            var refClubCol = m_roundRefsGridMgr.AddTextColumn(GridColumnID.ClubName, Strings.GridColumnHeader_Club, Strings.GridColumnDesc_RefClub);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.ClubName, false);

            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.ClubName, new LastNameGridColumnSorter());

            // Referee division
            DataGridViewColumn refDivCol = null;
            // The division column exists only when the authority has divisions; otherwise
            // refDivCol stays null and its width setup below is skipped.
            if (m_authData.HasDivisions)
            {
                refDivCol = m_roundRefsGridMgr.AddTextColumn(GridColumnID.Division, Strings.GridColumnHeader_Division, Strings.GridColumnDesc_RefDivision);
                m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.Division, false);

                m_roundRefsGridMgr.SetColumnSorter(GridColumnID.Division, new LastNameGridColumnSorter());
            }

            // Referee country
            var refCountryCol = m_roundRefsGridMgr.AddTextColumn(GridColumnID.Country, Strings.GridColumnHeader_Country, Strings.GridColumnDesc_RefCountry);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.Country, false);

            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.Country, new LastNameGridColumnSorter());
            
            // Referee usage count
            var refUseCol = m_roundRefsGridMgr.AddIntColumn(GridColumnID.RefUseCount, false, Strings.AssignElimRefsByBoutForm_NumReferee, Strings.AssignElimRefsByBoutForm_Number_of_bouts_as_referee);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.RefUseCount, false);
            
            // Video use count
            var vidUseCol = m_roundRefsGridMgr.AddIntColumn(GridColumnID.VideoUseCount, false, Strings.AssignElimRefsByBoutForm_NumVideo, Strings.AssignElimRefsByBoutForm_Number_of_bouts_as_video_referee);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.VideoUseCount, false);

            // Populate grid and add rows
            foreach (var referee in m_roundRefs)
            {
                var row = m_roundRefsGridMgr.CreateRow(referee);
                gridRoundRefs.Rows.Add(row);
            }

            // Set column widths
            statusCol.FillWeight = 10;
            // Fill weights are shares of the grid width relative to each other. With a division
            // column they add up to 96, so the name column gets 20/96, about 21 percent, and each
            // count column about 7 percent.
            statusCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            refLastNameCol.FillWeight = 20;
            refLastNameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            refRatingCol.FillWeight = 10;
            refRatingCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            refClubCol.FillWeight = 20;
            refClubCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            if (refDivCol != null)
            {
                refDivCol.FillWeight = 15;
                refDivCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            refCountryCol.FillWeight = 7;
            refCountryCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            refUseCol.FillWeight = 7;
            refUseCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            vidUseCol.FillWeight = 7;
            vidUseCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // persisted col layout overrides default col layout
            if (!m_roundRefsGridMgr.LoadColumns(s_persistedCols))
            {
                // This is the fallback when no saved layout loads: every column is shown, then the
                // layout is saved so the next load succeeds.
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Select, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Status, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.FullName, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.RefRating, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.ClubName, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Division, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Country, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.RefUseCount, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.VideoUseCount, true);
                s_persistedCols = m_roundRefsGridMgr.SaveColumns();
            }
            gridRoundRefs.CellValueChanged += GridRoundRefsOnCellValueChanged;
        }

        /// <summary>
        /// Writes one referee's display cells. The rating is the one for the event's weapon, or the
        /// unrated text when there is none. Club, division and country show their abbreviations, or
        /// a blank when unset. The two counts come from the usage tally in UpdateAll.
        /// </summary>
        void UpdateRoundRefRow(DataGridViewRow row, Referee r, string status, int refUse, int vidUse)
        {
            // Referee rating
            var rating = r.GetRating(m_round.ParentEvent.Weapon);

            // status, name and club
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Status, status);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.BuildName(r, true));
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.RefRating, rating == null ? Strings.General_Unrated : rating.ToString());
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.ClubName, r.Club1 == null ? string.Empty : r.Club1.Abbreviation);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Division, r.Division == null ? string.Empty : r.Division.Abbreviation);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Country, r.Country == null ? string.Empty : r.Country.Abbreviation);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.RefUseCount, refUse);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.VideoUseCount, vidUse);
        }

        /// <summary>
        /// Any edit in the round grid, including ticking a Select box, refreshes the count of
        /// referees chosen for assignment.
        /// </summary>
        private void GridRoundRefsOnCellValueChanged(object sender, DataGridViewCellEventArgs dataGridViewCellEventArgs)
        {
            UpdateSelectCount();
        }
        #endregion

        #region Elimination bout assignments grid
        /// <summary>
        /// Builds the bout grid with cell selection and edit-on-enter, so one click opens a referee
        /// combobox. Only the two referee columns are left editable; bout number, strip, time and
        /// competitors are read-only.
        /// </summary>
        void SetupBoutRefsGrid()
        {
            m_boutRefsGridMgr = new GridManager();
            m_boutRefsGridMgr.InitialzeGrid(gridBoutRefs, false, false, GridManager.GridFontSize.Normal);
            gridBoutRefs.SelectionMode = DataGridViewSelectionMode.CellSelect;
            gridBoutRefs.EditMode = DataGridViewEditMode.EditOnEnter;
            gridBoutRefs.AllowUserToOrderColumns = false;

            // bout numbers
            m_boutRefsGridMgr.AddIntColumn(GridColumnID.BoutNumber, false, Strings.GridColumnHeader_BoutNum, Strings.GridColumnDesc_BoutNum);
            m_boutRefsGridMgr.SetColumnReadOnly(GridColumnID.BoutNumber, true);

            // bout assigned strip
            m_boutRefsGridMgr.AddTextColumn(GridColumnID.AssignedStrip, Strings.GridColumnHeader_StripNum, Strings.GridColumnDesc_StripNum);
            m_boutRefsGridMgr.SetColumnReadOnly(GridColumnID.AssignedStrip, true);

            // bout assigned time
            m_boutRefsGridMgr.AddTextColumn(GridColumnID.BoutTime, Strings.GridColumnHeader_StripTime, Strings.GridColumnDesc_StripTime);
            m_boutRefsGridMgr.SetColumnReadOnly(GridColumnID.BoutTime, true);

            // competitors
            m_boutRefsGridMgr.AddTextColumn(GridColumnID.BoutComp1, Strings.GridColumnHeader_Competitor1, Strings.GridColumnDesc_Competitor1);
            m_boutRefsGridMgr.SetColumnReadOnly(GridColumnID.BoutComp1, true);

            m_boutRefsGridMgr.AddTextColumn(GridColumnID.BoutComp2, Strings.GridColumnHeader_Competitor2, Strings.GridColumnDesc_Competitor2);
            m_boutRefsGridMgr.SetColumnReadOnly(GridColumnID.BoutComp2, true);

            // referee
            m_boutRefsGridMgr.AddComboBoxColumn(GridColumnID.BoutRef1, Strings.GridColumnHeader_Referee, Strings.GridColumnDesc_Referee);
            m_boutRefsGridMgr.SetColumnSorter(GridColumnID.BoutRef1, new RefereeColumnSorter());

            // video
            m_boutRefsGridMgr.AddComboBoxColumn(GridColumnID.BoutRef2, Strings.GridColumnHeader_Video, Strings.GridColumnDesc_Video);
            m_boutRefsGridMgr.SetColumnSorter(GridColumnID.BoutRef2, new RefereeColumnSorter());

            // Populate combo box items
            m_comboBoxReferes = new List<RefInList> { new RefInList(string.Empty) };
            // One entry per round referee follows the blank entry, in m_roundRefs' last-name
            // order. Each entry is built with the club, division and country checkbox states as
            // they are at this moment.
            foreach (var r in m_roundRefs)
                m_comboBoxReferes.Add(new RefInList(r, true, chkClub.Checked, chkDivision.Checked, chkCountry.Checked));

            // Both referee columns get the same list object, so one entry serves as a choice in
            // either slot.
            m_boutRefsGridMgr.SetComboBoxColumnItems(GridColumnID.BoutRef1, m_comboBoxReferes, "DisplayString");
            m_boutRefsGridMgr.SetComboBoxColumnItems(GridColumnID.BoutRef2, m_comboBoxReferes, "DisplayString");

            gridBoutRefs.CellValueChanged += gridBoutRefs_OnCellValueChanged;
        }

        /// <summary>
        /// Refreshes every cell of one bout row from its view model, and does nothing when no row
        /// is found. Each referee cell is set to the combobox entry whose Referee matches. Single
        /// throws unless exactly one entry matches, so every referee placed in a view model needs
        /// its own entry in m_comboBoxReferes, which butAddRefs_Click maintains.
        /// </summary>
        void UpdateBoutRefRow(DataGridViewRow row, ElimRefAssignmentViewModel vm)
        {
            if (row == null) return;

            // bout numbers
            m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutNumber, vm.BoutNum);

            // bout assigned strips and time
            m_boutRefsGridMgr.SetCellValue(row, GridColumnID.AssignedStrip, vm.StripNum);
            // ReSharper disable once PossibleInvalidOperationException
            m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutTime, vm.StartTime.HasValue ? vm.StartTime.Value.ToShortTimeString() : string.Empty);

            // Only the affiliation kinds whose conflict box is ticked go to AffiliationBuilder,
            // and the rest are passed as null. For example, with only country ticked, the text is
            // the name followed by the country alone.
            var comp1 = NameBuilder.BuildName(vm.TopCompetitor, false) + " " + AffiliationBuilder.Build(chkClub.Checked ? vm.TopCompetitor.Club1 : null,
                                                                                                        chkClub.Checked ? vm.TopCompetitor.Club2 : null,
                                                                                                        chkDivision.Checked ? vm.TopCompetitor.Division : null,
                                                                                                        chkCountry.Checked ? vm.TopCompetitor.Country : null,
                                                                                                        true);
            m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutComp1, comp1);
            var comp2 = NameBuilder.BuildName(vm.BottomCompetitor, false) + " " + AffiliationBuilder.Build(chkClub.Checked ? vm.BottomCompetitor.Club1 : null,
                                                                                                           chkClub.Checked ? vm.BottomCompetitor.Club2 : null,
                                                                                                           chkDivision.Checked ? vm.BottomCompetitor.Division : null,
                                                                                                           chkCountry.Checked ? vm.BottomCompetitor.Country : null,
                                                                                                           true);
            m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutComp2, comp2);
            
            // update assigned refs
            var r = vm.Referee;
            // An empty slot selects the blank entry at index 0.
            if (r == null)
                m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutRef1, m_comboBoxReferes.First());
            else
                m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutRef1, m_comboBoxReferes.Single(ril => ril.Referee == r));
            r = vm.VideoReferee;
            if (r == null)
                m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutRef2, m_comboBoxReferes.First());
            else
                m_boutRefsGridMgr.SetCellValue(row, GridColumnID.BoutRef2, m_comboBoxReferes.Single(ril => ril.Referee == r));
        }

        /// <summary>
        /// Turns a user's combobox change into a view model update. Writes made during UpdateAll
        /// are ignored, and a row index outside the rows, such as -1 for the header, is skipped.
        /// The old referee is read from the view model before it is overwritten, so the change log
        /// records the value before the edit. UpdateAll then repaints counts and highlights.
        /// </summary>
        private void gridBoutRefs_OnCellValueChanged(object sender, DataGridViewCellEventArgs ea)
        {
            if (m_bUpdating)
                return;

            if (ea.RowIndex >= 0 && ea.RowIndex < gridBoutRefs.Rows.Count)
            {
                var vm = (ElimRefAssignmentViewModel)gridBoutRefs.Rows[ea.RowIndex].Tag;
                // Slot number 1 means referee and 2 means video referee. This number is part of
                // the key under which RecordManualChange finds an earlier edit.
                if (ea.ColumnIndex == m_boutRefsGridMgr.GetColumnIndex(GridColumnID.BoutRef1))
                {
                    var o = vm.Referee;
                    var n = GetRowReferee(gridBoutRefs.Rows[ea.RowIndex], GridColumnID.BoutRef1);
                    RecordManualChange(vm, 1, o, n);
                    vm.Referee = n;
                }
                else if (ea.ColumnIndex == m_boutRefsGridMgr.GetColumnIndex(GridColumnID.BoutRef2))
                {
                    var o = vm.VideoReferee;
                    var n = GetRowReferee(gridBoutRefs.Rows[ea.RowIndex], GridColumnID.BoutRef2);
                    RecordManualChange(vm, 2, o, n);
                    vm.VideoReferee = n;
                }
                UpdateAll();
            }
        }
        #endregion

        #region Update Functions
        /// <summary>
        /// Redraws everything for the selected table. It rebuilds the bout rows only when the table
        /// changes, then rewrites every row from its view model. It then tallies usage per referee,
        /// updates the round grid and its filters, and recolors the cells: first a reset, then
        /// conflicts, then duplicates.
        /// </summary>
        void UpdateAll()
        {
            // Calls from the constructor, through control events, stop here until Load has run.
            if (!m_bInitialized)
                return;

            m_bUpdating = true;

            var table = (TreeTable)cbTable.SelectedItem;

            // Handle changes to which table is being displayed
            if (m_curTable != table)
            {
                // Rows are rebuilt only on a table switch. Otherwise the existing rows are reused
                // and found again through GetRowFor.
                gridBoutRefs.Rows.Clear();
                foreach (var vm in m_assignments[table])
                {
                    var row = m_boutRefsGridMgr.CreateRow(vm);
                    gridBoutRefs.Rows.Add(row);
                }

                m_curTable = table;

                cbAssignTime.Items.Clear();
                // Distinct compares nullable DateTime values, so two bouts at 10:00 yield a single
                // 10:00 entry.
                var times = m_assignments[m_curTable].Where(vm => vm.StartTime.HasValue).Select(vm => vm.StartTime).Distinct().ToList();

                // If we have no start times (they were not imported/entered) disable choosing by time
                if (!times.Any())
                {
                    // Unchecking fires chkByTime_CheckedChanged, which also disables cbAssignTime;
                    // the next line disables it again directly.
                    chkByTime.Checked = false;
                    chkByTime.Enabled = false;
                    cbAssignTime.Enabled = false;
                }
                else
                {
                    foreach (var t in times.OrderBy(t => t).ToList())
                        cbAssignTime.Items.Add(t);

                    cbAssignTime.Enabled = chkByTime.Checked;
                    // The earliest time is selected. cbAssignTime stays usable only while
                    // assigning by time is ticked.
                    cbAssignTime.SelectedIndex = 0;
                    chkByTime.Enabled = true;
                }
            }

            // Always update contents and which referee is selected
            foreach (var vm in m_assignments[m_curTable])
            {
                var row = m_boutRefsGridMgr.GetRowFor(vm);
                UpdateBoutRefRow(row, vm);
            }

            // This ends the window in which bout-cell writes are ignored by the change handler.
            m_bUpdating = false;

            // Update total/assigned/unassigned totals
            UpdateSelectCount();

            // Usage is counted for the current table only. For example, if A referees bouts 1 and
            // 3 and is video referee in bout 2, A gets refs 2 and vids 1, and is shown as
            // assigned.
            var refUsage = new Dictionary<Referee, int>();
            var vidUsage = new Dictionary<Referee, int>();
            foreach (var vm in m_assignments[m_curTable])
            {
                var r = vm.Referee;
                if (r != null)
                {
                    if (!refUsage.ContainsKey(r))
                        refUsage[r] = 1;
                    else
                        refUsage[r]++;
                }

                r = vm.VideoReferee;
                if (r != null)
                {
                    if (!vidUsage.ContainsKey(r))
                        vidUsage[r] = 1;
                    else
                        vidUsage[r]++;
                }
            }

            // refCount includes rows hidden by the filters. With 10 referees and 6 distinct ones
            // used, the label gets 10, 6 and 4.
            var refCount = gridRoundRefs.Rows.Count;
            // The assigned figure counts the distinct referees used in either slot on this
            // table.
            var assignedCount = refUsage.Keys.Union(vidUsage.Keys).Count();
            lblRoundRefs.Text = string.Format(Strings.AssignPoolRefsForm_RefCounts, refCount, assignedCount, refCount - assignedCount);

            // Update referee grid rows
            foreach (DataGridViewRow row in gridRoundRefs.Rows)
            {
                var referee = row.Tag as Referee;
                var refs = 0;
                var vids = 0;
                if (refUsage.ContainsKey(referee))
                    refs = refUsage[referee];
                if (vidUsage.ContainsKey(referee))
                    vids = vidUsage[referee];

                // A referee counts as assigned when used in either slot at least once on this
                // table.
                var assigned = refs + vids > 0;
                UpdateRoundRefRow(row, referee, assigned ? Strings.AssignPoolRefsForm_Assigned : Strings.AssignPoolRefsForm_Unassigned, refs, vids);

                // Also, show or hide the row according to the assigned/unassigned filters
                if ((!chkShowAssigned.Checked && assigned) ||
                    (!chkShowUnassigned.Checked && !assigned))
                    row.Visible = false;
                else
                    row.Visible = true;
            }

            // update grid cell colors, show first in light (inactive input), last in white (active input)
            foreach (DataGridViewRow row in gridBoutRefs.Rows)
            {
                // Every pass resets these colors first, which clears the highlights of the last
                // pass before conflicts and duplicates are worked out again.
                m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp1, Color.LightGray);
                m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp2, Color.LightGray);
                m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, Color.White);
                m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, Color.White);
            }

            // Highlight referee/competitor affiliation conflicts
            HilightRefCompConflicts();

            // Only show duplicate referee usage if we have times
            // hilight bouts where a referee is a referee/video referee more than once at the same time
            if (m_assignments[m_curTable].Any(g => g.StartTime.HasValue))
                HilightDuplicateRefUsages();
            else
                panelDuplicates.Visible = false;
        }

        /// <summary>
        /// Sets the label from the number of rows the grid manager reports as selected in the
        /// Select column.
        /// </summary>
        void UpdateSelectCount()
        {
            var selRows = m_roundRefsGridMgr.GetSelectedRows();
            lblNumSel.Text = string.Format(Strings.AssignPoolRefsForm_RefsForAssignment, selRows.Count);
        }

        /// <summary>
        /// Works in two passes. The first pass collects, for each start time, every referee used in
        /// either slot; a referee met a second time at that time goes into the duplicate set.
        /// Because both slots share one list, using X as referee in bout 1 and as video referee in
        /// bout 2 at 10:00 makes X a duplicate, as does X filling both slots of one bout. The
        /// second pass colors the matching cells and shows the duplicates panel.
        /// </summary>
        void HilightDuplicateRefUsages()
        {
            var refsUsingTime = new Dictionary<DateTime, List<Referee>>();
            var dupsUsingTime = new Dictionary<DateTime, List<Referee>>();

            foreach (DataGridViewRow row in gridBoutRefs.Rows)
            {
                var vm = (ElimRefAssignmentViewModel)row.Tag;
                var r = vm.Referee;
                var v = vm.VideoReferee;
                if (r == null && v == null)
                    continue;

                // ReSharper disable once PossibleInvalidOperationException
                var tm = vm.StartTime ?? DateTime.MinValue;
                if (!refsUsingTime.ContainsKey(tm))
                    refsUsingTime.Add(tm, new List<Referee>());

                if (r != null)
                {
                    if (refsUsingTime[tm].Contains(r))
                    {
                        if (!dupsUsingTime.ContainsKey(tm))
                            dupsUsingTime.Add(tm, new List<Referee>());
                        if (!dupsUsingTime[tm].Contains(r))
                            dupsUsingTime[tm].Add(r);
                    }
                    else
                        refsUsingTime[tm].Add(r);
                }
                if (v != null)
                {
                    if (refsUsingTime[tm].Contains(v))
                    {
                        if (!dupsUsingTime.ContainsKey(tm))
                            dupsUsingTime.Add(tm, new List<Referee>());
                        if (!dupsUsingTime[tm].Contains(v))
                            dupsUsingTime[tm].Add(v);
                    }
                    else
                        refsUsingTime[tm].Add(v);
                }
            }

            // Set only when at least one cell is colored; it decides whether the duplicates panel
            // is shown.
            var haveDups = false;
            if (dupsUsingTime.Any())
            {
                foreach (DataGridViewRow row in gridBoutRefs.Rows)
                {
                    // ReSharper disable once PossibleInvalidOperationException
                    var tm = ((ElimRefAssignmentViewModel)row.Tag).StartTime ?? DateTime.MinValue;
                    if (tm == DateTime.MinValue || !dupsUsingTime.ContainsKey(tm)) continue;
                    // The referee is read from the combobox cell. Just after UpdateBoutRefRow has
                    // run in UpdateAll, the cell matches the view model.
                    var rr = GetRowReferee(row, GridColumnID.BoutRef1);

                    if (rr != null && dupsUsingTime[tm].Contains(rr))
                    {
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, kDuplicateUseColor);
                        haveDups = true;
                    }
                    rr = GetRowReferee(row, GridColumnID.BoutRef2);

                    if (rr != null && dupsUsingTime[tm].Contains(rr))
                    {
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, kDuplicateUseColor);
                        haveDups = true;
                    }
                }
            }
            panelDuplicates.Visible = haveDups;
        }

        /// <summary>
        /// For each ticked kind (club, division, country), tests both competitors against both the
        /// referee and the video referee, which gives four pairs per kind. Each conflicting pair
        /// colors the referee's cell and the competitor's cell. For example, a top competitor from
        /// the same country as the video referee colors BoutRef2 and BoutComp1. The conflicts panel
        /// is shown when any pair conflicts.
        /// </summary>
        void HilightRefCompConflicts()
        {
            var haveConf = false;
            foreach (DataGridViewRow row in gridBoutRefs.Rows)
            {
                var vm = (ElimRefAssignmentViewModel)row.Tag;

                if (chkClub.Checked)
                {
                    if (IsClubConflict(vm.TopCompetitor, vm.Referee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp1, kConflictColor);
                    }
                    if (IsClubConflict(vm.TopCompetitor, vm.VideoReferee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp1, kConflictColor);
                    }
                    if (IsClubConflict(vm.BottomCompetitor, vm.Referee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp2, kConflictColor);
                    }
                    if (IsClubConflict(vm.BottomCompetitor, vm.VideoReferee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp2, kConflictColor);
                    }
                }

                if (chkDivision.Checked)
                {
                    if (IsDivisionConflict(vm.TopCompetitor, vm.Referee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp1, kConflictColor);
                    }
                    if (IsDivisionConflict(vm.TopCompetitor, vm.VideoReferee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp1, kConflictColor);
                    }
                    if (IsDivisionConflict(vm.BottomCompetitor, vm.Referee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp2, kConflictColor);
                    }
                    if (IsDivisionConflict(vm.BottomCompetitor, vm.VideoReferee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp2, kConflictColor);
                    }
                }

                if (chkCountry.Checked)
                {
                    if (IsCountryConflict(vm.TopCompetitor, vm.Referee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp1, kConflictColor);
                    }
                    if (IsCountryConflict(vm.TopCompetitor, vm.VideoReferee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp1, kConflictColor);
                    }
                    if (IsCountryConflict(vm.BottomCompetitor, vm.Referee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef1, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp2, kConflictColor);
                    }
                    if (IsCountryConflict(vm.BottomCompetitor, vm.VideoReferee))
                    {
                        haveConf = true;
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutRef2, kConflictColor);
                        m_boutRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.BoutComp2, kConflictColor);
                    }
                }
            }
            panelConflicts.Visible = haveConf;
        }

        /// <summary>
        /// Compares only the referee's first club against both of the competitor's clubs. A
        /// competitor club that is null never matches, so a referee without a club and a competitor
        /// without a club are not a conflict.
        /// </summary>
        bool IsClubConflict(Competitor c, Referee r)
        {
            // No associated referee, no problem!
            if (r == null)
                return false;

            // if Referee's club matches either of competitor's clubs
            if (c.Club1 != null && c.Club1 == r.Club1)
                return true;

            if (c.Club2 != null && c.Club2 == r.Club1)
                return true;

            return false;
        }

        /// <summary>
        /// True only when the competitor has a division and the referee's division is that same
        /// one. An empty slot or a competitor without a division gives false.
        /// </summary>
        bool IsDivisionConflict(Competitor c, Referee r)
        {
            // No associated referee, no problem!
            if (r == null)
                return false;

            // if Referee's division matches competitor's division
            if (c.Division != null && c.Division == r.Division)
                return true;

            return false;
        }

        /// <summary>
        /// True only when the competitor has a country and the referee's country is that same one.
        /// An empty slot or a competitor without a country gives false.
        /// </summary>
        bool IsCountryConflict(Competitor c, Referee r)
        {
            // No associated referee, no problem!
            if (r == null)
                return false;

            // if Referee's country matches competitor's country
            if (c.Country != null && c.Country == r.Country)
                return true;

            return false;
        }
        #endregion

        #region Form Event Handlers
        /// <summary>
        /// Adds the people chosen in AddRefereeForm to the round. For each one it reuses the
        /// tournament's existing Referee or creates one, gives it a combobox entry and a round-grid
        /// row if it has none, then hands the updated list to both referee columns and redraws.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void butAddRefs_Click(object sender, EventArgs e)
        {
            var tp = m_round.ParentEvent.ParentTournament;

            // Show the select referee dialog
            using (var dlg = new AddRefereeForm(m_uow, tp))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return;

                // Add new referee
                foreach (var p in dlg.RefereesToAdd)
                {
                    // SingleOrDefault throws if the tournament holds more than one Referee for the
                    // same person.
                    var r = tp.Referees.SingleOrDefault(rr => rr.Person == p);
                    if (r == null) r = tp.AddReferee(p);
                    r.Snapshot();
                    m_round.AddReferee(r);

                    // Add to combobox referee list if needed
                    var ril = m_comboBoxReferes.SingleOrDefault(rr => rr.Referee == r);
                    if (ril == null)
                    {
                        ril = new RefInList(r, true, chkClub.Checked, chkDivision.Checked, chkCountry.Checked);
                        // Insert in sorted order, after the empty entry
                        var bInserted = false;
                        // The search starts at index 1 to keep the blank entry first, and compares
                        // display strings without regard to case. For example, with Adams at 1 and
                        // Cole at 2, Baker sorts before Cole and is inserted at 2; a name after
                        // every entry is appended.
                        for (var iRef = 1; iRef < m_comboBoxReferes.Count; ++iRef)
                        {
                            if (string.Compare(ril.DisplayString, m_comboBoxReferes[iRef].DisplayString,
                                               StringComparison.CurrentCultureIgnoreCase) < 0)
                            {
                                m_comboBoxReferes.Insert(iRef, ril);
                                bInserted = true;
                                break;
                            }
                        }
                        if (!bInserted)
                            m_comboBoxReferes.Add(ril);
                    }

                    // Add to round if needed
                    if (!m_roundRefs.Contains(r))
                    {
                        m_roundRefs.Add(r);
                        var row = m_roundRefsGridMgr.CreateRow(r);
                        gridRoundRefs.Rows.Add(row);
                    }
                }

                // Rebuild referee masterlist combobox items
                m_boutRefsGridMgr.SetComboBoxColumnItems(GridColumnID.BoutRef1, m_comboBoxReferes, "DisplayString");
                m_boutRefsGridMgr.SetComboBoxColumnItems(GridColumnID.BoutRef2, m_comboBoxReferes, "DisplayString");
            }

            // Redraws so the new rows get their status, counts and filter visibility.
            UpdateAll();
        }

        /// <summary>
        /// Ticks only visible rows. With the assigned filter off, Select All therefore picks only
        /// unassigned referees.
        /// </summary>
        private void butSelectAll_Click(object sender, EventArgs e)
        {
            // avaiable rows
            foreach (DataGridViewRow row in gridRoundRefs.Rows)
            {
                // ignore invisible rows
                if (row.Visible)
                    m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Select, true);
            }
            UpdateSelectCount();
        }

        private void butSelectNone_Click(object sender, EventArgs e)
        {
            // available rows
            foreach (DataGridViewRow row in gridRoundRefs.Rows)
            {
                // ignore invisible rows
                if (row.Visible)
                    m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Select, false);
            }
            UpdateSelectCount();
        }

        /// <summary>
        /// The assigned and unassigned filters are applied in UpdateAll, which sets row visibility.
        /// </summary>
        private void chkShowAssigned_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAll();
        }

        private void chkShowUnassigned_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAll();
        }

        /// <summary>
        /// Prints the round-referee grid under a header naming the table shown in cbTable.
        /// </summary>
        private void butPrintRoundRefs_Click(object sender, EventArgs e)
        {
            var rh = Report.GetEventReportHeader(Strings.AssignElimRefsByBoutForm_Elimination_Round_Referees + ": " + cbTable.Text, null, m_round.ParentEvent);
            m_roundRefsGridMgr.Print(rh, 1);
        }

        /// <summary>
        /// Gives each TreeTable item its display text; items that are not TreeTable objects keep
        /// their default text.
        /// </summary>
        private void cbTable_Format(object sender, ListControlConvertEventArgs e)
        {
            var table = e.ListItem as TreeTable;
            if (table == null) return;

            // For very small stages just use the Elimination description
            var bUseFinalsNotation = false;
            // A table smaller than 8 that is among the last two items in the combo gets its name
            // built with bUseFinalsNotation set. Example: with five tables, tables of size 4 and 2 at indexes
            // 3 and 4 qualify, but a table of 4 at index 2 would not.
            if (table.TableSize < 8 && cbTable.Items.IndexOf(table) >= cbTable.Items.Count - 2)
                bUseFinalsNotation = true;
            e.Value = TreeTableNameBuilder.BuildLongName(table, bUseFinalsNotation);
        }

        private void cbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAll();
        }

        /// <summary>
        /// Only enables or disables the time combobox. The time filter is read only when Assign is
        /// clicked, so no redraw is needed.
        /// </summary>
        private void chkByTime_CheckedChanged(object sender, EventArgs e)
        {
            cbAssignTime.Enabled = chkByTime.Checked;
        }

        /// <summary>
        /// Items are DateTime values boxed by UpdateAll, so the nullable cast succeeds and they are
        /// shown as short times.
        /// </summary>
        private void cbAssignTime_Format(object sender, ListControlConvertEventArgs e)
        {
            var time = e.ListItem as DateTime?;
            // ReSharper disable once PossibleInvalidOperationException
            if (time != null)
                e.Value = time.Value.ToShortTimeString();
        }

        /// <summary>
        /// Calls made before Load are ignored, because the constructor sets these boxes before the
        /// form is ready.
        /// </summary>
        private void ConflictCheckboxChanged(object sender, EventArgs e)
        {
            if (m_bInitialized)
                UpdateAll();
        }

        /// <summary>
        /// Assigns automatically from the ticked referees, in random order, to the current table's
        /// bouts, or only to those at the chosen time. Each bout becomes a RefAssignmentGroup
        /// seeded with its current slots, RefereeAssigner fills the groups, and the result is
        /// written back into the view models. These writes do not go through RecordManualChange, so
        /// m_changes and the FIE report hold only edits made in the grid cells.
        /// </summary>
        private void butAssign_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Extract the currently selected referees
            var selectedRows = m_roundRefsGridMgr.GetSelectedRows();
            // ToList takes a fixed snapshot of the selection before the list is shuffled.
            IEnumerable<Referee> rosterReferees = selectedRows.Select(r => (Referee)r.Tag).ToList();
            if (!rosterReferees.Any())
            {
                UIUtil.ShowWarning(Strings.AssignPoolRefsForm_No_referees_are_selected_for_assignment_);
                return;
            }
            
            // Randomize submitted referee list
            rosterReferees = rosterReferees.Randomize();

            // May only be assiging to a set of bouts at a given time
            DateTime? boutsAtTime;
            boutsAtTime = default(DateTime?);
            // If the box is ticked but no time is selected, boutsAtTime stays null and every bout
            // in the table is included.
            if (chkByTime.Checked)
                boutsAtTime = cbAssignTime.SelectedItem as DateTime?;
                
            var boutGroups = new List<RefAssignmentGroup>();
            foreach (var b in m_assignments[m_curTable])
            {
                if (boutsAtTime != null && b.StartTime != boutsAtTime)
                    continue;

                var competitors = new List<Competitor>();
                competitors.Add(b.TopCompetitor);
                competitors.Add(b.BottomCompetitor);

                var group = new RefAssignmentGroup(b, competitors);
                // Group number, time and strip are copied from the bout so the assigner can take
                // the schedule into account.
                group.GroupNum = b.BoutNum;
                group.ScheduledTime = b.StartTime;
                group.StripNum = b.StripNum;

                // Add any fixed referees, in this case we'll add the fight referees first
                group.AddReferee(b.Referee);
                // The current referee is added before the video referee, which fixes their order
                // in AllReferees, the order read back below.
                group.AddReferee(b.VideoReferee);

                boutGroups.Add(group);
            }

            // Number of referees per bout, and the share of bouts per referee
            int iRefNum = chkAssignVideoRef.Checked ? 2 : 1;
            // The cap is the number of slots divided by the number of referees, rounded up. For
            // example, 7 bouts with video on give 14 slots; with 4 referees that is 14/4 = 3.5,
            // rounded up to 4 bouts each.
            var maxBoutsPerReferee = (int)Math.Ceiling((boutGroups.Count * iRefNum)/(double)rosterReferees.Count());

            // Concat assignment groups, once per referee slot
            var groups = new List<RefAssignmentGroup>();
            // When video referees are on, the same group objects are added twice, once per referee
            // slot. The results are read back from boutGroups, whose groups are those same objects.
            groups.AddRange(boutGroups);
            // With video on, the assigner receives each bout group twice, once for each slot.
            if (chkAssignVideoRef.Checked)
                groups.AddRange(boutGroups);

            // The conflict checkbox states and the two counts worked out above are passed to the
            // assigner together.
            RefereeAssigner.AssignRefs(groups, rosterReferees, chkClub.Checked, chkDivision.Checked, chkCountry.Checked, iRefNum, maxBoutsPerReferee);

            // Update assigned referee in view model
            foreach (var a in boutGroups)
            {
                var vm = (ElimRefAssignmentViewModel)a.Parent;
                // Possible that there were no referees provided, in which case assignment will be empty
                vm.Referee = a.AllReferees.ElementAtOrDefault(0);
                vm.VideoReferee = a.AllReferees.ElementAtOrDefault(1);
            }

            // Restore selected rows to unselected state
            foreach (var row in selectedRows)
                m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Select, false);

            // The cursor is reset before the redraw; on the warning path above, the method returns
            // before this line.
            Cursor.Current = Cursors.Default;
            UpdateAll();
        }

        /// <summary>
        /// Prints the bout grid as shown, under a header naming the current table.
        /// </summary>
        private void butPrintAssignments_Click(object sender, EventArgs e)
        {
            var rh = Report.GetEventReportHeader(Strings.AssignElimRefsByBoutForm_Elimination_Round_Referee_Assignments + ": " + cbTable.Text, null, m_round.ParentEvent);
            m_boutRefsGridMgr.Print(rh, 1);
        }

        /// <summary>
        /// After a yes/no prompt, clears both slots of every bout on the current table only; other
        /// tables keep their assignments.
        /// </summary>
        private void butClearAll_Click(object sender, EventArgs e)
        {
            if (!UIUtil.ShowYesNoPrompt(Strings.AssignPoolRefsForm_Clear_all_assigned_referees, Strings.AssignPoolRefsForm_Clear_Referees, true)) return;

            foreach (var a in m_assignments[m_curTable])
                a.ClearReferees();

            UpdateAll();
        }

        /// <summary>
        /// Commits the form. Under FIE rules, the logged manual changes go into a change report
        /// first; if the report form returns false, the method returns, nothing is saved and the
        /// dialog stays open. Otherwise the view models of every table, not just the one shown, are
        /// written back, the option preferences are stored, and DialogResult OK closes the modal
        /// dialog.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            // Collect changes to memorialize and save to database
            if (m_round.ParentEvent.Authority.UseFIERules)
            {
                var fieChangeReport = new FIEChangeReport(m_round.ParentEvent);
                foreach (var change in m_changes)
                    fieChangeReport.LogElimRefereeChange(change.Item4, change.Item5, change.Item2, change.Item1.BoutNum);

                if (!UIUtil.ShowFIEChangeReportForm(fieChangeReport)) return;

                m_round.ParentEvent.AddFIEChange(fieChangeReport.ChangeType, fieChangeReport.Changes, fieChangeReport.Reason);
            }

            foreach (var tt in m_assignments.Keys)
            {
                foreach (var a in m_assignments[tt])
                    a.UpdateReferees();
            }

            s_bShowAssigned = chkShowAssigned.Checked;
            s_bShowUnassigned = chkShowUnassigned.Checked;
            s_bMinimizeClubConflicts = chkClub.Checked;
            s_bMinimizeDivisionConflicts = chkDivision.Checked;
            s_bMinimizeCountryConflicts = chkCountry.Checked;
            s_bAssignVideoRef = chkAssignVideoRef.Checked;
            s_bAssignByTime = chkByTime.Checked;
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Keeps at most one entry per view model, table text and slot, with the original referee
        /// in Item4 and the latest one in Item5. For example, on bout 5 changing A to B adds the
        /// entry (A, B); changing B to C makes it (A, C); changing C back to A matches Item4, so
        /// the entry is removed.
        /// </summary>
        void RecordManualChange(ElimRefAssignmentViewModel vm, int refNum, Referee oldRef, Referee newRef)
        {
            var table = cbTable.Text;
            var existingChange = m_changes.SingleOrDefault(c => c.Item1 == vm && c.Item2 == table && c.Item3 == refNum);
            // Not already in changes list
            if (existingChange == null)
                m_changes.Add(new WritableTuple<ElimRefAssignmentViewModel, string, int, Referee, Referee>(vm, table, refNum, oldRef, newRef));
            // Changed again to another referee
            else if (newRef != existingChange.Item4)
                existingChange.Item5 = newRef;
            // Changed back to original referee, eliminate entry
            else
                m_changes.Remove(existingChange);
        }

        /// <summary>
        /// Returns the Referee of the RefInList in the given combobox cell, or null when the cell
        /// value is null.
        /// </summary>
        Referee GetRowReferee(DataGridViewRow row, GridColumnID colID)
        {
            var ril = m_boutRefsGridMgr.GetCellValue<RefInList>(row, colID);
            return ril?.Referee;
        }
        #endregion

        #region static functions
        /// <summary>
        /// Changes only the stored preferences, so a form built after this call starts with country
        /// conflicts on, club and division conflicts off, video referees on and time-based
        /// assignment off. In the saved layout string the flags after ClubName and Division go from
        /// 1 to 0, and the flag after Country goes from 0 to 1.
        /// </summary>
        public static void ApplyFIESettings()
        {
            s_persistedCols = s_persistedCols.Replace("ClubName/1", "ClubName/0").Replace("Division/1", "Division/0").Replace("Country/0", "Country/1");
            s_bMinimizeClubConflicts = false;
            s_bMinimizeDivisionConflicts = false;
            s_bMinimizeCountryConflicts = true;
            s_bAssignByTime = false;
            s_bAssignVideoRef = true;
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls from the form's resources and attaches the event
        /// handlers. butCancel closes the dialog with DialogResult.Cancel without running any save
        /// code, and chkAssignVideoRef has no handler because its state is read only when Assign is
        /// clicked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AssignElimRefsByBoutForm));
            this.gridBoutRefs = new DataGridView();
            this.butOk = new Button();
            this.butClearAll = new Button();
            this.butPrintAssignments = new Button();
            this.lblRoundRefs = new Label();
            this.label3 = new Label();
            this.butAddRefs = new Button();
            this.butAssign = new Button();
            this.gridRoundRefs = new DataGridView();
            this.butSelectAll = new Button();
            this.butSelectNone = new Button();
            this.chkShowAssigned = new CheckBox();
            this.label4 = new Label();
            this.chkShowUnassigned = new CheckBox();
            this.butPrintRoundRefs = new Button();
            this.label7 = new Label();
            this.bmpDuplicate = new PictureBox();
            this.panelDuplicates = new Panel();
            this.butCancel = new Button();
            this.lblNumSel = new Label();
            this.label2 = new Label();
            this.cbTable = new ComboBox();
            this.panelConflicts = new Panel();
            this.bmpConflict = new PictureBox();
            this.label1 = new Label();
            this.chkClub = new CheckBox();
            this.chkDivision = new CheckBox();
            this.chkCountry = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.cbAssignTime = new ComboBox();
            this.chkByTime = new CheckBox();
            this.chkAssignVideoRef = new CheckBox();
            this.label5 = new Label();
            this.topPanel = new FlowLayoutPanel();
            ((ISupportInitialize)(this.gridBoutRefs)).BeginInit();
            ((ISupportInitialize)(this.gridRoundRefs)).BeginInit();
            ((ISupportInitialize)(this.bmpDuplicate)).BeginInit();
            this.panelDuplicates.SuspendLayout();
            this.panelConflicts.SuspendLayout();
            ((ISupportInitialize)(this.bmpConflict)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridBoutRefs
            // 
            resources.ApplyResources(this.gridBoutRefs, "gridBoutRefs");
            this.gridBoutRefs.Name = "gridBoutRefs";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // butClearAll
            // 
            resources.ApplyResources(this.butClearAll, "butClearAll");
            this.butClearAll.BackColor = Color.LightSalmon;
            this.butClearAll.Name = "butClearAll";
            this.butClearAll.UseVisualStyleBackColor = false;
            this.butClearAll.Click += new EventHandler(this.butClearAll_Click);
            // 
            // butPrintAssignments
            // 
            resources.ApplyResources(this.butPrintAssignments, "butPrintAssignments");
            this.butPrintAssignments.Name = "butPrintAssignments";
            this.butPrintAssignments.UseVisualStyleBackColor = true;
            this.butPrintAssignments.Click += new EventHandler(this.butPrintAssignments_Click);
            // 
            // lblRoundRefs
            // 
            resources.ApplyResources(this.lblRoundRefs, "lblRoundRefs");
            this.lblRoundRefs.Name = "lblRoundRefs";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // butAddRefs
            // 
            resources.ApplyResources(this.butAddRefs, "butAddRefs");
            this.butAddRefs.Name = "butAddRefs";
            this.butAddRefs.UseVisualStyleBackColor = true;
            this.butAddRefs.Click += new EventHandler(this.butAddRefs_Click);
            // 
            // butAssign
            // 
            resources.ApplyResources(this.butAssign, "butAssign");
            this.butAssign.BackColor = Color.LightGreen;
            this.butAssign.Name = "butAssign";
            this.butAssign.UseVisualStyleBackColor = false;
            this.butAssign.Click += new EventHandler(this.butAssign_Click);
            // 
            // gridRoundRefs
            // 
            resources.ApplyResources(this.gridRoundRefs, "gridRoundRefs");
            this.gridRoundRefs.Name = "gridRoundRefs";
            // 
            // butSelectAll
            // 
            resources.ApplyResources(this.butSelectAll, "butSelectAll");
            this.butSelectAll.Name = "butSelectAll";
            this.butSelectAll.UseVisualStyleBackColor = true;
            this.butSelectAll.Click += new EventHandler(this.butSelectAll_Click);
            // 
            // butSelectNone
            // 
            resources.ApplyResources(this.butSelectNone, "butSelectNone");
            this.butSelectNone.Name = "butSelectNone";
            this.butSelectNone.UseVisualStyleBackColor = true;
            this.butSelectNone.Click += new EventHandler(this.butSelectNone_Click);
            // 
            // chkShowAssigned
            // 
            resources.ApplyResources(this.chkShowAssigned, "chkShowAssigned");
            this.chkShowAssigned.Name = "chkShowAssigned";
            this.chkShowAssigned.UseVisualStyleBackColor = true;
            this.chkShowAssigned.CheckedChanged += new EventHandler(this.chkShowAssigned_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkShowUnassigned
            // 
            resources.ApplyResources(this.chkShowUnassigned, "chkShowUnassigned");
            this.chkShowUnassigned.Name = "chkShowUnassigned";
            this.chkShowUnassigned.UseVisualStyleBackColor = true;
            this.chkShowUnassigned.CheckedChanged += new EventHandler(this.chkShowUnassigned_CheckedChanged);
            // 
            // butPrintRoundRefs
            // 
            resources.ApplyResources(this.butPrintRoundRefs, "butPrintRoundRefs");
            this.butPrintRoundRefs.Name = "butPrintRoundRefs";
            this.butPrintRoundRefs.UseVisualStyleBackColor = true;
            this.butPrintRoundRefs.Click += new EventHandler(this.butPrintRoundRefs_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = Color.Red;
            this.label7.Name = "label7";
            // 
            // bmpDuplicate
            // 
            resources.ApplyResources(this.bmpDuplicate, "bmpDuplicate");
            this.bmpDuplicate.Image = global::ValneTix.UI.Properties.Graphics.Warning;
            this.bmpDuplicate.Name = "bmpDuplicate";
            this.bmpDuplicate.TabStop = false;
            // 
            // panelDuplicates
            // 
            resources.ApplyResources(this.panelDuplicates, "panelDuplicates");
            this.panelDuplicates.Controls.Add(this.bmpDuplicate);
            this.panelDuplicates.Controls.Add(this.label7);
            this.panelDuplicates.Name = "panelDuplicates";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // lblNumSel
            // 
            resources.ApplyResources(this.lblNumSel, "lblNumSel");
            this.lblNumSel.Name = "lblNumSel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbTable
            // 
            resources.ApplyResources(this.cbTable, "cbTable");
            this.cbTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTable.FormattingEnabled = true;
            this.cbTable.Name = "cbTable";
            this.cbTable.SelectedIndexChanged += new EventHandler(this.cbTable_SelectedIndexChanged);
            this.cbTable.Format += new ListControlConvertEventHandler(this.cbTable_Format);
            // 
            // panelConflicts
            // 
            resources.ApplyResources(this.panelConflicts, "panelConflicts");
            this.panelConflicts.Controls.Add(this.bmpConflict);
            this.panelConflicts.Controls.Add(this.label1);
            this.panelConflicts.Name = "panelConflicts";
            // 
            // bmpConflict
            // 
            resources.ApplyResources(this.bmpConflict, "bmpConflict");
            this.bmpConflict.Image = global::ValneTix.UI.Properties.Graphics.Warning;
            this.bmpConflict.Name = "bmpConflict";
            this.bmpConflict.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.Red;
            this.label1.Name = "label1";
            // 
            // chkClub
            // 
            resources.ApplyResources(this.chkClub, "chkClub");
            this.chkClub.Name = "chkClub";
            this.chkClub.UseVisualStyleBackColor = true;
            this.chkClub.CheckedChanged += new EventHandler(this.ConflictCheckboxChanged);
            // 
            // chkDivision
            // 
            resources.ApplyResources(this.chkDivision, "chkDivision");
            this.chkDivision.Name = "chkDivision";
            this.chkDivision.UseVisualStyleBackColor = true;
            this.chkDivision.CheckedChanged += new EventHandler(this.ConflictCheckboxChanged);
            // 
            // chkCountry
            // 
            resources.ApplyResources(this.chkCountry, "chkCountry");
            this.chkCountry.Name = "chkCountry";
            this.chkCountry.UseVisualStyleBackColor = true;
            this.chkCountry.CheckedChanged += new EventHandler(this.ConflictCheckboxChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbAssignTime);
            this.groupBox1.Controls.Add(this.chkByTime);
            this.groupBox1.Controls.Add(this.chkAssignVideoRef);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkDivision);
            this.groupBox1.Controls.Add(this.chkCountry);
            this.groupBox1.Controls.Add(this.chkClub);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbAssignTime
            // 
            resources.ApplyResources(this.cbAssignTime, "cbAssignTime");
            this.cbAssignTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAssignTime.FormattingEnabled = true;
            this.cbAssignTime.Name = "cbAssignTime";
            this.cbAssignTime.Format += new ListControlConvertEventHandler(this.cbAssignTime_Format);
            // 
            // chkByTime
            // 
            resources.ApplyResources(this.chkByTime, "chkByTime");
            this.chkByTime.Name = "chkByTime";
            this.chkByTime.UseVisualStyleBackColor = true;
            this.chkByTime.CheckedChanged += new EventHandler(this.chkByTime_CheckedChanged);
            // 
            // chkAssignVideoRef
            // 
            resources.ApplyResources(this.chkAssignVideoRef, "chkAssignVideoRef");
            this.chkAssignVideoRef.Name = "chkAssignVideoRef";
            this.chkAssignVideoRef.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.BackColor = SystemColors.ControlLightLight;
            this.topPanel.BorderStyle = BorderStyle.FixedSingle;
            this.topPanel.Controls.Add(this.label2);
            this.topPanel.Controls.Add(this.cbTable);
            this.topPanel.Name = "topPanel";
            // 
            // AssignElimRefsByBoutForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelConflicts);
            this.Controls.Add(this.lblNumSel);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.panelDuplicates);
            this.Controls.Add(this.butPrintRoundRefs);
            this.Controls.Add(this.chkShowUnassigned);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkShowAssigned);
            this.Controls.Add(this.butSelectNone);
            this.Controls.Add(this.butSelectAll);
            this.Controls.Add(this.gridRoundRefs);
            this.Controls.Add(this.butAssign);
            this.Controls.Add(this.butAddRefs);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblRoundRefs);
            this.Controls.Add(this.butPrintAssignments);
            this.Controls.Add(this.butClearAll);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.gridBoutRefs);
            this.MinimizeBox = false;
            this.Name = "AssignElimRefsByBoutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.AssignElimRefsForm_FormClosing);
            this.Load += new EventHandler(this.AssignElimRefsForm_Load);
            ((ISupportInitialize)(this.gridBoutRefs)).EndInit();
            ((ISupportInitialize)(this.gridRoundRefs)).EndInit();
            ((ISupportInitialize)(this.bmpDuplicate)).EndInit();
            this.panelDuplicates.ResumeLayout(false);
            this.panelDuplicates.PerformLayout();
            this.panelConflicts.ResumeLayout(false);
            this.panelConflicts.PerformLayout();
            ((ISupportInitialize)(this.bmpConflict)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView gridBoutRefs;
        private Button butOk;
        private Button butClearAll;
        private Button butPrintAssignments;
        private Label lblRoundRefs;
        private Label label3;
        private Button butAddRefs;
        private Button butAssign;
        private DataGridView gridRoundRefs;
        private Button butSelectAll;
        private Button butSelectNone;
        private CheckBox chkShowAssigned;
        private Label label4;
        private CheckBox chkShowUnassigned;
        private Button butPrintRoundRefs;
        private Label label7;
        private PictureBox bmpDuplicate;
        private Panel panelDuplicates;
        private Button butCancel;
        private Label lblNumSel;
        private Label label2;
        /// <summary>
        /// Holds TreeTable objects; cbTable_Format gives them their text, and every change of
        /// selection calls UpdateAll.
        /// </summary>
        private ComboBox cbTable;
        private Panel panelConflicts;
        private PictureBox bmpConflict;
        private Label label1;
        private CheckBox chkClub;
        private CheckBox chkDivision;
        private CheckBox chkCountry;
        private GroupBox groupBox1;
        private FlowLayoutPanel topPanel;
        private CheckBox chkAssignVideoRef;
        private Label label5;
        private CheckBox chkByTime;
        /// <summary>
        /// Holds the distinct start times of the current table's bouts, earliest first, refilled by
        /// UpdateAll on each change of table.
        /// </summary>
        private ComboBox cbAssignTime;

        #endregion
    }
}
