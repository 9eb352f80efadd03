/*
 * Shows the referee assignments of a set of elimination bouts in three read-only grids on tabs: by
 * referee (one row per referee in a bout, sorted by last name then start time), by time (then
 * strip), and by strip (then time). The constructor stores the bouts and event, builds the
 * controls, sets the affiliation check boxes from static preferences, and then creates the rows of
 * all three grids without cell text. UpdateCurrentTab fills the cells of the selected grid only,
 * on load, on each tab change and on each check box change. It reads each row's Tag back as either
 * an EliminationBout or a RefInBout, the two kinds of object handed to CreateRow. Print sends the
 * selected grid, as currently shown, to the report printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;
using ValneTix.Common;


namespace ValneTix.UI.Forms {
	/// <summary>
	/// Form to display a report of Referee calls for a given list of elimination bouts.
	/// </summary>
	public class ElimRefereeCallReportForm : Form {

        #region User Preferences
        /// <summary>Show Clubs in grid</summary>
        [FTPreferenceAttribute("CallReport", "ShowClubs")]
        static bool s_bShowClubs = true;

        /// <summary>Show Divisions in grid</summary>
        [FTPreferenceAttribute("CallReport", "ShowDivisions")]
        static bool s_bShowDivisions = true;

        /// <summary>Show Countries in grid</summary>
        [FTPreferenceAttribute("CallReport", "ShowCountries")]
        static bool s_bShowCountries = true;
        #endregion

        #region Member Variables
        /// <summary>Grid management for by time tab</summary>
        GridManager m_gridByTimeMgr;
        /// <summary>Grid management for by strip tab</summary>
        GridManager m_gridByStripMgr;
        /// <summary>Grid management for by ref tab</summary>
        GridManager m_gridByRefMgr;
        /// <summary>List of bouts used to populate the grids</summary>
        IEnumerable<EliminationBout> m_bouts;

        /// <summary>
        /// Supplies the authority that decides whether divisions can be shown, and the event header
        /// used when printing.
        /// </summary>
        FencingEvent m_event;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private DataGridView gridByTime;
        private Button butOk;
        private Button butPrint;
        private System.Windows.Forms.CheckBox chkClubs;
        private System.Windows.Forms.CheckBox chkDivisions;
        private System.Windows.Forms.CheckBox chkCountries;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private TabControl tabControl;
        private TabPage tabByTime;
        private TabPage tabByStrip;
        private DataGridView gridByStrip;
        private Panel panelBottom;
        private TabPage tabByRef;
        private DataGridView gridByRef;
        /// <summary>
        /// Pairs one referee with one bout so that a bout with several referees yields one row per
        /// referee in the by-referee grid; these objects are the Tags of that grid's rows.
        /// </summary>
        private class RefInBout
        {
            public Referee Referee;
            public EliminationBout Bout;
        };
        #endregion

        /// <summary>
        /// Constructor for the form
        /// </summary>
        /// <param name="bouts">Bouts to use for the report</param>
		public ElimRefereeCallReportForm(IEnumerable<EliminationBout> bouts, FencingEvent ev) {
			// m_bouts must be set before the grid builders below enumerate it, and
			// InitializeComponent must run before the check boxes are touched because it creates
			// them and wires their handlers.
			m_bouts = bouts;
            m_event = ev;
			InitializeComponent();
			FontFixer.FixFonts(this);

            // The event's authority decides whether the divisions check box can be used at all.
            IAuthorityData authData = AuthDataFactory.GetAuthData(ev.Authority);
            // A change of Checked here fires the handler, which calls UpdateCurrentTab while the
            // grids still have no rows, so that refresh does nothing.
            chkClubs.Checked = s_bShowClubs;
            chkDivisions.Enabled = authData.HasDivisions;
            // If the preference is true but the authority has no divisions, the box stays
            // unchecked and disabled, and because Checked does not change, the handler does not
            // run and the stored preference is kept for a later event.
            chkDivisions.Checked = s_bShowDivisions && authData.HasDivisions;
            chkCountries.Checked = s_bShowCountries;

            #region Initialize the grids
            // Initialize the grids
            InitializeByRefGrid();
            // Grids are built after the check boxes are set so that the settings are already in
            // place when the load event fills the cells.
            InitializeByTimeGrid();
            InitializeByStripGrid();
            #endregion
		}

        #region Grid Initialization
        /// <summary>
        /// Initialize the by referee grid management and view
        /// </summary>
        private void InitializeByRefGrid() {
            //
            // Create the GridManager object
            //
            m_gridByRefMgr = new GridManager();
            m_gridByRefMgr.InitialzeGrid(gridByRef, false, false, GridManager.GridFontSize.Small);

            //
            // Add all of the needed columns
            //
            m_gridByRefMgr.AddTextColumn(GridColumnID.BoutRef1, Strings.GridColumnHeader_Referee, Strings.GridColumnDesc_Referee);
            // Only the by-referee grid has this column; UpdateBoutRow fills it with Video or
            // Referee for each row.
            m_gridByRefMgr.AddTextColumn(GridColumnID.RefOrVideo, Strings.GridColumnHeader_RefereeOrVideo, Strings.GridColumnDesc_RefereeOrVideo);
            m_gridByRefMgr.AddTextColumn(GridColumnID.AssignedStrip, Strings.GridColumnHeader_StripNum, Strings.GridColumnDesc_StripNum);
            m_gridByRefMgr.AddTextColumn(GridColumnID.BoutTime, Strings.GridColumnHeader_StripTime, Strings.GridColumnDesc_StripTime);
            m_gridByRefMgr.AddTextColumn(GridColumnID.BoutComp1, Strings.GridColumnHeader_Competitor1, Strings.GridColumnDesc_Competitor1);
            m_gridByRefMgr.AddTextColumn(GridColumnID.BoutComp2, Strings.GridColumnHeader_Competitor2, Strings.GridColumnDesc_Competitor2);

            //
            // End Add columns
            //
            //
            m_gridByRefMgr.SetGridUnsortable();
            gridByRef.AllowUserToResizeColumns = true;

            // Each non-null referee slot of each bout adds one entry, e.g. a bout with Referee1
            // and Referee2 set gives two rows and a bout with no referees gives none.
            var refInBouts = new List<RefInBout>();
            foreach (var eb in m_bouts)
            {
                if (eb.Referee1 != null)
                    refInBouts.Add(new RefInBout { Referee = eb.Referee1, Bout = eb });
                if (eb.Referee2 != null)
                    refInBouts.Add(new RefInBout { Referee = eb.Referee2, Bout = eb });
                if (eb.Referee3 != null)
                    refInBouts.Add(new RefInBout { Referee = eb.Referee3, Bout = eb });
                if (eb.Referee4 != null)
                    refInBouts.Add(new RefInBout { Referee = eb.Referee4, Bout = eb });
            }

            // OrderBy is stable, so ties keep the bout order and slot order; a null StartTime
            // sorts before any time, and every referee must have a Person for the LastName key.
            List<RefInBout> sortedRefInBouts = refInBouts.OrderBy(rib => rib.Referee.Person.LastName).ThenBy(b => b.Bout.StartTime).ToList();
            foreach (RefInBout rBout in sortedRefInBouts)
            {
                // Add a row for each bout
                var row = m_gridByRefMgr.CreateRow(rBout);
                // The row has no text yet; UpdateBoutRow fills it when this tab is refreshed.
                gridByRef.Rows.Add(row);
            }
        }

        /// <summary>
        /// Initialize the by time grid management and view
        /// </summary>			
		private void InitializeByTimeGrid() {
            //
            // Create the GridManager object
            //
            m_gridByTimeMgr = new GridManager();
            m_gridByTimeMgr.InitialzeGrid(gridByTime, false, false, GridManager.GridFontSize.Small);
			//
			// Add all of the needed columns
			//
            m_gridByTimeMgr.AddTextColumn(GridColumnID.BoutTime, Strings.GridColumnHeader_StripTime, Strings.GridColumnDesc_StripTime);
			// This grid and the by-strip grid show only referee slots 1 and 2, headed Referee and
			// Video.
			m_gridByTimeMgr.AddTextColumn(GridColumnID.AssignedStrip, Strings.GridColumnHeader_StripNum, Strings.GridColumnDesc_StripNum);
			m_gridByTimeMgr.AddTextColumn(GridColumnID.BoutComp1,Strings.GridColumnHeader_Competitor1,Strings.GridColumnDesc_Competitor1);
            m_gridByTimeMgr.AddTextColumn(GridColumnID.BoutComp2, Strings.GridColumnHeader_Competitor2, Strings.GridColumnDesc_Competitor2);
            m_gridByTimeMgr.AddTextColumn(GridColumnID.BoutRef1, Strings.GridColumnHeader_Referee, Strings.GridColumnDesc_Referee);
            m_gridByTimeMgr.AddTextColumn(GridColumnID.BoutRef2, Strings.GridColumnHeader_Video, Strings.GridColumnDesc_Video);
			//
			// End Add columns
			//
			//
            m_gridByTimeMgr.SetGridUnsortable();
            gridByTime.AllowUserToResizeColumns = true;

            // StripNum is compared as text, so strip "10" sorts before strip "9" when two bouts
            // share a start time.
            List<EliminationBout> sortedBouts = m_bouts.OrderBy(b => b.StartTime).ThenBy(b => b.StripNum).ToList();
            foreach (EliminationBout eb in sortedBouts) {
				// Add a row for each bout
                var row = m_gridByTimeMgr.CreateRow(eb);
                gridByTime.Rows.Add(row);
			}
		}

        /// <summary>
        /// Initialize the by strip grid management and view
        /// </summary>
        private void InitializeByStripGrid() {
            //
            // Create the GridManager object
            //
            m_gridByStripMgr = new GridManager();
            m_gridByStripMgr.InitialzeGrid(gridByStrip, false, false, GridManager.GridFontSize.Small);

            //
            // Add all of the needed columns
            //
			m_gridByStripMgr.AddTextColumn(GridColumnID.AssignedStrip, Strings.GridColumnHeader_StripNum, Strings.GridColumnDesc_StripNum);
			m_gridByStripMgr.AddTextColumn(GridColumnID.BoutTime, Strings.GridColumnHeader_StripTime, Strings.GridColumnDesc_StripTime);
            m_gridByStripMgr.AddTextColumn(GridColumnID.BoutComp1, Strings.GridColumnHeader_Competitor1, Strings.GridColumnDesc_Competitor1);
            m_gridByStripMgr.AddTextColumn(GridColumnID.BoutComp2, Strings.GridColumnHeader_Competitor2, Strings.GridColumnDesc_Competitor2);
            m_gridByStripMgr.AddTextColumn(GridColumnID.BoutRef1, Strings.GridColumnHeader_Referee, Strings.GridColumnDesc_Referee);
            m_gridByStripMgr.AddTextColumn(GridColumnID.BoutRef2, Strings.GridColumnHeader_Video, Strings.GridColumnDesc_Video);
			//
			// End Add columns
			//

            //
            // Set unsortable
            //
            m_gridByStripMgr.SetGridUnsortable();
            gridByStrip.AllowUserToResizeColumns = true;

            // Same keys as the by-time grid in the opposite order, so all bouts on one strip
            // appear together in time order.
            List<EliminationBout> sortedBouts = m_bouts.OrderBy(b => b.StripNum).ThenBy(b => b.StartTime).ToList();
            foreach (EliminationBout eb in sortedBouts) {
				// Add a row for each bout
                var row = m_gridByStripMgr.CreateRow(eb);
                gridByStrip.Rows.Add(row);
			}
		}

        /// <summary>
        /// Reset the bouts and reload any changes into grids
        /// </summary>
        private void UpdateCurrentTab() {
            // Only the selected grid is refreshed; the others get current text when they are
            // selected through SelectedIndexChanged.
            GridManager gridMgr;
            DataGridView dgv;
            //
            // Determine which grid is the current view
            //
            if (tabControl.SelectedTab == tabByTime) {
                // By time is the current view
                dgv = gridByTime;
                gridMgr = m_gridByTimeMgr;
            } else if (tabControl.SelectedTab == tabByStrip) {
                // By strip is the current view
                dgv = gridByStrip;
                gridMgr = m_gridByStripMgr;
            } else {
                // By ref is the current view
                dgv = gridByRef;
                gridMgr = m_gridByRefMgr;
            }

            //
            // Update the rows
            //
            foreach (DataGridViewRow row in dgv.Rows) {
                RefInBout rBout = null;
                // Rows of the by-time and by-strip grids carry a bout; by-referee rows carry a
                // RefInBout, so every row's Tag must be one of these two types.
                EliminationBout bout = row.Tag as EliminationBout;
                if (bout == null) {
                    rBout = (RefInBout)row.Tag;
                    bout = rBout.Bout;
                }
                // rBout stays null for bout-based rows, which tells UpdateBoutRow which referee
                // columns to fill.
                UpdateBoutRow(row, gridMgr, bout, rBout);
            }
        }

        /// <summary>
        /// Update/Set the bouts cells in the given row
        /// </summary>
        /// <param name="row">Row to update</param>
        /// <param name="gridMgr">Grid management for the row</param>
        /// <param name="bout">Bout associated with the row</param>
        private void UpdateBoutRow(DataGridViewRow row, GridManager gridMgr, EliminationBout bout, RefInBout rib) {
            // Start time and strip
            // By, Ref, Comp, Comp, Ref, Ref
            gridMgr.SetCellValue(row, GridColumnID.AssignedStrip, bout.StripNum ?? "");
            // A bout with no start time shows an empty cell, and one with no strip shows an empty
            // strip cell; times are formatted in the current culture's short time form.
            gridMgr.SetCellValue(row, GridColumnID.BoutTime, bout.StartTime == null ? string.Empty : bout.StartTime.Value.ToShortTimeString());

            // Competitors
            string sName1 = NameBuilder.BuildName(bout.Competitor1, false) + " " +
                            AffiliationBuilder.Build(chkClubs.Checked ? bout.Competitor1.Club1 : null,
                                                     chkClubs.Checked ? bout.Competitor1.Club2 : null,
                                                     chkDivisions.Checked ? bout.Competitor1.Division : null,
                                                     chkCountries.Checked ? bout.Competitor1.Country : null,
                                                     true);
            // Each affiliation part is passed only when its check box is ticked, e.g. with clubs
            // off and countries on only the country reaches AffiliationBuilder; Competitor1 must
            // not be null because its fields are read directly.
            gridMgr.SetCellValue(row, GridColumnID.BoutComp1, sName1);
            string sName2 = NameBuilder.BuildName(bout.Competitor2, false) + " " +
                            AffiliationBuilder.Build(chkClubs.Checked ? bout.Competitor2.Club1 : null,
                                                     chkClubs.Checked ? bout.Competitor2.Club2 : null,
                                                     chkDivisions.Checked ? bout.Competitor2.Division : null,
                                                     chkCountries.Checked ? bout.Competitor2.Country : null,
                                                     true);
            gridMgr.SetCellValue(row, GridColumnID.BoutComp2, sName2);

            // Referees
            if (rib == null) {
                // Bout-based rows show slot 1 under Referee and slot 2 under Video; slots 3 and 4
                // appear only on the by-referee tab.
                gridMgr.SetCellValue(row, GridColumnID.BoutRef1, BuildRefName(bout.Referee1));
                gridMgr.SetCellValue(row, GridColumnID.BoutRef2, BuildRefName(bout.Referee2));
            } else {
                // A row is labelled Video only when its referee equals bout.Referee2 by ==; a
                // referee taken from slot 1, 3 or 4 is labelled Referee.
                bool bIsVideo = (rib.Referee == bout.Referee2);
                gridMgr.SetCellValue(row, GridColumnID.BoutRef1, BuildRefName(rib.Referee));
                gridMgr.SetCellValue(row, GridColumnID.RefOrVideo, bIsVideo ? Strings.General_Video : Strings.General_Referee);
            }
            
        }

        /// <summary>
        /// Returns an empty string for an empty slot; unlike competitors, referees are built with
        /// only their first club.
        /// </summary>
        private string BuildRefName(Referee r) {
            if (r == null) {
                return "";
            }
            return NameBuilder.BuildName(r, false) + " " +
                            AffiliationBuilder.Build(chkClubs.Checked ? r.Club1 : null,
                                                     null,
                                                     chkDivisions.Checked ? r.Division : null,
                                                     chkCountries.Checked ? r.Country : null,
                                                     true);
        }
        #endregion



        #region Control Event Handlers
        //-------------------------------------
        // Controls Event Handlers
        //-------------------------------------

        #region Form-level event handlers

        /// <summary>
        /// Update the current grid view on load
        /// </summary>
        private void CallReportForm_Load(object sender, EventArgs e) {
            // Fills the grid of the tab selected at start, the by-referee tab, which is added
            // first to the tab control.
            UpdateCurrentTab();
        }
        #endregion

        #region Tab event handlers
        /// <summary>
        /// Rows of the newly selected grid are rebuilt from the bouts so they match the current
        /// check box settings.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateCurrentTab();
        }
        #endregion

        #region Button event handlers
        /// <summary>
        /// Print the current tab's roster to the normal report printer
        /// </summary>
        private void butPrint_Click(object sender, EventArgs e) {
            DataGridView dgv;
            if (tabControl.SelectedTab == tabByTime) {
                dgv = gridByTime;
            } else if (tabControl.SelectedTab == tabByStrip) {
                dgv = gridByStrip;
            } else {
                dgv = gridByRef;
            }

            // The title is a fixed string; the grid is printed with the text it currently shows,
            // so the check box settings carry over to the printout.
            ReportHeader header = Report.GetEventReportHeader("Referee Call Report", "", m_event);
            PrintUtil.PrintReportGrid(header, dgv, 1, null);
        }
        #endregion

        #region Check box event handlers
        /// <summary>
        /// Display settings persisted for next instance
        /// </summary>
        private void chkClubs_CheckedChanged(object sender, EventArgs e) {
            // The static field is updated so a later instance of the form opens with this setting;
            // only the visible grid is refreshed now.
            s_bShowClubs = chkClubs.Checked;
            UpdateCurrentTab();
        }

        /// <summary>
        /// Display settings persisted for next instance
        /// </summary>
        private void chkDivisions_CheckedChanged(object sender, EventArgs e) {
            // Also runs when the constructor changes Checked, so the stored preference follows the
            // box from then on.
            s_bShowDivisions = chkDivisions.Checked;
            UpdateCurrentTab();
        }

        /// <summary>
        /// Display settings persisted for next instance
        /// </summary>
        private void chkCountries_CheckedChanged(object sender, EventArgs e) {
            // Refreshes only the selected tab, like the other two check box handlers.
            s_bShowCountries = chkCountries.Checked;
            UpdateCurrentTab();
        }
        #endregion

        #endregion // Control Event Handlers

        #region FIE Settings

        /// <summary>
        /// Sets the three preferences to show only countries; it affects only forms constructed
        /// afterward, since the constructor reads these fields once.
        /// </summary>
        public static void ApplyFIESettings() {
            s_bShowClubs = false;
            s_bShowDivisions = false;
            s_bShowCountries = true;
        }
        #endregion
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposes the container's components when called from Dispose() rather than from a
            // finalizer, then lets the base class release the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElimRefereeCallReportForm));
            this.gridByTime = new System.Windows.Forms.DataGridView();
            this.butOk = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.chkClubs = new System.Windows.Forms.CheckBox();
            this.chkDivisions = new System.Windows.Forms.CheckBox();
            this.chkCountries = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabByRef = new System.Windows.Forms.TabPage();
            this.gridByRef = new System.Windows.Forms.DataGridView();
            this.tabByTime = new System.Windows.Forms.TabPage();
            this.tabByStrip = new System.Windows.Forms.TabPage();
            this.gridByStrip = new System.Windows.Forms.DataGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridByTime)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabByRef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridByRef)).BeginInit();
            this.tabByTime.SuspendLayout();
            this.tabByStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridByStrip)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridByTime
            // 
            resources.ApplyResources(this.gridByTime, "gridByTime");
            this.gridByTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridByTime.Name = "gridByTime";
            this.gridByTime.ReadOnly = true;
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // chkClubs
            // 
            resources.ApplyResources(this.chkClubs, "chkClubs");
            this.chkClubs.Name = "chkClubs";
            this.chkClubs.UseVisualStyleBackColor = true;
            this.chkClubs.CheckedChanged += new System.EventHandler(this.chkClubs_CheckedChanged);
            // 
            // chkDivisions
            // 
            resources.ApplyResources(this.chkDivisions, "chkDivisions");
            this.chkDivisions.Name = "chkDivisions";
            this.chkDivisions.UseVisualStyleBackColor = true;
            this.chkDivisions.CheckedChanged += new System.EventHandler(this.chkDivisions_CheckedChanged);
            // 
            // chkCountries
            // 
            resources.ApplyResources(this.chkCountries, "chkCountries");
            this.chkCountries.Name = "chkCountries";
            this.chkCountries.UseVisualStyleBackColor = true;
            this.chkCountries.CheckedChanged += new System.EventHandler(this.chkCountries_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.chkClubs);
            this.flowLayoutPanel1.Controls.Add(this.chkDivisions);
            this.flowLayoutPanel1.Controls.Add(this.chkCountries);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabByRef);
            this.tabControl.Controls.Add(this.tabByTime);
            this.tabControl.Controls.Add(this.tabByStrip);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabByRef
            // 
            resources.ApplyResources(this.tabByRef, "tabByRef");
            this.tabByRef.Controls.Add(this.gridByRef);
            this.tabByRef.Name = "tabByRef";
            this.tabByRef.UseVisualStyleBackColor = true;
            // 
            // gridByRef
            // 
            resources.ApplyResources(this.gridByRef, "gridByRef");
            this.gridByRef.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridByRef.Name = "gridByRef";
            this.gridByRef.ReadOnly = true;
            // 
            // tabByTime
            // 
            resources.ApplyResources(this.tabByTime, "tabByTime");
            this.tabByTime.Controls.Add(this.gridByTime);
            this.tabByTime.Name = "tabByTime";
            this.tabByTime.UseVisualStyleBackColor = true;
            // 
            // tabByStrip
            // 
            resources.ApplyResources(this.tabByStrip, "tabByStrip");
            this.tabByStrip.Controls.Add(this.gridByStrip);
            this.tabByStrip.Name = "tabByStrip";
            this.tabByStrip.UseVisualStyleBackColor = true;
            // 
            // gridByStrip
            // 
            resources.ApplyResources(this.gridByStrip, "gridByStrip");
            this.gridByStrip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridByStrip.Name = "gridByStrip";
            this.gridByStrip.ReadOnly = true;
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.butOk);
            this.panelBottom.Controls.Add(this.butPrint);
            this.panelBottom.Controls.Add(this.flowLayoutPanel1);
            this.panelBottom.Name = "panelBottom";
            // 
            // ElimRefereeCallReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelBottom);
            this.Name = "ElimRefereeCallReportForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CallReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridByTime)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabByRef.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridByRef)).EndInit();
            this.tabByTime.ResumeLayout(false);
            this.tabByStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridByStrip)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

       
    }
}
