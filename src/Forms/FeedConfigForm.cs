/*
 * Dialog that lists a tournament's feeds and lets the user add, edit and delete them, and switch
 * the local monitor process on or off. The FeedConfigPresenter receives this form as its view and
 * calls back EditFeed to show the modal EditFeedForm. Each accepted add, edit or delete is
 * followed by SaveChanges and a matching change to the list box. The on/off panel is hidden when
 * AppInitializer.UseServer is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Presenters;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    class FeedConfigForm : FTForm, IFeedConfigView
    {
        private FeedConfigPresenter m_pres;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbFeeds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butEdit;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Panel panelOnOff;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.Panel panel1;

        public FeedConfigForm(long tournID)
        {
            // The presenter is created before InitializeComponent, so it exists by the time the
            // list is filled below.
            m_pres = new FeedConfigPresenter(this, tournID);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            // The list holds the Feed objects themselves, so SelectedItem can be cast back to Feed
            // in the handlers.
            this.lbFeeds.Items.AddRange(m_pres.Feeds.ToArray());

            if (AppInitializer.UseServer)
            {
                this.panelOnOff.Visible = false;    //cannot turn the monitor on and off when using a server
            }
            else
            {
                // The radio events are already wired, so these assignments fire
                // OnToggleRemoteMonitor. Because the radios match IsRunning, that call neither
                // starts nor stops the process.
                rbOn.Checked = FTMonitorProcess.IsRunning;
                rbOff.Checked = !rbOn.Checked;
                this.panelOnOff.BackColor = rbOn.Checked ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightCoral;
            }
        }

        /// <summary>
        /// Both radios raise this handler, once for the one unchecked and once for the one checked.
        /// The IsRunning tests turn the second call into a no-op.
        /// </summary>
        private void OnToggleRemoteMonitor(object sender, EventArgs e)
        {
            if (rbOn.Checked && !FTMonitorProcess.IsRunning)
            {
                if (!FTMonitorProcess.IsInstalled)
                {
                    UIUtil.ShowWarning(Properties.Strings.RemoteMonitorConfigForm_NotInstalled);
                    // Setting rbOff re-enters this handler; since the monitor is not running, that
                    // call only recolours the panel.
                    rbOff.Checked = true;
                }
                else if (!FTMonitorProcess.Start())
                {
                    rbOff.Checked = true;
                }
            }
            else if (rbOff.Checked && FTMonitorProcess.IsRunning)
            {
                FTMonitorProcess.Shutdown();
            }

            this.panelOnOff.BackColor = rbOn.Checked ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightCoral;
        }

        private void lbFeeds_DoubleClick(object sender, EventArgs e)
        {
            butEdit_Click(sender, e);
        }

        private void butAdd_Click(object sender, EventArgs e)
        {
            Feed feed = m_pres.CreateFeed(Properties.Strings.FeedConfigForm_NewFeed);
            if (feed != null)
            {
                lbFeeds.Items.Add(feed);
                m_pres.SaveChanges();
            }
        }

        private void butEdit_Click(object sender, EventArgs e)
        {
            Feed feed = lbFeeds.SelectedItem as Feed;
            if (feed == null)
            {
                return;
            }

            if(m_pres.EditFeed(feed))
            {
                m_pres.SaveChanges();
                // Removing the feed and inserting it again at the same index makes the ListBox
                // redraw the edited item's text.
                int index = lbFeeds.Items.IndexOf(feed);
                lbFeeds.Items.Remove(feed);
                lbFeeds.Items.Insert(index, feed);
            }
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            Feed feed = lbFeeds.SelectedItem as Feed;
            if (feed == null)
            {
                return;
            }

            if(UIUtil.ShowYesNoPrompt(string.Format(Properties.Strings.FeedConfigForm_ConfirmDeleteFeed, feed.Name),
                                        Properties.Strings.FeedConfigForm_ConfirmDelete, true))
            {
                // The feed is deleted and saved before it leaves the list, and only after a yes
                // answer.
                m_pres.DeleteFeed(feed);
                m_pres.SaveChanges();
                lbFeeds.Items.Remove(feed);
            }
        }

        #region IFeedConfigView Members

        /// <summary>
        /// Called by the presenter; it returns true only when the edit dialog closes with OK.
        /// </summary>
        public bool EditFeed(Feed f)
        {
            using (EditFeedForm form = new EditFeedForm(m_pres, f))
            {
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedConfigForm));
            this.lbFeeds = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.butDelete = new System.Windows.Forms.Button();
            this.butEdit = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            this.panelOnOff = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelOnOff.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFeeds
            // 
            resources.ApplyResources(this.lbFeeds, "lbFeeds");
            this.lbFeeds.FormattingEnabled = true;
            this.lbFeeds.Name = "lbFeeds";
            this.lbFeeds.DoubleClick += new System.EventHandler(this.lbFeeds_DoubleClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Name = "butDelete";
            this.butDelete.UseVisualStyleBackColor = true;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butEdit
            // 
            resources.ApplyResources(this.butEdit, "butEdit");
            this.butEdit.Name = "butEdit";
            this.butEdit.UseVisualStyleBackColor = true;
            this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
            // 
            // butAdd
            // 
            resources.ApplyResources(this.butAdd, "butAdd");
            this.butAdd.Name = "butAdd";
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // panelOnOff
            // 
            resources.ApplyResources(this.panelOnOff, "panelOnOff");
            this.panelOnOff.BackColor = System.Drawing.Color.LightCoral;
            this.panelOnOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOnOff.Controls.Add(this.label4);
            this.panelOnOff.Controls.Add(this.rbOn);
            this.panelOnOff.Controls.Add(this.rbOff);
            this.panelOnOff.Name = "panelOnOff";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rbOn
            // 
            resources.ApplyResources(this.rbOn, "rbOn");
            this.rbOn.Name = "rbOn";
            this.rbOn.TabStop = true;
            this.rbOn.UseVisualStyleBackColor = true;
            this.rbOn.CheckedChanged += new System.EventHandler(this.OnToggleRemoteMonitor);
            // 
            // rbOff
            // 
            resources.ApplyResources(this.rbOff, "rbOff");
            this.rbOff.Name = "rbOff";
            this.rbOff.TabStop = true;
            this.rbOff.UseVisualStyleBackColor = true;
            this.rbOff.CheckedChanged += new System.EventHandler(this.OnToggleRemoteMonitor);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lbFeeds);
            this.panel1.Controls.Add(this.butAdd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.butEdit);
            this.panel1.Controls.Add(this.butDelete);
            this.panel1.Name = "panel1";
            // 
            // FeedConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelOnOff);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeedConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.panelOnOff.ResumeLayout(false);
            this.panelOnOff.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
