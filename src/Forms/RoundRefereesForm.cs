/*
 * Runs a dialog that moves referees between two read-only grids: gridTournRefs on the left and
 * gridRoundRefs on the right. The constructor builds a RoundRefereesPresenter first, because grid
 * setup reads its ShowDivisions, AuthData and Weapon. It then fills each grid from the presenter's
 * lists and restores column layouts from two static strings. Add and Remove only move rows, with
 * each Referee carried in its row's Tag. Nothing reaches the presenter until OK passes it every
 * Referee left in the round grid. The presenter calls back through IRoundRefsView to add rows or
 * to ask for confirmation.
 */
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    internal class RoundRefereesForm : FTForm, IRoundRefsView
    {
        #region Fields

        private RoundRefereesPresenter m_pres;
        private GridManager m_tournGridMgr;
        private GridManager m_roundGridMgr;

        /// <summary>
        /// Static, so the column layout is shared by all instances. SetupGrid reads it, and
        /// FormClosing or ApplyFIESettings rewrites it.
        /// </summary>
        [FTPreference("DisplayedColumns", "RoundRefereesFormTournRefs")]
        private static string s_tournGridPersistedCols = "";

        [FTPreference("DisplayedColumns", "RoundRefereesFormRoundRefs")]
        private static string s_roundGridPersistedCols = "";

        #endregion

        #region Construction

        public RoundRefereesForm(IUnitOfWork uow, Round r)
        {
            m_pres = new RoundRefereesPresenter(uow, this, r);
            SetPresenter(m_pres);

            InitializeComponent();

            FontFixer.FixFonts(this);

            m_tournGridMgr = new GridManager();
            // The event's IsNonRelayTeamEvent flag becomes bHideRatings, so for those events
            // neither grid gets a rating column. The layout string is passed by ref so SetupGrid
            // can store a default layout back into the static field.
            SetupGrid(m_tournGridMgr, gridTournRefs, r.ParentEvent.IsNonRelayTeamEvent, ref s_tournGridPersistedCols);
            PopulateGrid(m_tournGridMgr, gridTournRefs, m_pres.TournRefs);
            m_tournGridMgr.ResizeColumnsToContents();

            m_roundGridMgr = new GridManager();
            SetupGrid(m_roundGridMgr, gridRoundRefs, r.ParentEvent.IsNonRelayTeamEvent, ref s_roundGridPersistedCols);
            PopulateGrid(m_roundGridMgr, gridRoundRefs, m_pres.RoundRefs);
            m_roundGridMgr.ResizeColumnsToContents();

            string eventName = EventNameBuilder.Build(r.ParentEvent);

            // Setup text for the round being modified.
            string roundName;

            // Round number 0 leaves the title without a round suffix. It also skips the enabling
            // of butAdd and butRemove below, so those two keep their designer state.
            if (r.RoundNum == 0) // Event Only.
            {
                roundName = "";
            }
            else 
            {
                // A bronze round also gets no suffix, but unlike round 0 it still enables the move
                // buttons.
                if (r.RoundType == RoundType.BronzeRound)
                {
                    roundName = "";
                }
                else
                {
                    roundName = " - " + RoundNameBuilder.Build(r);
                }
                butAdd.Enabled = !m_pres.ReadOnly;
                butRemove.Enabled = !m_pres.ReadOnly;
            }
            butAddTournRefs.Enabled = !m_pres.ReadOnly;

            // For a round the suffix is " - " plus the built round name, so the title reads as the
            // event name followed by that suffix.
            lblTitle.Text = string.Format(Strings.RoundRefereesForm_SelectRefsForEvent, eventName, roundName);

            base.Text = string.Format(Strings.RoundRefereesForm_EventRefs, eventName, roundName);

            // The report button is hidden in every case, so its click handler is never reached
            // from this form.
            butReportRefUsage.Visible = false;
        }

        #endregion

        #region Internals

        private void SetupGrid(GridManager gridMgr, DataGridView grid, bool bHideRatings, ref string persistedCols)
        {
            // Grid columns are added in a fixed order, and Division and RefRating are added only
            // under their conditions.
            gridMgr.InitialzeGrid(grid, true, false, GridManager.GridFontSize.Small);
            grid.MultiSelect = true;

            var fullNameCol = gridMgr.AddTextColumn(GridColumnID.FullName, Strings.GridColumnHeader_Name, Strings.GridColumnDesc_Name);
            gridMgr.SetColumnRequired(GridColumnID.FullName);
            fullNameCol.FillWeight = 4f;
            fullNameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            var club1Col = gridMgr.AddTextColumn(GridColumnID.ClubAbbr, Strings.GridColumnHeader_Club1, Strings.GridColumnDesc_PrimaryClub);
            club1Col.FillWeight = 2f;
            club1Col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            if (m_pres.ShowDivisions)
            {
                var divisionCol = gridMgr.AddTextColumn(GridColumnID.Division, Strings.GridColumnHeader_Division, Strings.GridColumnDesc_Division);
                divisionCol.FillWeight = 2f;
                divisionCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            var countryCol = gridMgr.AddTextColumn(GridColumnID.Country, Strings.GridColumnHeader_Country, Strings.GridColumnDesc_Country);
            countryCol.FillWeight = 1f;
            countryCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            if (!bHideRatings)
            {
                var refRatingCol = gridMgr.AddTextColumn(GridColumnID.RefRating, Strings.GridColumnHeader_RefRating, Strings.GridColumnDesc_RefRating);
                refRatingCol.FillWeight = 1f;
                refRatingCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // Rating cells hold display text, so sorting that column goes through a sorter
                // built from the presenter's rating factory and authority abbreviation.
                gridMgr.SetColumnSorter(GridColumnID.RefRating, new RefRatingGridColumnSorter(m_pres, m_pres.AuthData.RefRatingFactory, m_pres.AuthData.AuthAbbr));
            }
            // Done initializing columns

            bool bColsRestored = gridMgr.LoadColumns(persistedCols);

            // With no saved layout, defaults are applied: club hidden, the rest shown. These
            // defaults are saved straight away so the static field is no longer empty.
            if (!bColsRestored)
            {
                gridMgr.SetColumnVisible(GridColumnID.FullName, true);
                gridMgr.SetColumnVisible(GridColumnID.ClubAbbr, false);
                gridMgr.SetColumnVisible(GridColumnID.Division, true);
                gridMgr.SetColumnVisible(GridColumnID.Country, true);
                gridMgr.SetColumnVisible(GridColumnID.RefRating, true);

                persistedCols = gridMgr.SaveColumns();
            }
        }

        /// <summary>
        /// Clears and refills one grid, sorts it by full name and leaves no row selected.
        /// UpdateCounts reads both grids. While the constructor fills the first grid, the round
        /// grid is still empty, so its count shows 0 until the second call.
        /// </summary>
        private void PopulateGrid(GridManager gridMgr, DataGridView grid, IEnumerable<Referee> refs)
        {
            grid.Rows.Clear();

            // Rows are collected first and added in one AddRange call rather than one at a time.
            var rows = new List<DataGridViewRow>();

            foreach (var r in refs)
            {
                rows.Add(RefereeToGridRow(r, gridMgr));
            }
            grid.Rows.AddRange(rows.ToArray());

            gridMgr.SetSortColumn(GridColumnID.FullName);
            gridMgr.ReSortGrid();

            grid.ClearSelection();
            gridMgr.ResizeColumnsToContents();

            UpdateCounts();
        }

        private DataGridViewRow RefereeToGridRow(Referee r, GridManager gridMgr)
        {
            // The click handlers cast row.Tag back to Referee, so every row must come from
            // CreateRow with the referee.
            var row = gridMgr.CreateRow(r);

            gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.MakeLongName(r.Person));
            // A missing club, division or country shows as an empty cell rather than failing.
            gridMgr.SetCellValue(row, GridColumnID.ClubAbbr, r.Club1 == null ? "" : r.Club1.ShortName);
            gridMgr.SetCellValue(row, GridColumnID.Division, r.Division == null ? "" : r.Division.Abbreviation);
            gridMgr.SetCellValue(row, GridColumnID.Country, r.Country == null ? "" : r.Country.Abbreviation);
            // The rating shown is for the presenter's weapon. A referee with no rating for it
            // shows the General_Unrated text.
            var rating = r.GetRating(m_pres.Weapon);
            gridMgr.SetCellValue(row, GridColumnID.RefRating, rating == null ? Strings.General_Unrated : rating.ToString());

            return row;
        }

        private void UpdateCounts()
        {
            lblAllRefs.Text = string.Format(Strings.RoundRefereesForm_Present, gridTournRefs.Rows.Count);
            lblRoundRefs.Text = string.Format(Strings.RoundRefereesForm_RefsToUse, gridRoundRefs.Rows.Count);
        }

        #endregion

        #region EventHandling
        /// <summary>
        /// Also wired to a double-click on gridTournRefs.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if (m_pres.ReadOnly)
                return;

            // Clearing the round grid's selection first means only the moved referees end up
            // selected there.
            gridRoundRefs.ClearSelection();

            // Moved rows are removed only after the loop, because removing them while iterating
            // SelectedRows would change that collection.
            List<DataGridViewRow> rowsToRemove = new List<DataGridViewRow>();

            foreach (DataGridViewRow row in gridTournRefs.SelectedRows)
            {
                Referee r = (Referee)row.Tag;

                DataGridViewRow newRow = RefereeToGridRow(r, m_roundGridMgr);
                gridRoundRefs.Rows.Add(newRow);
                newRow.Selected = true;

                rowsToRemove.Add(row);
            }

            foreach (var row in rowsToRemove)
            {
                gridTournRefs.Rows.Remove(row);
            }

            gridTournRefs.ClearSelection();

            // Only the receiving grid is re-sorted, since removing rows leaves the source grid's
            // order intact.
            m_roundGridMgr.ReSortGrid();
            UpdateCounts();
        }

        /// <summary>
        /// Mirrors butAdd_Click, and is also wired to a double-click on gridRoundRefs. Each referee
        /// must pass CanRemoveRef to move.
        /// </summary>
        private void butRemove_Click(object sender, EventArgs e)
        {
            if (m_pres.ReadOnly)
                return;

            gridTournRefs.ClearSelection();

            List<Referee> restrictedRefs = new List<Referee>();
            List<DataGridViewRow> rowsToRemove = new List<DataGridViewRow>();

            foreach (DataGridViewRow row in gridRoundRefs.SelectedRows)
            {
                Referee r = (Referee)row.Tag;

                if (m_pres.CanRemoveRef(r))
                {
                    DataGridViewRow newRow = RefereeToGridRow(r, m_tournGridMgr);
                    gridTournRefs.Rows.Add(newRow);
                    newRow.Selected = true;

                    rowsToRemove.Add(row);
                }
                else
                {
                    // A refused referee keeps its row in the round grid and is named in the
                    // warning below.
                    restrictedRefs.Add(r);
                }
            }
            if (restrictedRefs.Any())
            {
                // The warning lists one long name per line under the CantRemove text. For example,
                // two refused referees give the header, a blank line, then two names.
                StringBuilder msg = new StringBuilder();
                msg.AppendLine(Strings.RoundRefereesForm_CantRemove);
                msg.AppendLine();
                restrictedRefs.ForEach((Referee r) => msg.AppendLine(NameBuilder.MakeLongName(r.Person)));
                UIUtil.ShowWarning(msg.ToString());
            }

            foreach (var row in rowsToRemove)
            {
                gridRoundRefs.Rows.Remove(row);
            }

            gridRoundRefs.ClearSelection();

            m_tournGridMgr.ReSortGrid();
            UpdateCounts();
        }

        private void butAddTournRefs_Click(object sender, EventArgs e)
        {
            if (m_pres.ReadOnly)
                return;

            // The grid is not changed here. New rows appear only if the presenter, given
            // RefereesToAdd, calls UpdateAfterRefereesAdded.
            using (AddRefereeForm f = new AddRefereeForm(m_pres.UnitOfWork, m_pres.Tournament))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    m_pres.OnAddRefereesToTournament(f.RefereesToAdd);
                }
            }
        }

        private void butReportRefUsage_Click(object sender, EventArgs e)
        {
            using (ReportForm rf = new ReportForm(new ValneTix.UI.Reports.RefereeUsageReport(m_pres.ParentEvent, false)))
            {
                rf.ShowDialog();
            }
        }
        #endregion

        #region IRoundRefsView Members
        /// <summary>
        /// Added rows go to the left grid unselected, then that grid is re-sorted and both counts
        /// refresh.
        /// </summary>
        public void UpdateAfterRefereesAdded(IEnumerable<Referee> addedRefs)
        {
            foreach (Referee r in addedRefs)
            {
                DataGridViewRow row = RefereeToGridRow(r, m_tournGridMgr);
                gridTournRefs.Rows.Add(row);
            }

            m_tournGridMgr.ReSortGrid();

            UpdateCounts();
        }

        public bool WarnRefereeAlreadyInTournament(Person per)
        {
            string str = string.Format(Strings.RoundRefereesForm_AlreadyReffing, NameBuilder.MakeLongName(per));

            // Returns true only if the user picks OK in the warning.
            return (UIUtil.ShowOkCancelWarning(str) == DialogResult.OK);
        }
        #endregion

        #region PUBLIC
        /// <summary>
        /// butOk has DialogResult OK, so the dialog closes after this handler runs. Every row in
        /// the round grid is passed, selected or not.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            // Gather up the selected refs.
            List<Referee> refs = new List<Referee>();

            foreach (DataGridViewRow row in gridRoundRefs.Rows)
            {
                refs.Add((Referee)row.Tag);
            }

            m_pres.OnSaveChanges(refs);
        }

        /// <summary>
        /// Runs on every close, including Cancel, so column changes persist even when referee
        /// changes are discarded.
        /// </summary>
        private void RoundRefereesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            s_tournGridPersistedCols = m_tournGridMgr.SaveColumns();
            s_roundGridPersistedCols = m_roundGridMgr.SaveColumns();
        }

        /// <summary>
        /// Rewrites the text of both saved layouts: "ClubAbbr/1" becomes "ClubAbbr/0" and
        /// "Country/0" becomes "Country/1". Empty strings stay empty. Only grids set up after this
        /// call see the change.
        /// </summary>
        public static void ApplyFIESettings()
        {
            s_tournGridPersistedCols = s_tournGridPersistedCols.Replace("ClubAbbr/1", "ClubAbbr/0").Replace("Country/0", "Country/1");
            s_roundGridPersistedCols = s_roundGridPersistedCols.Replace("ClubAbbr/1", "ClubAbbr/0").Replace("Country/0", "Country/1");
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private Label lblTitle;
        private Button butAddTournRefs;
        private Button butOk;
        private Button butCancel;
        private Label lblAllRefs;
        private DataGridView gridTournRefs;
        private DataGridView gridRoundRefs;
        private Button butAdd;
        private Label lblRoundRefs;
        private Button butRemove;
        private Button butReportRefUsage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ControlBox is false and CancelButton is butCancel, so the dialog closes
        /// through butOk, butCancel or the Escape key.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RoundRefereesForm));
            this.lblTitle = new Label();
            this.butAddTournRefs = new Button();
            this.butOk = new Button();
            this.butCancel = new Button();
            this.lblAllRefs = new Label();
            this.gridTournRefs = new DataGridView();
            this.gridRoundRefs = new DataGridView();
            this.butAdd = new Button();
            this.lblRoundRefs = new Label();
            this.butRemove = new Button();
            this.butReportRefUsage = new Button();
            ((ISupportInitialize)this.gridTournRefs).BeginInit();
            ((ISupportInitialize)this.gridRoundRefs).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // butAddTournRefs
            // 
            resources.ApplyResources(this.butAddTournRefs, "butAddTournRefs");
            this.butAddTournRefs.Name = "butAddTournRefs";
            this.butAddTournRefs.UseVisualStyleBackColor = true;
            this.butAddTournRefs.Click += new EventHandler(this.butAddTournRefs_Click);
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = DialogResult.OK;
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // lblAllRefs
            // 
            resources.ApplyResources(this.lblAllRefs, "lblAllRefs");
            this.lblAllRefs.Name = "lblAllRefs";
            // 
            // gridTournRefs
            // 
            resources.ApplyResources(this.gridTournRefs, "gridTournRefs");
            this.gridTournRefs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTournRefs.Name = "gridTournRefs";
            this.gridTournRefs.ReadOnly = true;
            this.gridTournRefs.DoubleClick += new EventHandler(this.butAdd_Click);
            // 
            // gridRoundRefs
            // 
            resources.ApplyResources(this.gridRoundRefs, "gridRoundRefs");
            this.gridRoundRefs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRoundRefs.Name = "gridRoundRefs";
            this.gridRoundRefs.ReadOnly = true;
            this.gridRoundRefs.DoubleClick += new EventHandler(this.butRemove_Click);
            // 
            // butAdd
            // 
            resources.ApplyResources(this.butAdd, "butAdd");
            this.butAdd.Image = Properties.Graphics.RightArrow;
            this.butAdd.Name = "butAdd";
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new EventHandler(this.butAdd_Click);
            // 
            // lblRoundRefs
            // 
            resources.ApplyResources(this.lblRoundRefs, "lblRoundRefs");
            this.lblRoundRefs.Name = "lblRoundRefs";
            // 
            // butRemove
            // 
            resources.ApplyResources(this.butRemove, "butRemove");
            this.butRemove.Image = Properties.Graphics.LeftArrow;
            this.butRemove.Name = "butRemove";
            this.butRemove.UseVisualStyleBackColor = true;
            this.butRemove.Click += new EventHandler(this.butRemove_Click);
            // 
            // butReportRefUsage
            // 
            resources.ApplyResources(this.butReportRefUsage, "butReportRefUsage");
            this.butReportRefUsage.Image = Properties.Graphics.Referee;
            this.butReportRefUsage.Name = "butReportRefUsage";
            this.butReportRefUsage.Tag = "RefReport";
            this.butReportRefUsage.UseVisualStyleBackColor = true;
            this.butReportRefUsage.Click += new EventHandler(this.butReportRefUsage_Click);
            // 
            // RoundRefereesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.butReportRefUsage);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.lblRoundRefs);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.gridRoundRefs);
            this.Controls.Add(this.gridTournRefs);
            this.Controls.Add(this.lblAllRefs);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butAddTournRefs);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "RoundRefereesForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.RoundRefereesForm_FormClosing);
            ((ISupportInitialize)this.gridTournRefs).EndInit();
            ((ISupportInitialize)this.gridRoundRefs).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
