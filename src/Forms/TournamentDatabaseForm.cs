/*
 * Lets the user pick a stored tournament, and hide, unhide or delete tournaments. All data comes
 * from and goes back through a TournamentDatabasePresenter. PopulateList rebuilds the list view
 * from the presenter, keeps the current selection and any column sort, and then calls
 * UpdateButtons. Every action ends by repopulating the list. The caller reads the outcome from
 * DialogResult: OK, from the load button or a double-click, means SelectedTournamentID is valid,
 * and Retry comes from the second load button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.Model.Core;
using ValneTix.UI.Forms;

namespace ValneTix.UI.Forms
{
    internal class TournamentDatabaseForm : FTForm
    {
        /// <summary>
        /// A value of -1 means no column header has been clicked yet, so the list keeps the
        /// newest-first start-date order that PopulateList produces.
        /// </summary>
        private int m_curSortCol = -1;
        /// <summary>
        /// This list is indexed by column number: entry i sorts column i. The order must therefore
        /// match the column order set in InitializeComponent, which is name, start date, end date,
        /// location.
        /// </summary>
        private readonly List<ListViewColumnSorter> m_colSorters = new List<ListViewColumnSorter>();
        private TournamentDatabasePresenter m_pres;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button butLoad;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvTournaments;
        private System.Windows.Forms.CheckBox chkShowHidden;
        private System.Windows.Forms.Button butHide;
        private System.Windows.Forms.Button butShow;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colStartDate;
        private System.Windows.Forms.ColumnHeader colLocation;
        private System.Windows.Forms.ColumnHeader colEndDate;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butLoadFtx;

        public TournamentDatabaseForm()
        {
            // The presenter is created and registered before the controls are built.
            m_pres = new TournamentDatabasePresenter(null);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            ListViewColumnSorter sorter;
            sorter = new StringListViewColumnSorter();
            sorter.ColumnNum = 0;
            m_colSorters.Add(sorter);
            sorter = new DateTimeListViewColumnSorter();
            sorter.ColumnNum = 1;
            m_colSorters.Add(sorter);
            sorter = new DateTimeListViewColumnSorter();
            sorter.ColumnNum = 2;
            m_colSorters.Add(sorter);
            sorter = new StringListViewColumnSorter();
            sorter.ColumnNum = 3;
            m_colSorters.Add(sorter);


            PopulateList();
        }

        private void PopulateList()
        {
            IEnumerable<Tournament> tournaments = m_pres.GetTournaments(chkShowHidden.Checked);
            
            // The selected Tournament is captured before the list is cleared, so it can be
            // selected again among the rebuilt items.
            Tournament curSelection = null;
            if (lvTournaments.SelectedItems.Count > 0)
            {
                curSelection = lvTournaments.SelectedItems[0].Tag as Tournament;
            }
            
            lvTournaments.Items.Clear();
            // Rows are added newest start date first. This order stands unless a column sort is
            // active.
            foreach (Tournament t in tournaments.OrderByDescending(tt => tt.StartDate).ToList())
            {
                ListViewItem item = new ListViewItem();
                item.Text = t.Name;
                // Each date sub-item keeps its DateTime in Tag next to the short-date text shown
                // on screen.
                item.SubItems.Add(t.StartDate.ToShortDateString()).Tag = t.StartDate;
                item.SubItems.Add(t.EndDate.ToShortDateString()).Tag = t.EndDate;
                item.SubItems.Add(t.Location);
                if (t.Hidden)
                {
                    // Hidden tournaments are listed only when chkShowHidden is checked, and they
                    // are grayed so they stand out.
                    item.ForeColor = System.Drawing.Color.Gray;
                }
                item.Tag = t;
                lvTournaments.Items.Add(item);
                // The saved selection is matched with == against each tournament from the
                // presenter.
                if (t == curSelection)
                {
                    item.Selected = true;
                }
            }

            // A column sorter is applied again only if the user has chosen one.
            if (m_curSortCol != -1)
            {
                lvTournaments.Sort();
            }

            UpdateButtons();
        }


        /// <summary>
        /// Enables and disables controls based on application state.
        /// </summary>
        private void UpdateButtons()
        {
            if (lvTournaments.SelectedItems.Count == 0)
            {
                butHide.Enabled = false;
                butShow.Enabled = false;
                butDelete.Enabled = false;
                butLoad.Enabled = false;
            }
            else
            {
                Tournament t = (Tournament) lvTournaments.SelectedItems[0].Tag;
                // Hide and Show are mutually exclusive. Which one is enabled depends on the
                // selected tournament's Hidden flag.
                butHide.Enabled = !t.Hidden;
                butShow.Enabled = t.Hidden;
                butDelete.Enabled = true;
                butLoad.Enabled = true;
            }

            // Check-in mode overrides the selection rules above and disables every editing button.
            // The plain load button keeps its state.
            if (AppInitializer.CheckInMode)
            {
                butHide.Enabled = false;
                butShow.Enabled = false;
                butDelete.Enabled = false;
                butLoadFtx.Enabled = false;
            }            
        }

        /// <summary>
        /// Repopulates the form list.
        /// </summary>
        private void chkShowHidden_CheckedChanged(object sender, EventArgs e)
        {
            PopulateList();
        }

        private void lvTournaments_DoubleClick(object sender, EventArgs e)
        {
            // The form closes only when exactly one row is selected, so SelectedTournamentID has
            // an item to read.
            if (lvTournaments.SelectedItems.Count != 1)
                return;

            this.DialogResult = DialogResult.OK;
        }

        private void butHide_Click(object sender, EventArgs e)
        {
            Tournament tournament = (Tournament) lvTournaments.SelectedItems[0].Tag;

            m_pres.SetHidden(tournament, true);
            // Rebuilding the list after the flag change means a newly hidden tournament disappears
            // unless hidden ones are shown. Focus then returns to the list.
            PopulateList();
            lvTournaments.Focus();
        }

        private void butShow_Click(object sender, EventArgs e)
        {
            Tournament tournament = (Tournament) lvTournaments.SelectedItems[0].Tag;
            m_pres.SetHidden(tournament, false);

            PopulateList();
            lvTournaments.Focus();
        }

        private void lvTournaments_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }


        private void butDelete_Click(object sender, EventArgs e)
        {
            Tournament toDelete = (Tournament) lvTournaments.SelectedItems[0].Tag;

            // Deletion needs two confirmations. The first one defaults to No.
            if (MessageBox.Show(Properties.Strings.TournamentDatabaseForm_ConfrimDelete +
                                Environment.NewLine + toDelete.Name + Environment.NewLine + Environment.NewLine +
                                Properties.Strings.TournamentDatabaseForm_ConfirmDelete2,
                                Properties.Strings.TournamentDatabaseForm_ConfirmDeleteTitle,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) ==
                DialogResult.Yes)
            {
                if (UIUtil.ShowYesNoPrompt(Properties.Strings.TournamentDatabaseForm_ConfirmDelete3,
                                           Properties.Strings.TournamentDatabaseForm_ConfirmDeleteTitle, true))
                {
                    // The wait cursor is shown only while the presenter deletes.
                    Cursor.Current = Cursors.WaitCursor;
                    m_pres.DeleteTournament(toDelete);
                    Cursor.Current = Cursors.Default;

                    PopulateList();
                }
            }
        }

        /// <summary>
        /// Reads the first selected row, so it is only valid after the dialog closes with a
        /// selection.
        /// </summary>
        public long SelectedTournamentID
        {
            get
            {
                Tournament selected = (Tournament) lvTournaments.SelectedItems[0].Tag;
                return selected.ID;
            }
        }

        private void lvTournaments_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column again flips between ascending and descending and
            // sorts at once.
            if (m_curSortCol == e.Column)
            {
                if (m_colSorters[e.Column].SortOrder == SortOrder.Ascending)
                {
                    m_colSorters[e.Column].SortOrder = SortOrder.Descending;
                }
                else
                {
                    m_colSorters[e.Column].SortOrder = SortOrder.Ascending;
                }

                lvTournaments.Sort();
            }
            else
            {
                // Assigning ListViewItemSorter makes the list sort with that sorter. The sorter
                // keeps whatever order it had from its last use.
                m_curSortCol = e.Column;
                lvTournaments.ListViewItemSorter = m_colSorters[e.Column];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both load buttons close the dialog by their DialogResult, OK or Retry, with no click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TournamentDatabaseForm));
            this.butLoad = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lvTournaments = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colStartDate = new System.Windows.Forms.ColumnHeader();
            this.colEndDate = new System.Windows.Forms.ColumnHeader();
            this.colLocation = new System.Windows.Forms.ColumnHeader();
            this.chkShowHidden = new System.Windows.Forms.CheckBox();
            this.butHide = new System.Windows.Forms.Button();
            this.butShow = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butLoadFtx = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butLoad
            // 
            resources.ApplyResources(this.butLoad, "butLoad");
            this.butLoad.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butLoad.Name = "butLoad";
            this.butLoad.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.Text = Properties.Strings.Button_Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lvTournaments
            // 
            resources.ApplyResources(this.lvTournaments, "lvTournaments");
            this.lvTournaments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colStartDate,
            this.colEndDate,
            this.colLocation});
            this.lvTournaments.FullRowSelect = true;
            this.lvTournaments.GridLines = true;
            this.lvTournaments.HideSelection = false;
            this.lvTournaments.MultiSelect = false;
            this.lvTournaments.Name = "lvTournaments";
            this.lvTournaments.UseCompatibleStateImageBehavior = false;
            this.lvTournaments.View = System.Windows.Forms.View.Details;
            this.lvTournaments.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvTournaments_ColumnClick);
            this.lvTournaments.SelectedIndexChanged += new System.EventHandler(this.lvTournaments_SelectedIndexChanged);
            this.lvTournaments.DoubleClick += new System.EventHandler(this.lvTournaments_DoubleClick);
            // 
            // colName
            // 
            this.colName.Text = Properties.Strings.TournamentDatabaseForm_Name;
            resources.ApplyResources(this.colName, "colName");
            // 
            // colStartDate
            // 
            this.colStartDate.Text = Properties.Strings.TournamentDatabaseForm_StartDate;
            resources.ApplyResources(this.colStartDate, "colStartDate");
            // 
            // colEndDate
            // 
            this.colEndDate.Text = Properties.Strings.TournamentDatabaseForm_EndDate;
            resources.ApplyResources(this.colEndDate, "colEndDate");
            // 
            // colLocation
            // 
            resources.ApplyResources(this.colLocation, "colLocation");
            // 
            // chkShowHidden
            // 
            resources.ApplyResources(this.chkShowHidden, "chkShowHidden");
            this.chkShowHidden.Name = "chkShowHidden";
            this.chkShowHidden.Text = Properties.Strings.TournamentDatabaseForm_ShowHidden;
            this.chkShowHidden.UseVisualStyleBackColor = true;
            this.chkShowHidden.CheckedChanged += new System.EventHandler(this.chkShowHidden_CheckedChanged);
            // 
            // butHide
            // 
            resources.ApplyResources(this.butHide, "butHide");
            this.butHide.Name = "butHide";
            this.butHide.Text = Properties.Strings.TournamentDatabaseForm_Hide;
            this.butHide.UseVisualStyleBackColor = true;
            this.butHide.Click += new System.EventHandler(this.butHide_Click);
            // 
            // butShow
            // 
            resources.ApplyResources(this.butShow, "butShow");
            this.butShow.Name = "butShow";
            this.butShow.Text = Properties.Strings.TournamentDatabaseForm_Unhide;
            this.butShow.UseVisualStyleBackColor = true;
            this.butShow.Click += new System.EventHandler(this.butShow_Click);
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Name = "butDelete";
            this.butDelete.Text = Properties.Strings.Button_Delete;
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butLoadFtx
            // 
            resources.ApplyResources(this.butLoadFtx, "butLoadFtx");
            this.butLoadFtx.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.butLoadFtx.Name = "butLoadFtx";
            this.butLoadFtx.UseVisualStyleBackColor = true;
            // 
            // TournamentDatabaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.butLoadFtx);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butShow);
            this.Controls.Add(this.butHide);
            this.Controls.Add(this.chkShowHidden);
            this.Controls.Add(this.lvTournaments);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TournamentDatabaseForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
