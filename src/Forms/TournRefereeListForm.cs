/*
 * Lists a tournament's referees in an editable grid and acts as the view for
 * TournRefereeListPresenter. The constructor creates the presenter, and the Load handler builds
 * the columns first and then one row per referee. Cell edits are checked and applied through
 * RefereeGridUtil, and the presenter saves them after every change. m_refToGridRow lets added
 * referees refresh their existing rows rather than get duplicates. The column layout lives in a
 * static string that InitGrid reads, Dispose writes back and ApplyFIESettings edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Printing;
using ValneTix.UI.Controls;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    using ValneTix.Common;
    using ValneTix.UI.Properties;

    internal class TournRefereeListForm : FTForm, ITournRefListView, IHasPersonGridView
    {
        private TournRefereeListPresenter m_pres;
        private GridManager m_gridMgr;
        /// <summary>
        /// Built in the constructor from the authority data named by the UI default preference, not
        /// from the presenter's AuthData.
        /// </summary>
        private RefereeGridUtil m_gridUtil;

        private System.ComponentModel.IContainer components = null;
        private Button butClose;
        private Button butAdd;
        private DataGridView gridRefs;
        private Button butSave;
        private Button butPrint;
        private Label label1;
        private Button butImport;
        private Label lblNumRefs;
        private Button butRemove;

        // Need to keep track of which grid row corresponds to which referee
        // to make updating easier and faster
        private Dictionary<Referee, DataGridViewRow> m_refToGridRow = new Dictionary<Referee, DataGridViewRow>();

        /// <summary>
        /// Static, so every instance reads and writes one shared layout string. While it is empty
        /// or LoadColumns rejects it, InitGrid applies the default layout.
        /// </summary>
        [FTPreference("DisplayedColumns", "TournRefereeListForm")]
        private static string s_persistedCols = "";


        // -------------------------------------------------------------------
        // Constructor
        // -------------------------------------------------------------------
        public TournRefereeListForm(IUnitOfWork existingUOW, long tournID)
        {
            // The presenter is created before InitializeComponent and gets this form as its view,
            // so it exists before any control event can fire.
            m_pres = new TournRefereeListPresenter(existingUOW, this, tournID);
            SetPresenter(m_pres);

            InitializeComponent();
            FontFixer.FixFonts(this);
            m_gridUtil = new RefereeGridUtil(AuthDataFactory.GetAuthData(UIPreferences.DefaultAuthAbbr));
        }

        private void TournRefereeListForm_Load(object sender, EventArgs e)
        {
            // Columns must exist before PopulateGrid creates rows, because the row cells are
            // filled by column ID.
            InitGrid();
            PopulateGrid();

            // In check-in mode, adding and importing are disabled. Remove stays enabled, and
            // InitGrid makes the data columns read-only.
            if (AppInitializer.CheckInMode)
            {
                butAdd.Enabled = false;
                butImport.Enabled = false;
            }

        }
        private void InitGrid()
        {
            m_gridMgr = new GridManager();
            m_gridMgr.InitialzeGrid(gridRefs, true, true, GridManager.GridFontSize.Normal);
            // These handlers route user edits and row selection back into this form.
            gridRefs.CellValidating += new DataGridViewCellValidatingEventHandler(GridCellValidating);
            gridRefs.CellValueChanged += new DataGridViewCellEventHandler(GridCellValueChanged);
            gridRefs.SelectionChanged += new EventHandler(GridSelectedRowChanged);
            m_gridMgr.RowButtonClicked += new GridManager.RowButtonClickFunc(OnRowButtonClicked);

            m_gridMgr.AddButtonColumn(GridColumnID.Edit, "Edit", true);
            m_gridMgr.AddTextColumn(GridColumnID.LastName, Strings.GridColumnHeader_LastName, Strings.GridColumnDesc_LastName);
            m_gridMgr.AddTextColumn(GridColumnID.Suffix, Strings.GridColumnHeader_Suffix, Strings.GridColumnDesc_Suffix);
            m_gridMgr.AddTextColumn(GridColumnID.FirstName, Strings.GridColumnHeader_FirstName, Strings.GridColumnDesc_FirstName);
            m_gridMgr.AddTextColumn(GridColumnID.MiddleName, Strings.GridColumnHeader_MiddleName, Strings.GridColumnDesc_MiddleName);
            m_gridMgr.AddTextColumn(GridColumnID.NickName, Strings.GridColumnHeader_NickName, Strings.GridColumnDesc_NickName);
            m_gridMgr.SetColumnRequired(GridColumnID.LastName);
            m_gridMgr.SetColumnRequired(GridColumnID.FirstName);
            // LastName gets its own sorter and is the initial sort column, which ReSortGrid uses
            // after rows are added.
            m_gridMgr.SetColumnSorter(GridColumnID.LastName, new LastNameGridColumnSorter());
            m_gridMgr.SetSortColumn(GridColumnID.LastName);
            
            m_gridMgr.AddComboBoxColumn(GridColumnID.ClubName, Strings.GridColumnHeader_PrimaryClubName, Strings.GridColumnDesc_PrimaryClub);
            m_gridMgr.AddComboBoxColumn(GridColumnID.Club2Name, Strings.GridColumnHeader_SecondaryClubName, Strings.GridColumnDesc_SecondaryClub);
            // Fills both club combo boxes now that both club columns exist.
            UpdateClubLists();
            
            var divs = m_pres.OnGetDivisions(m_pres.AuthData.AuthAbbr);
            // The Division column is only added when the presenter's authority has divisions. Its
            // header is prefixed with the authority abbreviation.
            if (divs.Any())
            {
                var divColName = m_pres.AuthData.AuthAbbr + " " + Strings.GridColumnHeader_Division;
                var divColDesc = m_pres.AuthData.AuthAbbr + " " + Strings.GridColumnDesc_Division;
                m_gridMgr.AddComboBoxColumn(GridColumnID.Division, divColName, divColDesc);
                m_gridMgr.SetComboBoxColumnItems(GridColumnID.Division, divs, "Name");
            }


            m_gridMgr.AddComboBoxColumn(GridColumnID.Country, Strings.GridColumnHeader_Country, Strings.GridColumnDesc_Country);
            m_gridMgr.SetComboBoxColumnItems(GridColumnID.Country, m_pres.OnGetCountries(true), "Abbreviation");

            var ratingStrings = new List<string>();
            // The leading empty string lets a referee have no rating in a weapon.
            ratingStrings.Add("");
            ratingStrings.AddRange(m_pres.AuthData.RefRatingFactory.RankStrings);

            // Each rating column gets its own array built from the same list.
            m_gridMgr.AddComboBoxColumn(GridColumnID.FoilRefRating, ratingStrings.ToArray(), Strings.General_Foil, Strings.GridColumnDesc_FoilRefRating);
            m_gridMgr.AddComboBoxColumn(GridColumnID.EpeeRefRating, ratingStrings.ToArray(), Strings.General_Epee, Strings.GridColumnDesc_EpeeRefRating);
            m_gridMgr.AddComboBoxColumn(GridColumnID.SaberRefRating, ratingStrings.ToArray(), Strings.General_Saber, Strings.GridColumnDesc_SaberRefRating);
            // Each rating column gets a separate sorter instance, built from the same presenter
            // and rating factory.
            m_gridMgr.SetColumnSorter(GridColumnID.FoilRefRating, new RefRatingGridColumnSorter(m_pres, m_pres.AuthData.RefRatingFactory, m_pres.AuthData.AuthAbbr));
            m_gridMgr.SetColumnSorter(GridColumnID.EpeeRefRating, new RefRatingGridColumnSorter(m_pres, m_pres.AuthData.RefRatingFactory, m_pres.AuthData.AuthAbbr));
            m_gridMgr.SetColumnSorter(GridColumnID.SaberRefRating, new RefRatingGridColumnSorter(m_pres, m_pres.AuthData.RefRatingFactory, m_pres.AuthData.AuthAbbr));


            // When no saved layout loads, these defaults are applied and written back at once, so
            // the next form opened finds a saved layout.
            if (!m_gridMgr.LoadColumns(s_persistedCols))
            {
                m_gridMgr.SetColumnVisible(GridColumnID.Edit, true);
                m_gridMgr.SetColumnVisible(GridColumnID.LastName, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Suffix, false);
                m_gridMgr.SetColumnVisible(GridColumnID.FirstName, true);
                m_gridMgr.SetColumnVisible(GridColumnID.MiddleName, false);
                m_gridMgr.SetColumnVisible(GridColumnID.NickName, false);
                m_gridMgr.SetColumnVisible(GridColumnID.ClubName, false);
                m_gridMgr.SetColumnVisible(GridColumnID.Club2Name, false);
                m_gridMgr.SetColumnVisible(GridColumnID.Division, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Country, true);
                m_gridMgr.SetColumnVisible(GridColumnID.FoilRefRating, true);
                m_gridMgr.SetColumnVisible(GridColumnID.EpeeRefRating, true);
                m_gridMgr.SetColumnVisible(GridColumnID.SaberRefRating, true);
                s_persistedCols = m_gridMgr.SaveColumns();
            }
            // Refs are read-only in check-in mode
            if (AppInitializer.CheckInMode)
            {
                m_gridMgr.SetColumnReadOnly(GridColumnID.LastName, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.Suffix, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.FirstName, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.MiddleName, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.NickName, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.ClubName, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.Club2Name, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.Division, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.Country, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.FoilRefRating, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.EpeeRefRating, true);
                m_gridMgr.SetColumnReadOnly(GridColumnID.SaberRefRating, true);
            }

        }
        protected override void Dispose(bool disposing)
        {
            // Runs before the base dispose, whatever the value of disposing, so the layout is
            // saved on each dispose.
            CleanupOnFormClosing();
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads and changes m_gridMgr, which InitGrid creates during Load.
        /// </summary>
        private void CleanupOnFormClosing()
        {
            // save column layout, width, etc
            s_persistedCols = m_gridMgr.SaveColumns();

            // Remove grid event handlers to avoid lots of errors on exit
            m_gridMgr.RemoveGridEvents();
        }

        private void PopulateGrid()
        {
            // Rows and the map are cleared together, so the map only ever holds rows that are in
            // the grid.
            gridRefs.Rows.Clear();
            m_refToGridRow.Clear();

            // Rows are collected first and added in one AddRange call.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (Referee ref1 in m_pres.Tournament.Referees)
            {
                DataGridViewRow row = RefereeToGridRow(ref1);
                rows.Add(row);
                m_refToGridRow.Add(ref1, row);
            }

            gridRefs.Rows.AddRange(rows.ToArray());
            // Rows arrive in the order of the tournament's referee list, so the grid is sorted
            // again afterward.
            m_gridMgr.ReSortGrid();
            // Starts with no row selected, and the count label is updated to match the new row
            // count.
            gridRefs.ClearSelection();
            this.UpdateRefereeCount();
        }

        private void GridSelectedRowChanged(object sender, EventArgs e)
        {

            DataGridView grid = sender as DataGridView;
            if (grid == null)
                return;
            // Nothing is refreshed when the selection becomes empty.
            if (grid.SelectedRows.Count < 1)
                return;

            DataGridViewRow selectedRow = grid.SelectedRows[0];
            // Selecting a row redraws its cells from the referee, so changes made elsewhere show
            // up.
            RefreshGridRow(selectedRow);
        }


        private DataGridViewRow RefereeToGridRow(Referee r)
        {
            var row = m_gridMgr.CreateRow(r);
            // SetGridCells reads the referee back from row.Tag.
            SetGridCells(row);

            return row;
        }

        private void RefreshGridRow(DataGridViewRow row)
        {
            // Ensure the row has the latest data.
            SetGridCells(row);
        }

        private void SetGridCells(DataGridViewRow row)
        {
            // A row whose Tag is not a Referee would throw here.
            Referee r = (Referee)row.Tag;

            // Update all club lists for a new club, if any
            if (m_gridUtil.DoesClubColNeedUpdate(m_gridMgr, r.Person))
                UpdateClubLists();

            // Fills the cells from the referee's Person.
            m_gridUtil.RefreshRefereeRow(m_pres, row, m_gridMgr, r.Person);
        }

        // Called after adding one or more referees to the tournament:
        public void UpdateAfterRefereesAdded(IEnumerable<Referee> addedRefs)
        {
            // Clubs are refreshed first, so any new club a referee brought in is already in the
            // combo boxes before rows are filled.
            UpdateClubLists();
            foreach (Referee r in addedRefs)
            {
                DataGridViewRow row;
                // If a referee already has a row, it is only refreshed. For example, importing a
                // referee who is already listed updates that one row, and Dictionary.Add is never
                // called with a duplicate key.
                if (m_refToGridRow.ContainsKey(r))
                {
                    row = m_refToGridRow[r];
                    RefreshGridRow(row);
                }
                else
                {
                    row = RefereeToGridRow(r);
                    gridRefs.Rows.Add(row);
                    m_refToGridRow.Add(r, row);
                }
            }
            // The count comes from the grid rows, and the grid is sorted again after new rows are
            // appended at the end.
            UpdateRefereeCount();
            m_gridMgr.ReSortGrid();
        }
  

        private void UpdateRefereeCount()
        {
            lblNumRefs.Text = string.Format(Strings.TournRefereeListForm_NumRefs, gridRefs.Rows.Count);
        }


        private void UpdateClubLists()
        {
            this.Cursor = Cursors.WaitCursor;
            // The wait cursor covers the combo box update, which GridManager runs through
            // PerformBulkOperation with the grid passed to DoUpdateClubLists.
            m_gridMgr.PerformBulkOperation(DoUpdateClubLists);
            this.Cursor = Cursors.Default;
        }
        private void DoUpdateClubLists(DataGridView grid)
        {
            // The club list is fetched once and used for both the primary and secondary club
            // columns.
            IEnumerable<object> clubs = m_pres.OnGetClubs();

            m_gridMgr.SetComboBoxColumnItems(GridColumnID.ClubName, clubs, "Name");
            m_gridMgr.SetComboBoxColumnItems(GridColumnID.Club2Name, clubs, "Name");
        }

        // -----------------------------------------
        // ITournRefListView interface
        public bool WarnRefereeAlreadyInTournament(Person per)
        {
            var warn = string.Format(Strings.TournRefereeListForm_AlreadyReffing, NameBuilder.MakeLongName(per));
            // Returns true only when the user picks OK on the warning.
            return UIUtil.ShowOkCancelWarning(warn) == DialogResult.OK;
        }
        // -----------------------------------------

        // --------------------------------------------
        // Grid events
        private void GridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var cell = GridManager.GetCell(gridRefs, e.RowIndex, e.ColumnIndex);
            // If GetCell gives no cell for these indices, nothing is validated.
            if (cell == null)
                return;

            DataGridViewRow row = gridRefs.Rows[e.RowIndex];
            GridColumnID colID = (GridColumnID)gridRefs.Columns[e.ColumnIndex].Tag;

            var oldEntity = ((Referee)row.Tag).Person;
            // Setting e.Cancel to true keeps the cell in edit mode, so an invalid value cannot be
            // committed.
            e.Cancel = m_gridUtil.OnCellValidating(m_pres, cell, colID, e.FormattedValue, oldEntity);

        }

        private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var cell = GridManager.GetCell(gridRefs, e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;

            DataGridViewRow row = gridRefs.Rows[e.RowIndex];
            GridColumnID colID = (GridColumnID)gridRefs.Columns[e.ColumnIndex].Tag;

            var oldEntity = ((Referee)row.Tag).Person;
            m_gridUtil.OnCellValueChanged(m_pres, cell, m_gridMgr, colID, oldEntity, null,
                m_pres.Tournament);

            Referee r = (Referee)row.Tag;

            // Changes to club, division, country and rating also tell the presenter that editing
            // of the referee is complete. Name changes only reach the Person through the grid
            // utility.
            switch (colID)
            {
                case GridColumnID.ClubName:
                case GridColumnID.Club2Name:
                case GridColumnID.Division:
                case GridColumnID.Country:
                case GridColumnID.FoilRefRating:
                case GridColumnID.EpeeRefRating:
                case GridColumnID.SaberRefRating:
                    m_pres.OnEditRefereeComplete(r);
                    break;
            }
            // Changes are saved after every committed cell change, not in a batch.
            m_pres.OnSaveChanges();

        }

        // Invokes the EditPerson form, with the UnitOfWork this object is using,
        // to let the user edit the details of a Person.
        // Then uses that person to update the UI accordingly.
        public bool EditPersonDetails(ref long id)
        {
            DialogResult res;
            bool ok;

            // The edit form uses the presenter's unit of work, so its changes share this form's
            // data context.
            using (EditPersonForm frm = new EditPersonForm(m_pres.UnitOfWork, id, m_pres.Tournament.Authority, this.m_pres.Tournament))
            {
                res = frm.ShowDialog();
                // The id is copied back even when the dialog is cancelled, and only the return
                // value shows OK.
                id = frm.EditedPersonID;
                ok = (res == DialogResult.OK);
            }
            return ok;
        }

        public void UpdatePersonAfterEdit(Person per, object arg)
        {
            UpdateClubLists(); // may have added a (new) club
            // arg is the grid row that OnRowButtonClicked passed to OnEditPerson.
            DataGridViewRow row = (DataGridViewRow)arg;

            // Get the referee from the grid
            Referee ref1 = (Referee)row.Tag;
            m_pres.OnEditRefereeComplete(ref1);

            m_gridUtil.RefreshRefereeRow(m_pres, row, m_gridMgr, per);
            // The list is sorted again because a name edit can move the row. The edited row is
            // then made the only selected row.
            m_gridMgr.ReSortGrid();

            var grid = row.DataGridView;
            grid.ClearSelection();
            row.Selected = true;
        }
        // --------------------------------------------

        private void butAdd_Click(object sender, EventArgs e)
        {
            using (AddRefereeForm frm = new AddRefereeForm(m_pres.UnitOfWork, this.m_pres.Tournament))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only the presenter is told here. The grid changes when
                    // UpdateAfterRefereesAdded is called.
                    m_pres.OnAddReferees(frm.RefereesToAdd);
                }
            }
        }

        private void butRemove_Click(object sender, EventArgs e)
        {
            // Only the first selected row is handled, so one referee is removed per click.
            if (gridRefs.SelectedRows.Count == 0)
                return;
            DataGridViewRow row = gridRefs.SelectedRows[0];
            Referee ref1 = row.Tag as Referee;
            if (ref1 == null)
                return;
            // When the presenter refuses, a warning is shown and the grid row stays in place.
            if (!m_pres.OnRemoveReferee(ref1))
            {
                UIUtil.ShowWarning(Strings.TournRefereeListForm_CantRemove);
            }
            else
            {
                // remove gui row:
                gridRefs.Rows.Remove(row);
            }

            // The count is updated whichever branch ran.
            UpdateRefereeCount();
        }

        private void butImport_Click(object sender, EventArgs e)
        {
            IEnumerable<Referee> addedRefs;

            using (ImportRefereeWizard form = new ImportRefereeWizard(
                m_pres.UnitOfWork, m_pres.Tournament.Authority))
            {
                // Run returns the referees that were added to the tournament, and the wizard is
                // disposed before the grid is updated.
                addedRefs = form.Run(m_pres.Tournament);
            }
            m_pres.OnSaveChanges();    // need to save bonus/edits to database!
            UpdateAfterRefereesAdded(addedRefs);
        }


        private void butPrint_Click(object sender, EventArgs e)
        {
            var header = Report.GetTournamentReportHeader(Strings.TournRefereeListForm_TournamentReferees,
                "FE_FIE_0002", m_pres.Tournament);

            // Prints the on-screen grid directly through PrintUtil, while Save below goes through
            // the grid manager with the same header.
            PrintUtil.PrintReportGrid(header, gridRefs, 1, null);
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            var header = Report.GetTournamentReportHeader(Strings.TournRefereeListForm_TournamentReferees,
                 "FE_FIE_0002", m_pres.Tournament);
            m_gridMgr.Save(header, null, null);
        }


        private void OnRowButtonClicked(DataGridViewRow row, GridColumnID colID)
        {
            Referee r = (Referee)row.Tag;
            // The row is passed along so UpdatePersonAfterEdit knows which row to refresh.
            m_pres.OnEditPerson(r.Person, row); //row to update after edit
        }

        // --------------------------------------------
        // Apply FIE-specific settings

        public static void ApplyFIESettings()
        {
            // Only edits the saved layout string, which takes effect when InitGrid next calls
            // LoadColumns. For example, "ClubName/1" becomes "ClubName/0". When the string is
            // empty, nothing matches and the defaults in InitGrid apply.
            s_persistedCols = s_persistedCols.Replace("ClubName/1", "ClubName/0"); // hide club
            s_persistedCols = s_persistedCols.Replace("Club2Name/1", "Club2Name/0"); // hide club

            s_persistedCols = s_persistedCols.Replace("Division/1", "Division/0"); // hide division
            // Country is the one column switched to shown, and only if it was saved as hidden.
            s_persistedCols = s_persistedCols.Replace("Country/0", "Country/1"); // show country
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TournRefereeListForm));
            this.butClose = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            this.gridRefs = new System.Windows.Forms.DataGridView();
            this.butSave = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.butImport = new System.Windows.Forms.Button();
            this.lblNumRefs = new System.Windows.Forms.Label();
            this.butRemove = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridRefs)).BeginInit();
            this.SuspendLayout();
            // 
            // butClose
            // 
            resources.ApplyResources(this.butClose, "butClose");
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butClose.Name = "butClose";
            this.butClose.UseVisualStyleBackColor = true;
            // 
            // butAdd
            // 
            resources.ApplyResources(this.butAdd, "butAdd");
            this.butAdd.Name = "butAdd";
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // gridRefs
            // 
            resources.ApplyResources(this.gridRefs, "gridRefs");
            this.gridRefs.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridRefs.Name = "gridRefs";
            // 
            // butSave
            // 
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Name = "butSave";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Name = "label1";
            // 
            // butImport
            // 
            resources.ApplyResources(this.butImport, "butImport");
            this.butImport.Name = "butImport";
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // lblNumRefs
            // 
            resources.ApplyResources(this.lblNumRefs, "lblNumRefs");
            this.lblNumRefs.Name = "lblNumRefs";
            // 
            // butRemove
            // 
            resources.ApplyResources(this.butRemove, "butRemove");
            this.butRemove.Name = "butRemove";
            this.butRemove.UseVisualStyleBackColor = true;
            this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
            // 
            // TournRefereeListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.lblNumRefs);
            this.Controls.Add(this.butImport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridRefs);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.butPrint);
            this.MinimizeBox = false;
            this.Name = "TournRefereeListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TournRefereeListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridRefs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
