/*
 * Shows one elimination bout as a compact tile: a table label coloured by table size, the bout ID,
 * both competitor names, the strip, the referee, the printed and fencing flags, and a status
 * light. The owning ActiveBoutList builds the tile and calls PopulateRefereeList, SetViewModel and
 * RefreshBout on it. SetViewModel only swaps the reference, so the display changes on the next
 * RefreshBout. User edits are written straight into the view model and reported through the
 * parent's OnBoutPropertiesEdited. Clicks on non-input parts are forwarded to the parent. The
 * m_bRefreshing flag keeps control changes made during a refresh from being treated as user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix;
using ValneTix.UI.Properties;


namespace ValneTix.UI.Forms
{
    class ActiveBoutControl : UserControl
    {
        private ActiveBoutList m_parentList;
        private ElimBoutViewModel m_bout;
        private bool m_bRefreshing;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Panel panelTable;
        private System.Windows.Forms.Label lblCompetitor1;
        private System.Windows.Forms.Label lblCompetitor2;
        private System.Windows.Forms.ComboBox cbReferee;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.Panel panelComps;
        private System.Windows.Forms.Label lblStrip;
        private System.Windows.Forms.TextBox txtStrip;
        private System.Windows.Forms.CheckBox chkPrinted;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkFencing;
        private System.Windows.Forms.Button butSetupTeamMatch;
        private System.Windows.Forms.Panel panelBoutID;
        private System.Windows.Forms.Label lblBoutID;

        #region Constructors

        public ActiveBoutControl(ActiveBoutList parent, ElimBoutViewModel bout)
        {
            m_parentList = parent;
            m_bout = bout;
            InitializeComponent();
            // Pins the tile to 306x58, the same as the MinimumSize set in InitializeComponent,
            // after resources have been applied.
            Size = new Size(306, 58);

            FontFixer.FixFonts(this);
            if (m_bout.IsTeamBout)
            {
                //team elim bouts don't have a list of referees to choose from. They get referees from the matrix
                //so hide the referee dropdowns and change the text to say they can be setup from the Round page

                cbReferee.Visible = false;
                lblRef.Visible = false;
                butSetupTeamMatch.Visible = true;
            }
            else
            {
                butSetupTeamMatch.Visible = false;
                // For individual bouts the drop-down stays visible but can be locked, depending on
                // the view model.
                cbReferee.Enabled = bout.CanChangeReferee;
            }

            // The referee list is still empty here; ActiveBoutList fills it later with
            // PopulateRefereeList and refreshes again.
            RefreshBout();
        }

        #endregion

        public void SetViewModel(ElimBoutViewModel vm)
        {
            m_bout = vm;
        }

        public int QuickID
        {
            get { return m_bout.QuickID; }
        }

        public void RefreshBout()
        {
            // Setting Checked or Text below raises the control events, which could lead back here
            // through the handlers. The flag stops that nesting, and the handlers check the same
            // flag so the changes are not pushed back to the presenter.
            if (m_bRefreshing)
            {
                return;
            }
            m_bRefreshing = true;

            lblTable.Text = TreeTableNameBuilder.BuildShortName(m_bout.Table.Tree, m_bout.TableNum, true);
            SetTableColor();
            lblBoutID.Text = m_bout.QuickID.ToString();
            // IDs of five or more digits, such as 10000, switch to a different font from FTFonts.
            // The font is not switched back here.
            if (m_bout.QuickID > 9999)
            {
                lblBoutID.Font = FTFonts.GetSansSerifFont(8, true);
            }
            lblCompetitor1.Text = m_bout.TopCompetitor.Name;
            lblCompetitor2.Text = m_bout.BottomCompetitor.Name;
            chkFencing.Checked = m_bout.OnStrip;
            chkPrinted.Checked = m_bout.Printed;

            // Leaves text the user is typing untouched; the typed value is committed in
            // txtStrip_Leave.
            if (!txtStrip.Focused)
            {
                txtStrip.Text = m_bout.StripNum;
            }

            // The same rule applies to the referee box while it has focus.
            if (!cbReferee.Focused)
            {
                if (m_bout.Referee1 == null)
                {
                    cbReferee.Text = "";
                }
                else
                {
                    cbReferee.SelectedItem = m_bout.Referee1;
                }
            }

            if (m_bout.OnStrip)
            {
                lblStatus.BackColor = Color.Blue;
                lblStatus.ForeColor = Color.White;
                lblStatus.Text = Strings.ActiveBoutControl_Fencing;
            }
            else
            {
                bool bFound = false;

                if (m_bout.StartTime.HasValue)
                {
                    // The result is positive only when the start is still ahead. For a start at
                    // 14:30 with the time now 14:22:15, ts is 7:45, so the label reads "07:45".
                    // For a start 25 minutes away, the formatted clock time is shown instead.
                    TimeSpan ts = m_bout.StartTime.Value - DateTime.Now;
                    if (ts > TimeSpan.Zero)
                    {
                        if (ts.TotalMinutes > 10)
                        {
                            lblStatus.Text = String.Format(Strings.ActiveBoutControl_FencingAtTime,
                                                            m_bout.StartTime.Value.ToShortTimeString());
                        }
                        else
                        {
                            lblStatus.Text = String.Format("{0:00}:{1:00}", ts.Minutes, ts.Seconds);
                        }
                        lblStatus.BackColor = Color.LightSalmon;
                        lblStatus.ForeColor = Color.Black;
                        bFound = true;
                    }
                }

                // Reached when there is no start time or when it has already passed; the bout is
                // then shown as ready.
                if (!bFound)
                {
                    lblStatus.BackColor = Color.Green;
                    lblStatus.ForeColor = Color.White;
                    lblStatus.Text = Strings.ActiveBoutControl_Ready;
                }
            }

            m_bRefreshing = false;
        }

        //colors are unique for each table size regardless of which tree it's on. 512s are the same as 16s
        private void SetTableColor()
        {
            Color back, fore;

            // Every branch assigns both colours. A size with no case of its own, such as 6, falls
            // to the default and gets the same colours as 32.
            switch (m_bout.Table.TableSize)
            {
                case 2:
                    back = Color.Gold;
                    fore = Color.Black;
                    break;

                case 4:
                    back = Color.Brown;
                    fore = Color.White;
                    break;

                case 8:
                    // Only a table of 8 on tree 1 of a DE tree is green; every other table of 8 is
                    // purple.
                    if (m_bout.Table.Tree.ElimType == EliminationType.DE && m_bout.TreeNum == 1)
                    {
                        back = Color.Green;     
                    }
                    else
                    {
                        back = Color.Purple;
                    }
                    fore = Color.White;
                    break;

                case 16:
                case 512:
                    // A table of 16 or 512 turns green only on tree 1 of an SE tree; otherwise it
                    // is orange.
                    if (m_bout.Table.Tree.ElimType == EliminationType.SE && m_bout.TreeNum == 1)
                    {
                        back = Color.Green;
                        fore = Color.White;
                    }
                    else
                    {
                        back = Color.Orange;
                        fore = Color.Black;
                    }
                    break;

                case 32:
                case 1024:
                    back = Color.Blue;
                    fore = Color.White;
                    break;

                case 64:
                case 2048:
                    back = Color.Yellow;
                    fore = Color.Black;
                    break;

                case 128:
                case 4096:
                    back = Color.Red;
                    fore = Color.White;
                    break;

                case 256:
                case 8192:
                    back = Color.Green;
                    fore = Color.White;
                    break;

                default:
                    back = Color.Blue;
                    fore = Color.White;
                    break;
            }

            lblTable.ForeColor = fore;
            lblTable.BackColor = back;
        }


        public void PopulateRefereeList(IEnumerable<RefereeViewModel> roundRefs)
        {
            // Item layout: a blank at index 0, then the round's referees, then the New entry last.
            // The referee handlers rely on the New entry being the last index.
            cbReferee.Items.Clear();
            cbReferee.Items.Add("");    //a blank entry allows the ref to be cleared out

            foreach (RefereeViewModel rrvm in roundRefs)
            {
                cbReferee.Items.Add(rrvm);
            }

            //add the special new ref entry
            cbReferee.Items.Add(Strings.General_NewReferee);

            // Matches on ID rather than on the object, so a freshly supplied list of view models
            // still finds the bout's referee. SingleOrDefault throws if two referees share that
            // ID.
            RefereeViewModel rr = m_bout.Referee1 == null ? null :
                                     roundRefs.SingleOrDefault(rrn => rrn.ID == m_bout.Referee1.ID);
            
            if (rr == null)
            {
                //if blank table or the ref was cleared from the referee on the DB fencer list, set the selection back to blank
                cbReferee.SelectedIndex = 0;
            }
            else
            {
                cbReferee.SelectedItem = rr;
            }
        }

        #region Event handlers

        private void chkFencing_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bRefreshing)
            {
                return;
            }

            // Refreshes the tile after the edit, because the status label depends on OnStrip.
            m_bout.OnStrip = chkFencing.Checked;
            m_parentList.OnBoutPropertiesEdited(m_bout);
            RefreshBout();
        }

        private void chkPrinted_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bRefreshing)
            {
                return;
            }

            m_bout.Printed = chkPrinted.Checked;
            m_parentList.OnBoutPropertiesEdited(m_bout);
        }

        private void txtStrip_Leave(object sender, EventArgs e)
        {
            if (m_bRefreshing)
            {
                return;
            }
            // Stores the trimmed text, so input made only of spaces becomes an empty strip.
            m_bout.StripNum = txtStrip.Text.Trim();
            m_parentList.OnBoutPropertiesEdited(m_bout);
        }

        private void cbReferee_DropDownClosed(object sender, EventArgs e)
        {
            if (m_bRefreshing)
            {
                return;
            }

            RefereeViewModel rr;

            // The last index is the New entry; the presenter creates the referee from a fresh
            // NameBuilder.
            if (cbReferee.SelectedIndex == cbReferee.Items.Count - 1)
            {
                //clicked the special "New..."entry
                rr = m_parentList.OnNewReferee(new NameBuilder());
            }
            else
            {
                // The blank entry is a string, so the cast gives null and the referee is cleared.
                rr = cbReferee.SelectedItem as RefereeViewModel;
            }

            //if selection was blank, clear the referee
            m_bout.Referee1 = rr;
            m_parentList.OnBoutPropertiesEdited(m_bout);
        }

        private void cbReferee_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A choice made in the open list, and the New entry, are handled by cbReferee_DropDownClosed.
            if (m_bRefreshing || cbReferee.DroppedDown || cbReferee.SelectedIndex == cbReferee.Items.Count - 1)
            {
                return;
            }

            // Handles selections made while the list is closed, for example with the arrow keys.
            m_bout.Referee1 = cbReferee.SelectedItem as RefereeViewModel;
            m_parentList.OnBoutPropertiesEdited(m_bout);
        }

        private void cbReferee_Format(object sender, ListControlConvertEventArgs e)
        {
            RefereeViewModel rr = e.ListItem as RefereeViewModel;
            if (rr != null)
            {
                // Supplies the display text for referee items; the blank and New strings are shown
                // unchanged.
                e.Value = RefereeFormatter.Format(rr);
            }
        }

        private void butSetupTeamMatch_Click(object sender, EventArgs e)
        {
            m_parentList.OnSetupTeamMatch(m_bout);
        }

        /// <summary>
        /// allows the parent flow panel to get click/double click event when clicking on the background, label, or other parts of the control that aren't buttons, etc.
        /// </summary>
        private void ActiveBoutControl_Click(object sender, EventArgs e)
        {
            m_parentList.OnBoutClicked(m_bout);
        }

        private void ActiveBoutControl_DoubleClick(object sender, EventArgs e)
        {
            // A double click opens the bout editor through the presenter, using the bout's ID.
            m_parentList.OnBoutDoubleClicked(m_bout);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Almost every label and panel sends Click and DoubleClick to the tile's handlers. The
        /// checkboxes, text box, combo box and button do not, so using them does not select the
        /// bout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveBoutControl));
            this.lblTable = new System.Windows.Forms.Label();
            this.panelTable = new System.Windows.Forms.Panel();
            this.lblCompetitor1 = new System.Windows.Forms.Label();
            this.lblCompetitor2 = new System.Windows.Forms.Label();
            this.cbReferee = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblRef = new System.Windows.Forms.Label();
            this.panelComps = new System.Windows.Forms.Panel();
            this.lblStrip = new System.Windows.Forms.Label();
            this.txtStrip = new System.Windows.Forms.TextBox();
            this.chkPrinted = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkFencing = new System.Windows.Forms.CheckBox();
            this.butSetupTeamMatch = new System.Windows.Forms.Button();
            this.panelBoutID = new System.Windows.Forms.Panel();
            this.lblBoutID = new System.Windows.Forms.Label();
            this.panelTable.SuspendLayout();
            this.panelComps.SuspendLayout();
            this.panelBoutID.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTable
            // 
            resources.ApplyResources(this.lblTable, "lblTable");
            this.lblTable.BackColor = System.Drawing.Color.Blue;
            this.lblTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable.ForeColor = System.Drawing.Color.White;
            this.lblTable.Name = "lblTable";
            this.lblTable.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.lblTable.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // panelTable
            // 
            resources.ApplyResources(this.panelTable, "panelTable");
            this.panelTable.Controls.Add(this.lblTable);
            this.panelTable.Name = "panelTable";
            this.panelTable.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.panelTable.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // lblCompetitor1
            // 
            resources.ApplyResources(this.lblCompetitor1, "lblCompetitor1");
            this.lblCompetitor1.AutoEllipsis = true;
            this.lblCompetitor1.BackColor = System.Drawing.SystemColors.Window;
            this.lblCompetitor1.Name = "lblCompetitor1";
            this.lblCompetitor1.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.lblCompetitor1.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // lblCompetitor2
            // 
            resources.ApplyResources(this.lblCompetitor2, "lblCompetitor2");
            this.lblCompetitor2.AutoEllipsis = true;
            this.lblCompetitor2.BackColor = System.Drawing.SystemColors.Window;
            this.lblCompetitor2.Name = "lblCompetitor2";
            this.lblCompetitor2.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.lblCompetitor2.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // cbReferee
            // 
            resources.ApplyResources(this.cbReferee, "cbReferee");
            this.cbReferee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReferee.FormattingEnabled = true;
            this.cbReferee.Name = "cbReferee";
            this.cbReferee.DropDownClosed += new System.EventHandler(this.cbReferee_DropDownClosed);
            this.cbReferee.SelectionChangeCommitted += new System.EventHandler(this.cbReferee_SelectionChangeCommitted);
            this.cbReferee.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.label1.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.lblStatus.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // lblRef
            // 
            resources.ApplyResources(this.lblRef, "lblRef");
            this.lblRef.Name = "lblRef";
            this.lblRef.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.lblRef.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // panelComps
            // 
            resources.ApplyResources(this.panelComps, "panelComps");
            this.panelComps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelComps.Controls.Add(this.label1);
            this.panelComps.Controls.Add(this.lblCompetitor1);
            this.panelComps.Controls.Add(this.lblCompetitor2);
            this.panelComps.Name = "panelComps";
            this.panelComps.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.panelComps.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // lblStrip
            // 
            resources.ApplyResources(this.lblStrip, "lblStrip");
            this.lblStrip.Name = "lblStrip";
            this.lblStrip.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.lblStrip.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // txtStrip
            // 
            resources.ApplyResources(this.txtStrip, "txtStrip");
            this.txtStrip.Name = "txtStrip";
            this.txtStrip.Leave += new System.EventHandler(this.txtStrip_Leave);
            // 
            // chkPrinted
            // 
            resources.ApplyResources(this.chkPrinted, "chkPrinted");
            this.chkPrinted.Name = "chkPrinted";
            this.chkPrinted.UseVisualStyleBackColor = true;
            this.chkPrinted.CheckedChanged += new System.EventHandler(this.chkPrinted_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.label5.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            // 
            // chkFencing
            // 
            resources.ApplyResources(this.chkFencing, "chkFencing");
            this.chkFencing.Name = "chkFencing";
            this.chkFencing.UseVisualStyleBackColor = true;
            this.chkFencing.CheckedChanged += new System.EventHandler(this.chkFencing_CheckedChanged);
            // 
            // butSetupTeamMatch
            // 
            resources.ApplyResources(this.butSetupTeamMatch, "butSetupTeamMatch");
            this.butSetupTeamMatch.Name = "butSetupTeamMatch";
            this.butSetupTeamMatch.UseVisualStyleBackColor = true;
            this.butSetupTeamMatch.Click += new System.EventHandler(this.butSetupTeamMatch_Click);
            // 
            // panelBoutID
            // 
            resources.ApplyResources(this.panelBoutID, "panelBoutID");
            this.panelBoutID.Controls.Add(this.lblBoutID);
            this.panelBoutID.Name = "panelBoutID";
            // 
            // lblBoutID
            // 
            resources.ApplyResources(this.lblBoutID, "lblBoutID");
            this.lblBoutID.BackColor = System.Drawing.Color.Black;
            this.lblBoutID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBoutID.ForeColor = System.Drawing.Color.White;
            this.lblBoutID.Name = "lblBoutID";
            // 
            // ActiveBoutControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Menu;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtStrip);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panelBoutID);
            this.Controls.Add(this.chkFencing);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkPrinted);
            this.Controls.Add(this.lblStrip);
            this.Controls.Add(this.panelComps);
            this.Controls.Add(this.lblRef);
            this.Controls.Add(this.panelTable);
            this.Controls.Add(this.cbReferee);
            this.Controls.Add(this.butSetupTeamMatch);
            this.MinimumSize = new System.Drawing.Size(306, 58);
            this.Name = "ActiveBoutControl";
            this.Click += new System.EventHandler(this.ActiveBoutControl_Click);
            this.DoubleClick += new System.EventHandler(this.ActiveBoutControl_DoubleClick);
            this.panelTable.ResumeLayout(false);
            this.panelComps.ResumeLayout(false);
            this.panelBoutID.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
