/*
 * Shows a modal dialog that edits one Feed in place. The constructor copies the feed's name,
 * chosen events, omitted item types, display flags and announcement settings into the controls.
 * Nothing is written back until butOk_Click, which checks the name, writes every value onto the
 * same Feed object, asks the presenter to save and closes with OK. The cancel button closes with
 * Cancel and leaves the feed untouched. Three Format handlers turn events, item types and
 * priorities into display text, while the list items stay the real objects that butOk_Click reads
 * back.
 */
using System;
using ValneTix.Presenters;
using ValneTix.Model;
using ValneTix.Model.Core;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// This form lets you configure the Feed.
    /// </summary>
    public class EditFeedForm : Form
    {        
        /// <summary>
        /// The feed being edited; butOk_Click assigns straight onto this object, so the caller sees
        /// the changes without any copy step.
        /// </summary>
        private Feed m_feed;
        /// <summary>
        /// Supplies the events offered in the list and persists the edited feed through
        /// SaveChanges.
        /// </summary>
        private FeedConfigPresenter m_pres;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox lbEvents;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFeedName;
        private System.Windows.Forms.Button butSelNoneEvents;
        private System.Windows.Forms.Button butSelAllEvents;
        private System.Windows.Forms.CheckBox chkShowTimes;
        private System.Windows.Forms.CheckBox chkShowRefs;
        private System.Windows.Forms.CheckBox chkShowCountries;
        private System.Windows.Forms.CheckBox chkShowClubs;
        private System.Windows.Forms.CheckBox chkShowStrips;
        private System.Windows.Forms.CheckBox chkShowDivs;
        private System.Windows.Forms.CheckBox chkShowEntireTableau;
        private System.Windows.Forms.CheckBox chkShowRatings;
        private System.Windows.Forms.CheckedListBox lbItemFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageEvents;
        private System.Windows.Forms.TabPage tabPageDisplay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPageItems;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button butSelNoneItems;
        private System.Windows.Forms.Button butSelAllItems;
        private System.Windows.Forms.TabPage tabAnnouncement;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button butClearAnnouncement;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbAnnouncementPriority;
        private System.Windows.Forms.TextBox txtAnnouncement;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtAnnouncementTime;
        private System.Windows.Forms.CheckBox chkShowPoolsBeforeScores;

        public EditFeedForm(FeedConfigPresenter pres, Feed f)
        {
            m_pres = pres;
            m_feed = f;
            // Must run before any control is touched below, because the control fields are only
            // created inside InitializeComponent.
            InitializeComponent();
            FontFixer.FixFonts(this);

            txtFeedName.Text = f.Name;

            // Every event from the presenter is listed and is checked only if the feed already
            // holds it; events the feed holds that the presenter does not list are never shown, so
            // OK neither adds nor removes them.
            foreach (FencingEvent fe in pres.Events)
            {
                lbEvents.Items.Add(fe, f.Events.Contains(fe));
            }

            foreach (FeedItemType fit in Enum.GetValues(typeof (FeedItemType)))
            {
                // None and All are skipped, and MiniTableauPoolAssignments and
                // CurrentRoundSeedings are left out as well, so those four never get a checkbox.
                switch (fit)
                {
                    case FeedItemType.None:
                    case FeedItemType.All:
                        continue;
                    default:
                        if (fit != FeedItemType.MiniTableauPoolAssignments && fit != FeedItemType.CurrentRoundSeedings)
                        {
                            int i = lbItemFilter.Items.Add(fit);
                            // A box is checked when its bit is absent from OmittedItems, so
                            // checked means "shown"; with OmittedItems = Pools | PoolScores, those
                            // two start unchecked and the rest checked.
                            bool chk = (f.OmittedItems & fit) == FeedItemType.None;
                            lbItemFilter.SetItemChecked(i, chk);
                        }

                        break;
                }
            }

            // Each checkbox mirrors one FeedDisplayOption bit; butOk_Click rebuilds the flags from
            // these same boxes.
            chkShowRefs.Checked = (f.DisplayOptions & FeedDisplayOption.RefereeAssignments) == FeedDisplayOption.RefereeAssignments;
            chkShowStrips.Checked = (f.DisplayOptions & FeedDisplayOption.PoolStripAssignments) ==
                                    FeedDisplayOption.PoolStripAssignments;
            chkShowTimes.Checked = (f.DisplayOptions & FeedDisplayOption.PoolTimes) == FeedDisplayOption.PoolTimes;
            chkShowClubs.Checked = (f.DisplayOptions & FeedDisplayOption.Club) == FeedDisplayOption.Club;
            chkShowDivs.Checked = (f.DisplayOptions & FeedDisplayOption.Division) == FeedDisplayOption.Division;
            chkShowCountries.Checked = (f.DisplayOptions & FeedDisplayOption.Country) == FeedDisplayOption.Country;
            chkShowRatings.Checked = (f.DisplayOptions & FeedDisplayOption.Rating) == FeedDisplayOption.Rating;
            chkShowEntireTableau.Checked = (f.DisplayOptions & FeedDisplayOption.EntireTableau) ==
                                           FeedDisplayOption.EntireTableau;
            chkShowPoolsBeforeScores.Checked = (f.DisplayOptions & FeedDisplayOption.PoolsBeforeScores) ==
                                               FeedDisplayOption.PoolsBeforeScores;
            // Runs after the flags are read, so the authority's lack of divisions overrides a
            // stored Division bit; because the box is forced off, OK will clear that bit on save.
            if (!AuthDataFactory.GetAuthData(f.ParentTournament.Authority).HasDivisions)
            {
                chkShowDivs.Enabled = false;
                chkShowDivs.Checked = false;
            }
            // Same override for ratings: with no rating factory the Rating bit is shown off and
            // will be cleared by OK.
            if (AuthDataFactory.GetAuthData(f.ParentTournament.Authority).WeaponRatingFactory == null)
            {
                chkShowRatings.Enabled = false;
                chkShowRatings.Checked = false;
            }

            // Adds every Priority value as a boxed enum, so setting SelectedItem to the feed's
            // priority matches it by value.
            foreach (Priority priority in Enum.GetValues(typeof(Priority)))
            {
                cbAnnouncementPriority.Items.Add(priority);
            }

            cbAnnouncementPriority.SelectedItem = f.AnnouncementPriority;
            dtAnnouncementTime.Value = f.AnnouncementOffTime;
            txtAnnouncement.Text = f.AnnouncementMessage;
        }

        private void lbEvents_Format(object sender, ListControlConvertEventArgs e)
        {
            // Only the displayed text changes; the item itself stays the FencingEvent that
            // butOk_Click passes to AddEvent or RemoveEvent.
            FencingEvent fe = (FencingEvent) e.ListItem;
            e.Value = EventNameBuilder.Build(fe);
        }

        private void butSelAllEvents_Click(object sender, EventArgs e)
        {
            // Changes check states only; the feed is not touched until OK.
            for (int i = 0; i < lbEvents.Items.Count; i++)
            {
                lbEvents.SetItemChecked(i, true);
            }
        }

        private void butSelNoneEvents_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbEvents.Items.Count; i++)
            {
                lbEvents.SetItemChecked(i, false);
            }
        }

        private void lbItemFilter_Format(object sender, ListControlConvertEventArgs e)
        {
            FeedItemType ft = (FeedItemType) e.ListItem;
            // Maps each listed item type to its localized label; any type not named here keeps its
            // default text.
            switch (ft)
            {
                case FeedItemType.CompetitorLists:
                    e.Value = Strings.EditFeedForm_Competitor_check_in_lists;
                    break;
                case FeedItemType.AbsentCompetitorLists:
                    e.Value = Strings.EditFeedForm_Absent_competitor_lists;
                    break;
                case FeedItemType.PreliminarySeedings:
                    e.Value = Strings.EditFeedForm_Preliminary_seedings;
                    break;
                case FeedItemType.RoundSeedings:
                    e.Value = Strings.EditFeedForm_Current_round_seedings;
                    break;
                case FeedItemType.Tableaus:
                    e.Value = Strings.EditFeedForm_Elimination_tableaus;
                    break;
                case FeedItemType.Dashboard:
                    e.Value = Strings.EditFeedForm_DE_strip_assignments;
                    break;
                case FeedItemType.Pools:
                    e.Value = Strings.EditFeedForm_Pool_strip_assignments;
                    break;
                case FeedItemType.PoolScores:
                    e.Value = Strings.EditFeedForm_Pool_scores;
                    break;
                case FeedItemType.PoolResults:
                    e.Value = Strings.EditFeedForm_Results_so_far;
                    break;
                case FeedItemType.FinalResults:
                    e.Value = Strings.EditFeedForm_Final_results;
                    break;
                case FeedItemType.Announcements:
                    e.Value = Strings.EditFeedForm_Announcements;
                    break;
            }
        }

        /// <summary>
        /// Checking all item boxes means no item type will be omitted when OK is pressed.
        /// </summary>
        private void butSelAllItems_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbItemFilter.Items.Count; i++)
            {
                lbItemFilter.SetItemChecked(i, true);
            }
        }

        private void butSelNoneItems_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbItemFilter.Items.Count; i++)
            {
                lbItemFilter.SetItemChecked(i, false);
            }
        }

        private void butClearAnnouncement_Click(object sender, EventArgs e)
        {
            // Clears only the text box; the empty message reaches the feed only if OK is pressed.
            txtAnnouncement.Text = "";
        }

        private void cbAnnouncementPriority_Format(object sender, ListControlConvertEventArgs e)
        {
            Priority p = (Priority) e.ListItem;
            // Gives each priority its localized label while the item stays the Priority value read
            // back in butOk_Click.
            switch (p)
            {
                case Priority.Low:
                    e.Value = Strings.EditFeedForm_Low;
                    break;
                case Priority.Medium:
                    e.Value = Strings.EditFeedForm_Medium;
                    break;
                case Priority.High:
                    e.Value = Strings.EditFeedForm_High;
                    break;
            }
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            string feedName = txtFeedName.Text.Trim();
            // A name that is empty or only whitespace is rejected before any field is written, so
            // the dialog stays open and the feed is unchanged.
            if (feedName.Length == 0)
            {
                UIUtil.ShowWarning(Strings.EditFeedForm_FeedName);
                return;
            }

            m_feed.Name = feedName;
            
            // Each listed event is added or removed by its check state, so the feed ends up
            // holding exactly the checked ones among those listed.
            foreach (FencingEvent fe in lbEvents.Items)
            {
                if (lbEvents.GetItemChecked(lbEvents.Items.IndexOf(fe)))
                {
                    m_feed.AddEvent(fe);
                }
                else
                {
                    m_feed.RemoveEvent(fe);
                }
            }
            
            // The omitted mask starts empty and collects each unchecked type; with Pools and
            // PoolScores unchecked it becomes Pools | PoolScores. Types without a box are never
            // set, so any such bit stored earlier is dropped.
            FeedItemType ft = FeedItemType.None;
            for (int i = 0; i < lbItemFilter.Items.Count; i++)
            {
                if (!lbItemFilter.GetItemChecked(i))
                {
                    FeedItemType fit = (FeedItemType) lbItemFilter.Items[i];
                    ft |= fit;
                }
            }

            m_feed.OmittedItems = ft;

            // Built from None rather than from the old value, so each bit without a checkbox is
            // cleared on save.
            FeedDisplayOption opt = FeedDisplayOption.None;
            opt |= chkShowRefs.Checked ? FeedDisplayOption.RefereeAssignments : FeedDisplayOption.None;
            opt |= chkShowStrips.Checked ? FeedDisplayOption.PoolStripAssignments : FeedDisplayOption.None;
            opt |= chkShowTimes.Checked ? FeedDisplayOption.PoolTimes : FeedDisplayOption.None;
            opt |= chkShowClubs.Checked ? FeedDisplayOption.Club : FeedDisplayOption.None;
            opt |= chkShowDivs.Checked ? FeedDisplayOption.Division : FeedDisplayOption.None;
            opt |= chkShowCountries.Checked ? FeedDisplayOption.Country : FeedDisplayOption.None;
            opt |= chkShowRatings.Checked ? FeedDisplayOption.Rating : FeedDisplayOption.None;
            opt |= chkShowEntireTableau.Checked ? FeedDisplayOption.EntireTableau : FeedDisplayOption.None;
            opt |= chkShowPoolsBeforeScores.Checked ? FeedDisplayOption.PoolsBeforeScores : FeedDisplayOption.None;
            m_feed.DisplayOptions = opt;
            
            // The cast needs a selected item; the DropDownList style keeps the user from typing a
            // value that is not in the list.
            m_feed.AnnouncementPriority = (Priority) cbAnnouncementPriority.SelectedItem;
            m_feed.AnnouncementOffTime = dtAnnouncementTime.Value;
            m_feed.AnnouncementMessage = txtAnnouncement.Text;

            // Saves only after every field has been assigned; setting DialogResult then closes the
            // modal dialog with OK.
            m_pres.SaveChanges();
            DialogResult = DialogResult.OK;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditFeedForm));
            this.lbEvents = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFeedName = new System.Windows.Forms.TextBox();
            this.butSelNoneEvents = new System.Windows.Forms.Button();
            this.butSelAllEvents = new System.Windows.Forms.Button();
            this.chkShowTimes = new System.Windows.Forms.CheckBox();
            this.chkShowRefs = new System.Windows.Forms.CheckBox();
            this.chkShowCountries = new System.Windows.Forms.CheckBox();
            this.chkShowClubs = new System.Windows.Forms.CheckBox();
            this.chkShowStrips = new System.Windows.Forms.CheckBox();
            this.chkShowDivs = new System.Windows.Forms.CheckBox();
            this.chkShowEntireTableau = new System.Windows.Forms.CheckBox();
            this.chkShowRatings = new System.Windows.Forms.CheckBox();
            this.lbItemFilter = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageEvents = new System.Windows.Forms.TabPage();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.chkShowPoolsBeforeScores = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPageItems = new System.Windows.Forms.TabPage();
            this.butSelNoneItems = new System.Windows.Forms.Button();
            this.butSelAllItems = new System.Windows.Forms.Button();
            this.tabAnnouncement = new System.Windows.Forms.TabPage();
            this.dtAnnouncementTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.butClearAnnouncement = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cbAnnouncementPriority = new System.Windows.Forms.ComboBox();
            this.txtAnnouncement = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.tabControl.SuspendLayout();
            this.tabPageEvents.SuspendLayout();
            this.tabPageDisplay.SuspendLayout();
            this.tabPageItems.SuspendLayout();
            this.tabAnnouncement.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbEvents
            // 
            resources.ApplyResources(this.lbEvents, "lbEvents");
            this.lbEvents.CheckOnClick = true;
            this.lbEvents.FormattingEnabled = true;
            this.lbEvents.Name = "lbEvents";
            this.lbEvents.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbEvents_Format);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtFeedName
            // 
            resources.ApplyResources(this.txtFeedName, "txtFeedName");
            this.txtFeedName.Name = "txtFeedName";
            // 
            // butSelNoneEvents
            // 
            resources.ApplyResources(this.butSelNoneEvents, "butSelNoneEvents");
            this.butSelNoneEvents.Name = "butSelNoneEvents";
            this.butSelNoneEvents.UseVisualStyleBackColor = true;
            this.butSelNoneEvents.Click += new System.EventHandler(this.butSelNoneEvents_Click);
            // 
            // butSelAllEvents
            // 
            resources.ApplyResources(this.butSelAllEvents, "butSelAllEvents");
            this.butSelAllEvents.Name = "butSelAllEvents";
            this.butSelAllEvents.UseVisualStyleBackColor = true;
            this.butSelAllEvents.Click += new System.EventHandler(this.butSelAllEvents_Click);
            // 
            // chkShowTimes
            // 
            resources.ApplyResources(this.chkShowTimes, "chkShowTimes");
            this.chkShowTimes.Name = "chkShowTimes";
            this.chkShowTimes.UseVisualStyleBackColor = true;
            // 
            // chkShowRefs
            // 
            resources.ApplyResources(this.chkShowRefs, "chkShowRefs");
            this.chkShowRefs.Name = "chkShowRefs";
            this.chkShowRefs.UseVisualStyleBackColor = true;
            // 
            // chkShowCountries
            // 
            resources.ApplyResources(this.chkShowCountries, "chkShowCountries");
            this.chkShowCountries.Name = "chkShowCountries";
            this.chkShowCountries.UseVisualStyleBackColor = true;
            // 
            // chkShowClubs
            // 
            resources.ApplyResources(this.chkShowClubs, "chkShowClubs");
            this.chkShowClubs.Name = "chkShowClubs";
            this.chkShowClubs.UseVisualStyleBackColor = true;
            // 
            // chkShowStrips
            // 
            resources.ApplyResources(this.chkShowStrips, "chkShowStrips");
            this.chkShowStrips.Name = "chkShowStrips";
            this.chkShowStrips.UseVisualStyleBackColor = true;
            // 
            // chkShowDivs
            // 
            resources.ApplyResources(this.chkShowDivs, "chkShowDivs");
            this.chkShowDivs.Name = "chkShowDivs";
            this.chkShowDivs.UseVisualStyleBackColor = true;
            // 
            // chkShowEntireTableau
            // 
            resources.ApplyResources(this.chkShowEntireTableau, "chkShowEntireTableau");
            this.chkShowEntireTableau.Name = "chkShowEntireTableau";
            this.chkShowEntireTableau.UseVisualStyleBackColor = true;
            // 
            // chkShowRatings
            // 
            resources.ApplyResources(this.chkShowRatings, "chkShowRatings");
            this.chkShowRatings.Name = "chkShowRatings";
            this.chkShowRatings.UseVisualStyleBackColor = true;
            // 
            // lbItemFilter
            // 
            resources.ApplyResources(this.lbItemFilter, "lbItemFilter");
            this.lbItemFilter.CheckOnClick = true;
            this.lbItemFilter.FormattingEnabled = true;
            this.lbItemFilter.Name = "lbItemFilter";
            this.lbItemFilter.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbItemFilter_Format);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageEvents);
            this.tabControl.Controls.Add(this.tabPageDisplay);
            this.tabControl.Controls.Add(this.tabPageItems);
            this.tabControl.Controls.Add(this.tabAnnouncement);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageEvents
            // 
            resources.ApplyResources(this.tabPageEvents, "tabPageEvents");
            this.tabPageEvents.Controls.Add(this.lbEvents);
            this.tabPageEvents.Controls.Add(this.butSelNoneEvents);
            this.tabPageEvents.Controls.Add(this.label2);
            this.tabPageEvents.Controls.Add(this.butSelAllEvents);
            this.tabPageEvents.Name = "tabPageEvents";
            this.tabPageEvents.UseVisualStyleBackColor = true;
            // 
            // tabPageDisplay
            // 
            resources.ApplyResources(this.tabPageDisplay, "tabPageDisplay");
            this.tabPageDisplay.Controls.Add(this.chkShowPoolsBeforeScores);
            this.tabPageDisplay.Controls.Add(this.label4);
            this.tabPageDisplay.Controls.Add(this.chkShowDivs);
            this.tabPageDisplay.Controls.Add(this.chkShowCountries);
            this.tabPageDisplay.Controls.Add(this.chkShowTimes);
            this.tabPageDisplay.Controls.Add(this.chkShowClubs);
            this.tabPageDisplay.Controls.Add(this.chkShowRatings);
            this.tabPageDisplay.Controls.Add(this.chkShowStrips);
            this.tabPageDisplay.Controls.Add(this.chkShowRefs);
            this.tabPageDisplay.Controls.Add(this.chkShowEntireTableau);
            this.tabPageDisplay.Name = "tabPageDisplay";
            this.tabPageDisplay.UseVisualStyleBackColor = true;
            // 
            // chkShowPoolsBeforeScores
            // 
            resources.ApplyResources(this.chkShowPoolsBeforeScores, "chkShowPoolsBeforeScores");
            this.chkShowPoolsBeforeScores.Name = "chkShowPoolsBeforeScores";
            this.chkShowPoolsBeforeScores.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tabPageItems
            // 
            resources.ApplyResources(this.tabPageItems, "tabPageItems");
            this.tabPageItems.Controls.Add(this.butSelNoneItems);
            this.tabPageItems.Controls.Add(this.butSelAllItems);
            this.tabPageItems.Controls.Add(this.lbItemFilter);
            this.tabPageItems.Controls.Add(this.label1);
            this.tabPageItems.Name = "tabPageItems";
            this.tabPageItems.UseVisualStyleBackColor = true;
            // 
            // butSelNoneItems
            // 
            resources.ApplyResources(this.butSelNoneItems, "butSelNoneItems");
            this.butSelNoneItems.Name = "butSelNoneItems";
            this.butSelNoneItems.UseVisualStyleBackColor = true;
            this.butSelNoneItems.Click += new System.EventHandler(this.butSelNoneItems_Click);
            // 
            // butSelAllItems
            // 
            resources.ApplyResources(this.butSelAllItems, "butSelAllItems");
            this.butSelAllItems.Name = "butSelAllItems";
            this.butSelAllItems.UseVisualStyleBackColor = true;
            this.butSelAllItems.Click += new System.EventHandler(this.butSelAllItems_Click);
            // 
            // tabAnnouncement
            // 
            resources.ApplyResources(this.tabAnnouncement, "tabAnnouncement");
            this.tabAnnouncement.Controls.Add(this.dtAnnouncementTime);
            this.tabAnnouncement.Controls.Add(this.label5);
            this.tabAnnouncement.Controls.Add(this.butClearAnnouncement);
            this.tabAnnouncement.Controls.Add(this.label6);
            this.tabAnnouncement.Controls.Add(this.cbAnnouncementPriority);
            this.tabAnnouncement.Controls.Add(this.txtAnnouncement);
            this.tabAnnouncement.Controls.Add(this.label7);
            this.tabAnnouncement.Name = "tabAnnouncement";
            this.tabAnnouncement.UseVisualStyleBackColor = true;
            // 
            // dtAnnouncementTime
            // 
            resources.ApplyResources(this.dtAnnouncementTime, "dtAnnouncementTime");
            this.dtAnnouncementTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtAnnouncementTime.Name = "dtAnnouncementTime";
            this.dtAnnouncementTime.ShowUpDown = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // butClearAnnouncement
            // 
            resources.ApplyResources(this.butClearAnnouncement, "butClearAnnouncement");
            this.butClearAnnouncement.Name = "butClearAnnouncement";
            this.butClearAnnouncement.UseVisualStyleBackColor = true;
            this.butClearAnnouncement.Click += new System.EventHandler(this.butClearAnnouncement_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cbAnnouncementPriority
            // 
            resources.ApplyResources(this.cbAnnouncementPriority, "cbAnnouncementPriority");
            this.cbAnnouncementPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnnouncementPriority.FormattingEnabled = true;
            this.cbAnnouncementPriority.Name = "cbAnnouncementPriority";
            this.cbAnnouncementPriority.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbAnnouncementPriority_Format);
            // 
            // txtAnnouncement
            // 
            this.txtAnnouncement.AcceptsReturn = true;
            this.txtAnnouncement.AcceptsTab = true;
            resources.ApplyResources(this.txtAnnouncement, "txtAnnouncement");
            this.txtAnnouncement.Name = "txtAnnouncement";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.butCancel);
            this.panelBottom.Controls.Add(this.butOk);
            this.panelBottom.Name = "panelBottom";
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.txtFeedName);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Name = "panelTop";
            // 
            // EditFeedForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditFeedForm";
            this.ShowInTaskbar = false;
            this.tabControl.ResumeLayout(false);
            this.tabPageEvents.ResumeLayout(false);
            this.tabPageEvents.PerformLayout();
            this.tabPageDisplay.ResumeLayout(false);
            this.tabPageDisplay.PerformLayout();
            this.tabPageItems.ResumeLayout(false);
            this.tabAnnouncement.ResumeLayout(false);
            this.tabAnnouncement.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
