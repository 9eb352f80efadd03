/*
 * Edits the referee assignments of a pool round in a dialog, working on RefAssignmentGroup copies
 * of the pools so that nothing reaches the real pools until OK is pressed. The constructor wraps
 * each pool (the temporary layout pools in setup mode) in a group, builds the round-referee grid
 * and the pool grid, and restores the static preference values into the checkboxes. After Load,
 * every edit, assignment, clear or filter change goes through UpdateAll, which rewrites the pool
 * grid from the groups and then recomputes usage counts, visibility and same-time conflicts from
 * the grid cells. butOk copies the groups' referees back to the pools and stores the checkbox
 * states in the statics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    public partial class AssignPoolRefsForm : Form
    {
        #region preferences

        /// <summary>
        /// Tagged with the same preference section as the by-time setting below; read in the
        /// constructor and written back only in butOk_Click, so it carries over to the next
        /// instance of the form.
        /// </summary>
        [FTPreference("AssignElimRefs", "AssignRef2")]
         static bool s_bAssignRef2 = false;

        [FTPreference("AssignElimRefs", "AssignByTime")]
        static bool s_bAssignByTime = false;

        /// <summary>
        /// The three "minimize" flags feed both the RefInList entries of the combos and
        /// RefereeAssigner.AssignRefs.
        /// </summary>
        [FTPreference("AssignPoolRefs", "MinimizeClubConflicts")]
        static bool s_bMinimizeClubConflicts = true;

        [FTPreference("AssignPoolRefs", "MinimizeDivisionConflicts")]
        static bool s_bMinimizeDivisionConflicts = true;

        [FTPreference("AssignPoolRefs", "MinimizeCountryConflicts")]
        static bool s_bMinimizeCountryConflicts = true;

        /// <summary>
        /// Filters for the round-referee grid: a row is hidden when its referee is assigned and
        /// this is off, or unassigned and the unassigned flag is off.
        /// </summary>
        [FTPreference("AssignPoolRefs", "ShowAssignedRefs")]
        static bool s_bShowAssigned = true;

        [FTPreference("AssignPoolRefs", "ShowUnassignedRefs")]
        static bool s_bShowUnassigned = true;

        /// <summary>
        /// Column layout string produced by GridManager.SaveColumns; saved on every close and
        /// rewritten by ApplyFIESettings.
        /// </summary>
        [FTPreference("DisplayedColumns", "AssignPoolRefsForm")]
        static string s_persistedCols = "";

        #endregion

        /// <summary>
        /// Stays false until Load so that the CheckedChanged handlers fired by the constructor's
        /// checkbox assignments return from UpdateAll before the pool grid and its manager exist.
        /// </summary>
        bool m_bInitialized;
        /// <summary>
        /// True while UpdateAll writes into the pool grid, so the resulting CellValueChanged events
        /// are not taken as user edits.
        /// </summary>
        bool m_bUpdating;

        readonly IUnitOfWork m_uow;
        readonly PoolRound m_round;
        readonly IAuthorityData m_authData;

        /// <summary>
        /// Each grid has its own GridManager, which maps rows to the object stored in the row Tag.
        /// </summary>
        GridManager m_roundRefsGridMgr;
        GridManager m_poolRefsGridMgr;
        /// <summary>
        /// One group per pool, in the order the pools were enumerated; the group's Parent is the
        /// pool it will be written back to.
        /// </summary>
        List<RefAssignmentGroup> m_pools = new List<RefAssignmentGroup>();

        /// <summary>
        /// Referees of the round, sorted by last name at construction; butAddRefs_Click appends new
        /// ones at the end.
        /// </summary>
        List<Referee> m_roundRefs;
        /// <summary>
        /// Number of distinct non-null pool times, or 1 when no pool has a time; passed to
        /// RefereeAssigner.AssignRefs.
        /// </summary>
        int m_numFlights;

        /// <summary>
        /// Shared item list of both referee combo columns; index 0 is a blank entry that stands for
        /// an empty referee slot.
        /// </summary>
        List<RefInList> m_comboBoxReferes;

        /// <summary>
        /// Background given to referee cells that repeat a referee within one time slot.
        /// </summary>
        readonly Color kDuplicateUseColor = Color.LightSalmon;

        /// <summary>
        /// The unit of work is only passed on to AddRefereeForm; the round and its event supply
        /// pools, referees, authority and weapon.
        /// </summary>
        public AssignPoolRefsForm(IUnitOfWork uow, PoolRound pr)
        {
            m_uow = uow;
            m_round = pr;
            // The authority data decides whether the Division column and checkbox are offered.
            m_authData = AuthDataFactory.GetAuthData(pr.ParentEvent.Authority);
            InitializeComponent();

            FontFixer.FixFonts(this);

            // create the referee grid
            m_roundRefs = m_round.RoundRefs.OrderBy(rr => rr.Person.LastName).ToList();
            // The round grid must be built before the pool grid, because the combo items are
            // created from m_roundRefs.
            SetupRoundRefsGrid();

            // restore settings
            IEnumerable<IPool> pools = m_round.IsSetupMode ? m_round.LayoutData.TempPools : m_round.Pools;
            // Each group starts with the pool's current Referee1 then Referee2, so the group's
            // first and second referees correspond to the two combo columns.
            foreach (var pool in pools)
            {
                RefAssignmentGroup group = new RefAssignmentGroup(pool, pool.AllCompetitors);
                group.GroupNum = pool.PoolNum;
                group.ScheduledTime = pool.ScheduledTime;
                group.StripNum = pool.StripNum;
                group.AddReferee(pool.Referee1);
                group.AddReferee(pool.Referee2);
                m_pools.Add(group);
            }

            // Setting these checkboxes fires their CheckedChanged handlers; they reach UpdateAll,
            // which returns at once because m_bInitialized is still false.
            chkShowAssigned.Checked = s_bShowAssigned;
            chkShowUnassigned.Checked = s_bShowUnassigned;
            chkClub.Checked = s_bMinimizeClubConflicts;
            chkDivision.Checked = s_bMinimizeDivisionConflicts;
            // The checkbox is only disabled when the authority has no divisions; its checked value
            // still comes from the preference.
            chkDivision.Enabled = m_authData.HasDivisions;

            chkCountry.Checked = s_bMinimizeCountryConflicts;
            chkAssignRef2.Checked = s_bAssignRef2;
            chkByTime.Checked = s_bAssignByTime;

            // create the pool referee grid
            SetupPoolRefsGrid();

            // get the distinct pool times
            cbAssignTime.Items.Clear();
            // Only the times are collected here; for example pools at 9:00, 9:00 and 11:00 give
            // two distinct times and so two flights.
            var times = pools
                .Where(p => p.ScheduledTime != null)
                .Select(p => p.ScheduledTime)
                .Distinct()
                .ToList();
            
            // With no scheduled times the by-time option is forced off and disabled, so
            // butAssign_Click always works on all pools.
            if (!times.Any())
            {
                chkByTime.Checked = false;
                chkByTime.Enabled = false;
                cbAssignTime.Enabled = false;
                m_numFlights = 1;
            }
            else
            {
                // Items are boxed nullable DateTime values in ascending order; cbAssignTime_Format
                // turns them into short time strings for display.
                foreach (DateTime? t in times.OrderBy(t => t))
                    cbAssignTime.Items.Add(t);

                cbAssignTime.Enabled = chkByTime.Checked;
                // The first, earliest time is preselected even when the combo is disabled, so
                // SelectedItem is never empty if by-time is switched on later.
                cbAssignTime.SelectedIndex = 0;

                chkByTime.Enabled = true;
                m_numFlights = times.Count();
            }
        } // ctor

        /// <summary>
        /// First point where UpdateAll does any work; it fills every referee cell and the status
        /// column.
        /// </summary>
        void AssignPoolRefsForm_Load(object sender, EventArgs e)
        {
            m_bInitialized = true;
            UpdateAll();
        }

        /// <summary>
        /// Runs for both OK and Cancel, so column layout changes persist even when assignments are
        /// discarded.
        /// </summary>
        void AssignPoolRefsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            s_persistedCols = m_roundRefsGridMgr.SaveColumns();
        }
        #region round refs grid setup

        /// <summary>
        /// Builds the checkbox grid of round referees, one row per referee with the Referee in its
        /// Tag.
        /// </summary>
        void SetupRoundRefsGrid()
        {
            m_roundRefsGridMgr = new GridManager();
            m_roundRefsGridMgr.InitialzeGrid(gridRoundRefs, true, false, GridManager.GridFontSize.Small);
            gridRoundRefs.AllowUserToOrderColumns = false;

            // Ticking this column is what marks a referee for butAssign_Click and is counted by
            // UpdateSelectCount.
            m_roundRefsGridMgr.AddSelectionColumn(GridColumnID.Select);

            var colStatus = m_roundRefsGridMgr.AddTextColumn(GridColumnID.Status, Strings.GridColumnHeader_Stats, Strings.GridColumnDesc_RefStats);
            m_roundRefsGridMgr.SetColumnRequired(GridColumnID.Status);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.Status, false);
            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.Status, new LastNameGridColumnSorter());

            var colRefName = m_roundRefsGridMgr.AddTextColumn(GridColumnID.FullName, Strings.GridColumnHeader_Name, Strings.GridColumnDesc_RefName);
            m_roundRefsGridMgr.SetColumnRequired(GridColumnID.FullName);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.FullName, false);
            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.FullName, new LastNameGridColumnSorter());

            var colRefsRating = m_roundRefsGridMgr.AddTextColumn(GridColumnID.RefRating, Strings.GridColumnHeader_RefRating, Strings.GridColumnDesc_RefRating);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.RefRating, false);

            var colClub1 = m_roundRefsGridMgr.AddTextColumn(GridColumnID.ClubName, Strings.GridColumnHeader_Club, Strings.GridColumnDesc_RefClub);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.ClubName, false);
            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.ClubName, new LastNameGridColumnSorter());

            // The Division column exists only when the authority uses divisions, so colDivision
            // stays null otherwise and its sizing below is skipped.
            DataGridViewColumn colDivision = null;
            if (m_authData.HasDivisions)
            {
                colDivision = m_roundRefsGridMgr.AddTextColumn(GridColumnID.Division, Strings.GridColumnHeader_Division, Strings.GridColumnDesc_RefDivision);
                m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.Division, false);
                m_roundRefsGridMgr.SetColumnSorter(GridColumnID.Division, new LastNameGridColumnSorter());
            }

            var colCountry = m_roundRefsGridMgr.AddTextColumn(GridColumnID.Country, Strings.GridColumnHeader_Country, Strings.GridColumnDesc_RefCountry);
            m_roundRefsGridMgr.SetColumnReadOnly(GridColumnID.Country, false);
            m_roundRefsGridMgr.SetColumnSorter(GridColumnID.Country, new LastNameGridColumnSorter());

            // populate the grid
            foreach (Referee r in m_roundRefs)
            {
                DataGridViewRow row = m_roundRefsGridMgr.CreateRow(r);
                gridRoundRefs.Rows.Add(row);
            }

            // Fill weights are relative shares of the width: Status 10, Name 20, Rating 10, Club
            // 20, Division 15, Country 10.
            colStatus.FillWeight = 10;
            colStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            colRefName.FillWeight = 20;
            colRefName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            colRefsRating.FillWeight = 10;
            colRefsRating.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            colClub1.FillWeight = 20;
            colClub1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            if (colDivision != null)
            {
                colDivision.FillWeight = 15;
                colDivision.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            colCountry.FillWeight = 10;
            colCountry.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // restore columns
            if (!m_roundRefsGridMgr.LoadColumns(s_persistedCols))
            {
                // Reached when the saved layout cannot be loaded, for instance the empty default;
                // every column is shown and that layout is saved back to the static.
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Select, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Status, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.FullName, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.RefRating, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.ClubName, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Division, true);
                m_roundRefsGridMgr.SetColumnVisible(GridColumnID.Country, true);

                // update the static
                s_persistedCols = m_roundRefsGridMgr.SaveColumns();
            }

            // Ticking or unticking a selection cell refreshes only the selection count, not the
            // whole form.
            gridRoundRefs.CellValueChanged += GridRoundRefsOnCellValueChanged;
        }

        /// <summary>
        /// Fills the display cells of one round-referee row; the status text is chosen by the
        /// caller from the usage count.
        /// </summary>
        void UpdateRoundRefRow(DataGridViewRow row, Referee r, string status)
        {
            // The rating is looked up for the event's weapon; a referee with none for that weapon
            // shows the unrated text.
            RefRating rating = r.GetRating(m_round.ParentEvent.Weapon);

            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Status, status);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.BuildName(r, true));
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.RefRating, rating == null ? Strings.AssignPoolRefsForm_Unrated : rating.ToString());
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.ClubName, r.Club1 == null ? string.Empty : r.Club1.Abbreviation);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Division, r.Division == null ? string.Empty : r.Division.Abbreviation);
            m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Country, r.Country == null ? string.Empty : r.Country.Abbreviation);
        }

        void GridRoundRefsOnCellValueChanged(object sender, DataGridViewCellEventArgs dataGridViewCellEventArgs)
        {
            UpdateSelectCount();
        }

        #endregion

        #region pool refs grid setup

        /// <summary>
        /// Builds the pool grid: three read-only text columns then the two referee combo columns,
        /// one row per group with the group in its Tag.
        /// </summary>
        void SetupPoolRefsGrid()
        {
            m_poolRefsGridMgr = new GridManager();
            m_poolRefsGridMgr.InitialzeGrid(gridPoolRefs, false, false, GridManager.GridFontSize.Normal);
            // Cell selection with edit-on-enter opens a referee combo as soon as its cell is
            // entered.
            gridPoolRefs.SelectionMode = DataGridViewSelectionMode.CellSelect;
            gridPoolRefs.EditMode = DataGridViewEditMode.EditOnEnter;

            gridPoolRefs.AllowUserToOrderColumns = false;

            var colPoolNum = m_poolRefsGridMgr.AddTextColumn(GridColumnID.PoolNumber, Strings.GridColumnHeader_PoolNum, Strings.GridColumnDesc_PoolNum);
            m_poolRefsGridMgr.SetColumnReadOnly(GridColumnID.PoolNumber, true);
            m_poolRefsGridMgr.SetColumnRequired(GridColumnID.PoolNumber);
            m_poolRefsGridMgr.SetColumnSorter(GridColumnID.PoolNumber, new PoolNumColumnSorter());

            var colStripNum = m_poolRefsGridMgr.AddTextColumn(GridColumnID.PoolStripNum, Strings.GridColumnHeader_StripNum, Strings.GridColumnDesc_StripNum);
            m_poolRefsGridMgr.SetColumnReadOnly(GridColumnID.PoolStripNum, true);
            m_poolRefsGridMgr.SetColumnRequired(GridColumnID.PoolStripNum);
            m_poolRefsGridMgr.SetColumnSorter(GridColumnID.PoolStripNum, new StripNumColumnSorter());

            var colTime = m_poolRefsGridMgr.AddTextColumn(GridColumnID.PoolTime, Strings.GridColumnHeader_StripTime, Strings.GridColumnDesc_StripTime);
            m_poolRefsGridMgr.SetColumnReadOnly(GridColumnID.PoolTime, true);
            m_poolRefsGridMgr.SetColumnRequired(GridColumnID.PoolTime);
            m_poolRefsGridMgr.SetColumnSorter(GridColumnID.PoolTime, new StripTimeColumnSorter());

            var col1 = m_poolRefsGridMgr.AddComboBoxColumn(GridColumnID.PoolReferee1, Strings.GridColumnHeader_Referee1, Strings.GridColumnDesc_Referee1);
            m_poolRefsGridMgr.SetColumnSorter(GridColumnID.PoolReferee1, new RefereeColumnSorter());

            var col2 = m_poolRefsGridMgr.AddComboBoxColumn(GridColumnID.PoolReferee2, Strings.GridColumnHeader_Referee2, Strings.GridColumnDesc_Referee2);
            m_poolRefsGridMgr.SetColumnSorter(GridColumnID.PoolReferee2, new RefereeColumnSorter());

            // populate the combos
            m_comboBoxReferes = new List<RefInList>();
            // The blank first entry lets a slot be emptied and is what UpdateAll shows for a
            // missing referee.
            m_comboBoxReferes.Add(new RefInList(string.Empty));
            foreach (var r in m_roundRefs)
                m_comboBoxReferes.Add(new RefInList(r, true, chkClub.Checked, chkDivision.Checked, chkCountry.Checked));

            // Both columns are bound to the same list instance, so adding to it in
            // butAddRefs_Click serves both after rebinding.
            m_poolRefsGridMgr.SetComboBoxColumnItems(GridColumnID.PoolReferee1, m_comboBoxReferes, "DisplayString");
            m_poolRefsGridMgr.SetComboBoxColumnItems(GridColumnID.PoolReferee2, m_comboBoxReferes, "DisplayString");

            // populate the grid
            foreach (RefAssignmentGroup group in m_pools)
            {
                DataGridViewRow row = m_poolRefsGridMgr.CreateRow(group);
                gridPoolRefs.Rows.Add(row);
            }

            colPoolNum.FillWeight = 20;
            colPoolNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            colStripNum.FillWeight = 10;
            colStripNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            colTime.FillWeight = 15;
            colTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            col1.FillWeight = 35;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            col2.FillWeight = 35;
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Subscribed after the rows are added; edits are handled by
            // gridPoolRefs_OnCellValueChanged.
            gridPoolRefs.CellValueChanged += gridPoolRefs_OnCellValueChanged;
        }

        /// <summary>
        /// Applies a user's combo choice to the row's group, keeping the group's referee order as
        /// slot 1 then slot 2.
        /// </summary>
        void gridPoolRefs_OnCellValueChanged(object sender, DataGridViewCellEventArgs ea)
        {
            // Skips changes made by UpdateAll itself; without this the writes there would re-enter
            // this handler.
            if (m_bUpdating)
                return;

            // A row index of -1 comes from the header row, which has no group.
            if (ea.RowIndex < 0 || ea.RowIndex >= gridPoolRefs.Rows.Count)
                return;

            // get the ref that changed
            var group = (RefAssignmentGroup)gridPoolRefs.Rows[ea.RowIndex].Tag;
            // The old referees must be read before ClearReferees empties the group.
            Referee oldReferee1 = group.AllReferees.ElementAtOrDefault(0);
            Referee oldReferee2 = group.AllReferees.ElementAtOrDefault(1);

            // The indexes 3 and 4 below rely on the order in which SetupPoolRefsGrid adds the five
            // columns. Example: a group with A and B where slot 2 is changed to C is rebuilt as A
            // then C.
            group.ClearReferees();

            // figure out which combobox changed (3 = referee1, 4 = referee2) and only add that one to the group
            if (ea.ColumnIndex == 3)
            {
                var newReferee = GetRowReferee(gridPoolRefs.Rows[ea.RowIndex], 1);
                group.AddReferee(newReferee);
                group.AddReferee(oldReferee2);
            }
            else if (ea.ColumnIndex == 4)
            {
                var newReferee = GetRowReferee(gridPoolRefs.Rows[ea.RowIndex], 2);
                group.AddReferee(oldReferee1);
                group.AddReferee(newReferee);
            }

            // A full refresh is needed because one change can add or remove a same-time conflict
            // in other rows and change usage counts.
            UpdateAll();
        }

        #endregion

        #region updaters

        /// <summary>
        /// Redraws everything from the groups, in order: pool cells, usage map and summary label,
        /// round-grid status and visibility, conflict colouring, then the selection count.
        /// </summary>
        void UpdateAll()
        {
            // Calls made before Load, from the constructor's checkbox assignments, stop here.
            if (!m_bInitialized)
                return;

            m_bUpdating = true;

            // update the pool grid
            foreach (var grp in m_pools)
            {
                DataGridViewRow row = m_poolRefsGridMgr.GetRowFor(grp);
                if (row == null)
                    continue;

                // The pool label is formatted from the group number and its competitor count.
                m_poolRefsGridMgr.SetCellValue(row, GridColumnID.PoolNumber, string.Format(Strings.AssignPoolRefsForm_PoolNum, grp.GroupNum, grp.NumCompetitors));
                m_poolRefsGridMgr.SetCellValue(row, GridColumnID.PoolStripNum, grp.StripNum);
                m_poolRefsGridMgr.SetCellValue(row, GridColumnID.PoolTime, grp.ScheduledTime == null ? String.Empty : ((DateTime)grp.ScheduledTime).ToShortTimeString());

                // Combo cells take the RefInList item, not the Referee; Single expects exactly one
                // item whose Referee matches.
                Referee r = grp.AllReferees.ElementAtOrDefault(0);
                if (r == null)
                    m_poolRefsGridMgr.SetCellValue(row, GridColumnID.PoolReferee1, m_comboBoxReferes.First());
                else
                {
                    m_poolRefsGridMgr.SetCellValue(row, GridColumnID.PoolReferee1, m_comboBoxReferes.Single(ril => ril.Referee == r));
                }

                r = grp.AllReferees.ElementAtOrDefault(1);
                if (r == null)
                    m_poolRefsGridMgr.SetCellValue(row, GridColumnID.PoolReferee2, m_comboBoxReferes.First());
                else
                    m_poolRefsGridMgr.SetCellValue(row, GridColumnID.PoolReferee2, m_comboBoxReferes.Single(ril => ril.Referee == r));
            }

            // Cleared before the counting and colouring below, which only read the grid or set
            // colours.
            m_bUpdating = false;

            // map how many times each ref was used
            Dictionary<Referee, int> allRefsToUsage = new Dictionary<Referee, int>();
            // Usage is counted from the grid cells, both slots; a referee in both slots of one
            // pool or in three pools counts 2 or 3.
            foreach (DataGridViewRow row in gridPoolRefs.Rows)
            {
                Referee r = GetRowReferee(row, 1);
                if (r != null)
                {
                    if (!allRefsToUsage.ContainsKey(r))
                        allRefsToUsage[r] = 1;
                    else
                        allRefsToUsage[r]++;
                }

                r = GetRowReferee(row, 2);
                if (r != null)
                {
                    if (!allRefsToUsage.ContainsKey(r))
                        allRefsToUsage[r] = 1;
                    else
                        allRefsToUsage[r]++;
                }
            }

            // display ref summary
            int roundRefCount = gridRoundRefs.Rows.Count;
            // The label shows round referee count, distinct referees used and the difference, for
            // example 10 referees with 6 used gives 10, 6 and 4.
            lblRoundRefs.Text =
                string.Format(Strings.AssignPoolRefsForm_RefCounts, roundRefCount, allRefsToUsage.Count, roundRefCount - allRefsToUsage.Count);

            // update the round ref grid
            foreach (DataGridViewRow row in gridRoundRefs.Rows)
            {
                Referee r = row.Tag as Referee;
                int refUsage = 0;
                if (allRefsToUsage.ContainsKey(r))
                    refUsage = allRefsToUsage[r];

                bool bUsed = refUsage > 0;

                UpdateRoundRefRow(row, r, bUsed ? Strings.AssignPoolRefsForm_Assigned : Strings.AssignPoolRefsForm_Unassigned);

                // Visibility is reapplied on each refresh, so a row moves in or out of view when
                // its assignment changes.
                if ((!chkShowAssigned.Checked && bUsed) || (!chkShowUnassigned.Checked && !bUsed))
                    row.Visible = false;
                else
                    row.Visible = true;
            }

            //
            // find ref conflicts
            //
            // this dictionary is just a list of referees for each time slot that are currently in each pool
            Dictionary<string, List<Referee>> timeToRefs = new Dictionary<string, List<Referee>>();
            // this dictionary is used to store conflicts found
            Dictionary<string, List<Referee>> timeToConflicts = new Dictionary<string, List<Referee>>();

            // First pass: per time string, the first sighting of a referee goes into timeToRefs
            // and any later sighting records a conflict.
            foreach (DataGridViewRow row in gridPoolRefs.Rows)
            {
                Referee r1 = GetRowReferee(row, 1);
                Referee r2 = GetRowReferee(row, 2);

                if (r1 == null && r2 == null)
                    continue;

                // The key is the displayed short time text; pools without a time all share the
                // empty key and are checked against each other.
                string time = m_poolRefsGridMgr.GetCellValue<string>(row, GridColumnID.PoolTime) ?? string.Empty;

                if (!timeToRefs.ContainsKey(time))
                    timeToRefs.Add(time, new List<Referee>());

                if (r1 != null)
                {
                    // Referee 1 is recorded before referee 2 is tested, so a pool with the same
                    // referee in both slots is itself a conflict.
                    if (timeToRefs[time].Contains(r1))
                    {
                        // found one, add to conflict list
                        if (!timeToConflicts.ContainsKey(time))
                            timeToConflicts.Add(time, new List<Referee>());

                        if (!timeToConflicts[time].Contains(r1))
                            timeToConflicts[time].Add(r1);
                    }
                    else
                        timeToRefs[time].Add(r1);
                }

                if (r2 != null)
                {
                    if (timeToRefs[time].Contains(r2))
                    {
                        // found one, add to conflict list
                        if (!timeToConflicts.ContainsKey(time))
                            timeToConflicts.Add(time, new List<Referee>());

                        if (!timeToConflicts[time].Contains(r2))
                            timeToConflicts[time].Add(r2);
                    }
                    else
                        timeToRefs[time].Add(r2);
                }
            }

            // All referee cells are reset to white first, so colours from an earlier refresh never
            // linger.
            foreach (DataGridViewRow row in gridPoolRefs.Rows)
            {
                // Clear the styles from the ref combo cells
                m_poolRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.PoolReferee1, Color.White);
                m_poolRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.PoolReferee2, Color.White);
            }

            bool bConflictFound = false;

            // for each timeslot that has duplicate refs, now color them
            if (timeToConflicts.Any())
            {
                // Second pass: every cell holding a conflicting referee in its time slot is
                // coloured, including the first occurrence. Example: ref A in two 9:00 pools marks
                // both A cells.
                foreach (DataGridViewRow row in gridPoolRefs.Rows)
                {
                    string time = m_poolRefsGridMgr.GetCellValue<string>(row, GridColumnID.PoolTime) ?? string.Empty;

                    if (!timeToConflicts.ContainsKey(time))
                        continue;

                    Referee r1 = GetRowReferee(row, 1);
                    if (r1 != null && timeToConflicts[time].Contains(r1))
                    {
                        m_poolRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.PoolReferee1, kDuplicateUseColor);
                        bConflictFound = true;
                    }

                    Referee r2 = GetRowReferee(row, 2);
                    if (r2 != null && timeToConflicts[time].Contains(r2))
                    {
                        m_poolRefsGridMgr.SetCellBackgroundColor(row, GridColumnID.PoolReferee2, kDuplicateUseColor);
                        bConflictFound = true;
                    }
                }
            }

            // show conflicts message
            panelDuplicates.Visible = bConflictFound;

            // update sel count
            UpdateSelectCount();
        }

        /// <summary>
        /// Counts ticked rows through the grid manager, hidden rows included.
        /// </summary>
        void UpdateSelectCount()
        {
            int numSel = m_roundRefsGridMgr.GetSelectedRows().Count;
            lblNumSel.Text = string.Format(Strings.AssignPoolRefsForm_RefsForAssignment, numSel);
        }

        #endregion

        /// <summary>
        /// Lets the user pick people, turns them into tournament referees if needed, and adds them
        /// to the round, the combo list and the round grid.
        /// </summary>
        void butAddRefs_Click(object sender, EventArgs e)
        {
            Tournament tournament = m_round.ParentEvent.ParentTournament;
            AddRefereeForm f = new AddRefereeForm(m_uow, tournament);
            using (f)
            {
                if (f.ShowDialog() == DialogResult.Cancel)
                    return;

                // An existing tournament referee for the person is reused; SingleOrDefault expects
                // at most one.
                foreach (Person p in f.RefereesToAdd)
                {
                    // find/add the ref
                    Referee r = tournament.Referees.SingleOrDefault(rr => rr.Person == p);
                    if (r == null)
                        r = tournament.AddReferee(p);

                    // Called on every referee, whether it was found or newly added.
                    r.Snapshot();

                    // add the ref to the round
                    m_round.AddReferee(r);

                    // add the referee to the pool round ref combos
                    RefInList ril = m_comboBoxReferes.SingleOrDefault(rr => rr.Referee == r);
                    // A referee not yet in the combo list gets an entry built with the current
                    // conflict checkbox states.
                    if (ril == null)
                    {
                        ril = new RefInList(r, true, chkClub.Checked, chkDivision.Checked, chkCountry.Checked);
                        bool bFound = false;
                        // The scan starts at 1 to keep the blank entry first and inserts before
                        // the first entry whose display string is greater, ignoring case. Example:
                        // blank, Adams, Cole with new Baker inserts at index 2.
                        for (int i = 1; i < m_comboBoxReferes.Count; i++)
                        {
                            if (string.Compare(ril.DisplayString, m_comboBoxReferes[i].DisplayString, StringComparison.CurrentCultureIgnoreCase) < 0)
                            {
                                m_comboBoxReferes.Insert(i, ril);
                                bFound = true;
                                break;
                            }
                        }

                        // Nothing compared greater, so the entry goes at the end.
                        if (!bFound)
                            m_comboBoxReferes.Add(ril);
                    }

                    // A new row is added only for referees the grid does not show yet; existing
                    // rows are left as they are.
                    if (!m_roundRefs.Contains(r))
                    {
                        m_roundRefs.Add(r);
                        DataGridViewRow row = m_roundRefsGridMgr.CreateRow(r);
                        gridRoundRefs.Rows.Add(row);
                    }
                }

                // update the combos
                m_poolRefsGridMgr.SetComboBoxColumnItems(GridColumnID.PoolReferee1, m_comboBoxReferes, "DisplayString");
                // Rebinding both columns makes the grown list visible in each combo.
                m_poolRefsGridMgr.SetComboBoxColumnItems(GridColumnID.PoolReferee2, m_comboBoxReferes, "DisplayString");
            }

            // update the UI
            UpdateAll();
        }

        /// <summary>
        /// Only visible rows change, so referees hidden by the show filters keep their selection
        /// state.
        /// </summary>
        void butSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridRoundRefs.Rows)
            {
                if (row.Visible)
                    m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Select, true);
            }

            UpdateSelectCount();
        }

        /// <summary>
        /// Same visible-row rule as Select All, clearing instead of setting.
        /// </summary>
        void butSelectNone_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridRoundRefs.Rows)
            {
                if (row.Visible)
                    m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Select, false);
            }

            UpdateSelectCount();
        }

        void chkShowAssigned_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAll();
        }

        void chkShowUnassigned_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAll();
        }

        /// <summary>
        /// Prints the round-referee grid under an event header.
        /// </summary>
        void butPrintRoundRefs_Click(object sender, EventArgs e)
        {
            ReportHeader header = Report.GetEventReportHeader(
                Strings.AssignPoolRefsForm_Pool_Round_Referees,
                null,
                m_round.ParentEvent);

            m_roundRefsGridMgr.Print(header, 1);
        }

        /// <summary>
        /// The time combo is usable only while by-time assignment is checked; the combo's value is
        /// read only in that case.
        /// </summary>
        void chkByTime_CheckedChanged(object sender, EventArgs e)
        {
            cbAssignTime.Enabled = chkByTime.Checked;
        }

        /// <summary>
        /// Shows the boxed DateTime items as short times; any other item keeps its default text.
        /// </summary>
        void cbAssignTime_Format(object sender, ListControlConvertEventArgs e)
        {
            DateTime? d = e.ListItem as DateTime?;
            if (d != null)
                e.Value = ((DateTime)d).ToShortTimeString();
        }

        /// <summary>
        /// Shared by the club, division and country checkboxes.
        /// </summary>
        void ConflictCheckboxChanged(object sender, EventArgs e)
        {
            UpdateAll();
        }

        /// <summary>
        /// Runs the automatic assignment of the ticked referees over all pools or one time slot,
        /// then unticks them.
        /// </summary>
        void butAssign_Click(object sender, EventArgs e)
        {
            // show cursor
            Cursor.Current = Cursors.WaitCursor;

           // get the referees that need to be assigned
            IEnumerable<DataGridViewRow> selectedRows = m_roundRefsGridMgr.GetSelectedRows();
            // Materialized so the emptiness check and the assigner see the same list.
            IEnumerable<Referee> refereesForAssignment =
                selectedRows.Select(r => ((Referee)r.Tag)).ToList();

            // make sure there are some selected
            if (!refereesForAssignment.Any())
            {
                UIUtil.ShowWarning(Strings.AssignPoolRefsForm_No_referees_are_selected_for_assignment_);
                return;
            }

            // get the time slot
            DateTime? time = null;
            // A null time, when by-time is off, means every pool is a target.
            if (chkByTime.Checked)
                time = cbAssignTime.SelectedItem as DateTime?;

            // filter the entire pool list for pools in this time slot
            IEnumerable<RefAssignmentGroup> poolsToAssign;
            // The comparison uses nullable equality, so only pools scheduled at exactly the chosen
            // time are kept.
            if (time == null)
                poolsToAssign = m_pools;
            else
                poolsToAssign = m_pools.Where(p => p.ScheduledTime == time).ToList();

            List<RefAssignmentGroup> groupsToAssign = new List<RefAssignmentGroup>();
            // When a second referee is assigned too, every pool appears twice in the list and 2 is
            // passed as the per-pool count.
            groupsToAssign.AddRange(poolsToAssign);

            // assign each pools ref1 and ref2
            if (chkAssignRef2.Checked)
                groupsToAssign.AddRange(poolsToAssign);

            // assign the refs to this time slot group
            RefereeAssigner.AssignRefs(
                groupsToAssign,
                refereesForAssignment,
                chkClub.Checked,
                chkDivision.Checked,
                chkCountry.Checked,
                chkAssignRef2.Checked ? 2 : 1,
                m_numFlights);  

            // now clear the referee selections
            foreach (var row in selectedRows)
                m_roundRefsGridMgr.SetCellValue(row, GridColumnID.Select, false);

            // set normal cursor
            Cursor.Current = Cursors.Default;

            // update the UI
            UpdateAll();
        }

        /// <summary>
        /// Prints the pool grid, referee columns included, under an event header.
        /// </summary>
        void butPrintPools_Click(object sender, EventArgs e)
        {
            ReportHeader header = Report.GetEventReportHeader(
                Strings.AssignPoolRefsForm_Referee_Pool_Assignments,
                null,
                m_round.ParentEvent);

            m_poolRefsGridMgr.Print(header, 1);
        }

        /// <summary>
        /// Clears the referees of every group after a confirmation; the pools themselves change
        /// only on OK.
        /// </summary>
        void butClearAll_Click(object sender, EventArgs e)
        {
            bool bConfirm = UIUtil.ShowYesNoPrompt(
                Strings.AssignPoolRefsForm_Clear_all_assigned_referees,
                Strings.AssignPoolRefsForm_Clear_Referees,
                true);

            if (!bConfirm)
                return;

            // clear all refs
            foreach (RefAssignmentGroup grp in m_pools)
                grp.ClearReferees();

            // The refresh shows the now-empty slots and marks every referee unassigned.
            UpdateAll();
        }

        /// <summary>
        /// Writes the groups back to the pools, logging the changes first under FIE rules, stores
        /// the settings and closes with OK.
        /// </summary>
        void butOk_Click(object sender, EventArgs e)
        {
            // Under FIE rules each pool's old and new referees are logged, and declining the
            // report form leaves the dialog open with nothing written.
            if (m_round.ParentEvent.Authority.UseFIERules)
            {
               var report = new FIEChangeReport(m_round.ParentEvent);
                // Every pool is logged, whether or not its referees changed.
                foreach (RefAssignmentGroup grp in m_pools)
                {
                    IPool pool = (IPool) grp.Parent;
                    string poolDesc = string.Format(Strings.General_PoolNum, grp.GroupNum);
                    Referee oldReferee1 = pool.Referee1;
                    Referee oldReferee2 = pool.Referee2;
                    Referee newReferee1 = grp.AllReferees.ElementAtOrDefault(0);
                    Referee newReferee2 = grp.AllReferees.ElementAtOrDefault(1);
                    report.LogPoolRefereeChange(oldReferee1, oldReferee2, newReferee1, newReferee2, poolDesc);
                }

                // abort if user cancels
                if (!UIUtil.ShowFIEChangeReportForm(report))
                    return;

                // log the report
                m_round.ParentEvent.AddFIEChange(report.ChangeType, report.Changes, report.Reason);
            }

            // set referees
            foreach (RefAssignmentGroup grp in m_pools)
            {
                IPool pool = (IPool)grp.Parent;
                // The group's first and second referees become Referee1 and Referee2, or null when
                // the group has fewer.
                pool.Referee1 = grp.AllReferees.ElementAtOrDefault(0);
                pool.Referee2 = grp.AllReferees.ElementAtOrDefault(1);
            }

            // persist settings
            s_bShowAssigned = chkShowAssigned.Checked;
            s_bShowUnassigned = chkShowUnassigned.Checked;
            s_bMinimizeClubConflicts = chkClub.Checked;
            s_bMinimizeDivisionConflicts = chkDivision.Checked;
            s_bMinimizeCountryConflicts = chkCountry.Checked;
            s_bAssignRef2 = chkAssignRef2.Checked;
            s_bAssignByTime = chkByTime.Checked;

            // Setting DialogResult closes the modal dialog; Cancel closes through the button's
            // DialogResult without writing pools or settings.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads the RefInList from slot 1 or 2 of a pool row; any refNum other than 2 means slot
        /// 1.
        /// </summary>
        Referee GetRowReferee(DataGridViewRow row, int refNum)
        {
            RefInList ril = m_poolRefsGridMgr.GetCellValue<RefInList>(
               row, 
               refNum == 2 ? GridColumnID.PoolReferee2 : GridColumnID.PoolReferee1);

            // An empty cell has no RefInList and gives no referee.
            if (ril == null)
                return null;

            return ril.Referee;
        }

        /// <summary>
        /// Changes only the statics, so it takes effect the next time the form is constructed.
        /// </summary>
        public static void ApplyFIESettings()
        {
            // Rewrites the flag after ClubName and Division from 1 to 0 and after Country from 0
            // to 1 in the saved column string; entries in other states stay unchanged.
            s_persistedCols = s_persistedCols.Replace("ClubName/1", "ClubName/0")
                                             .Replace("Division/1", "Division/0")
                                             .Replace("Country/0", "Country/1");
            // Switches to assigning both referees, by time slot, with only country conflicts
            // minimized.
            s_bAssignRef2 = true;
            s_bAssignByTime = true;
            s_bMinimizeClubConflicts = false;
            s_bMinimizeDivisionConflicts = false;
            s_bMinimizeCountryConflicts = true;
        }
    }
}
