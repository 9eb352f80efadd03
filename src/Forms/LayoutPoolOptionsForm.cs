/*
 * A modal dialog that edits a caller-supplied PoolOptions object. The constructor copies the
 * option values into the controls and hides, disables or relabels some of them depending on
 * whether the event is a team event and whether the authority has divisions. The CheckedChanged
 * handlers keep grouped pools and sharks-and-minnows mutually exclusive, and they disable the
 * conflict options while either one is on. Only the OK handler writes back to the shared options
 * object, and it does so after checking the maximum score. The constructor does not write to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    class LayoutPoolOptionsForm : Form
    {
        /// <summary>
        /// The caller's options object. It is changed in place and only by butOk_Click, so the
        /// caller reads the results from its own reference.
        /// </summary>
        private PoolOptions					m_poolOpts;
        private bool						m_bTeamEvent;

        private IContainer components = null;
        private CheckBox chkMinConfDiv;
        private CheckBox chkRandomize;
        private Button butOk;
        private CheckBox chkMinConfPriClub;
        private CheckBox chkMinConfNat;
        private CheckBox chkMinConfSecClub;
        private Label label2;
        private GroupBox groupBox4;
        private CheckBox chkSharksMinnows;
        private Panel panelSharks;
        private Label label5;
        private NumericUpDown udNumSharks;
        private Label label4;
        private Button butCancel;
        private CheckBox chkGroupedPools;
        private Panel panelConflictOpts;
        private GroupBox groupBox1;
        private ComboBox cbTeammates;
        private Label label3;
        private TextBox txtMaxScore;
        private Label label1;
        private HelpProvider helpProvider;

        public LayoutPoolOptionsForm(PoolOptions opts, bool bTeamEvent, Authority auth)
        {
            m_poolOpts = opts;
            m_bTeamEvent = bTeamEvent;

            // Decides whether division-related choices are offered.
            IAuthorityData authData = AuthDataFactory.GetAuthData(auth);

            // This creates the controls and wires the CheckedChanged handlers, so the assignments
            // below can fire those handlers when a value actually changes.
            InitializeComponent();

            FontFixer.FixFonts(this);
            // which options do we show

            this.txtMaxScore.Text = m_poolOpts.MaxScore.ToString();

            // For team events the maximum score is fixed at kTeamMaxScore. butOk_Click uses the
            // same constant and ignores the text box.
            if (bTeamEvent)
            {
                this.txtMaxScore.Enabled = false;
                this.txtMaxScore.Text = PoolOptions.kTeamMaxScore.ToString();
            }

            this.chkMinConfPriClub.Checked = m_poolOpts.MinimizeClubConflicts;
            this.chkMinConfNat.Checked = m_poolOpts.MinimizeCountryConflicts;

            this.cbTeammates.Items.Add(AffiliationType.atClub);
            // Division is listed only when the authority has divisions, and only listed values can
            // be selected.
            if (authData.HasDivisions)
                this.cbTeammates.Items.Add(AffiliationType.atDivision);
            this.cbTeammates.Items.Add(AffiliationType.atCountry);
            this.cbTeammates.SelectedItem = m_poolOpts.TeammateType;

            if (bTeamEvent)
            {
                this.chkMinConfSecClub.Checked = false;
                this.chkMinConfSecClub.Visible = false;
                // For team events the second-club option is hidden and left unchecked, and the
                // primary club box gets team-specific text.
                this.chkMinConfPriClub.Text = Properties.Strings.LayoutPoolOptionsForm_TeamClub;
            }
            else
                this.chkMinConfSecClub.Checked = m_poolOpts.MinimizeIncludeClub2;
        
            if (!authData.HasDivisions)
            {
                this.chkMinConfDiv.Enabled = false;
                this.chkMinConfDiv.Checked = false;
            }
            else
            {
                this.chkMinConfDiv.Enabled = true;
                this.chkMinConfDiv.Checked = m_poolOpts.MinimizeDivisionConflicts;
            }
            this.chkRandomize.Checked = m_poolOpts.RandomizeInPool;
            this.chkGroupedPools.Checked = m_poolOpts.UseGroupedPools;
            this.chkSharksMinnows.Checked = m_poolOpts.NumSharkPools > 0;
            // udNumSharks has a minimum of 1, so a stored 0 is shown as 1. The unchecked box
            // carries the "none" meaning instead.
            if (m_poolOpts.NumSharkPools == 0)
                this.udNumSharks.Value = 1;
            else
                this.udNumSharks.Value = m_poolOpts.NumSharkPools;
            
            // Set explicitly because CheckedChanged does not fire when the box stays unchecked,
            // such as when NumSharkPools is 0.
            panelSharks.Enabled = this.chkSharksMinnows.Checked;
        }

        #region Event Handlers

        /// <summary>
        /// Turns each enum item into its localized label for display. Any other value keeps the
        /// default text.
        /// </summary>
        private void cbTeammates_Format(object sender, ListControlConvertEventArgs e)
        {
            switch ((Model.Core.AffiliationType)e.ListItem)
            {	// enum value
                case AffiliationType.atClub:
                    e.Value = ValneTix.UI.Properties.Strings.LayoutPoolOptionsForm_Clubs;
                    return;
                case AffiliationType.atDivision:
                    e.Value = ValneTix.UI.Properties.Strings.LayoutPoolOptionsForm_Divisions;
                    return;
                case AffiliationType.atCountry:
                    e.Value = ValneTix.UI.Properties.Strings.LayoutPoolOptionsForm_Countries;
                    return;
            }

        }

        private void chkGroupedPools_CheckedChanged(object sender, EventArgs e)
        {
            // The conflict options are usable only when neither grouped pools nor
            // sharks-and-minnows is checked. Unchecking sharks below fires its own handler, which
            // recomputes this.
            this.panelConflictOpts.Enabled = !this.chkSharksMinnows.Checked && !this.chkGroupedPools.Checked;
            if (this.chkGroupedPools.Checked)
                this.chkSharksMinnows.Checked = false;
        }

        private void chkSharksMinnows_CheckedChanged(object sender, EventArgs e)
        {
            this.panelConflictOpts.Enabled = !this.chkSharksMinnows.Checked && !this.chkGroupedPools.Checked;
            this.panelSharks.Enabled = this.chkSharksMinnows.Checked;
            if (this.chkSharksMinnows.Checked)
                this.chkGroupedPools.Checked = false;
        }

        private void chkMinConfPriClub_CheckedChanged(object sender, EventArgs e)
        {
            // Second-club minimizing only makes sense when primary club minimizing is on.
            // Unchecking it when disabled keeps a greyed-out true from being saved.
            if (!m_bTeamEvent)
            {	// grey out the second option if this one isn't checked
                this.chkMinConfSecClub.Enabled = this.chkMinConfPriClub.Checked;
                if (!this.chkMinConfSecClub.Enabled)
                    this.chkMinConfSecClub.Checked = false;
            }
        }

        /// <summary>
        /// The max score text is trimmed and must parse to an integer of at least 1. For example, "
        /// 12 " passes, while "0" or "abc" shows a warning and returns, which leaves the dialog
        /// open and the options unchanged. On success every field is copied back and NumSharkPools
        /// becomes 0 when the box is unchecked.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            int temp;
            if (m_bTeamEvent)
                temp = PoolOptions.kTeamMaxScore;
            else
            {
                // validate inputs
                if (!int.TryParse(this.txtMaxScore.Text.Trim(), out temp))
                {
                    UIUtil.ShowWarning(ValneTix.UI.Properties.Strings.PoolSizeForm_MaxScoreError);
                    return;
                }
                if (temp < 1)
                {
                    UIUtil.ShowWarning(ValneTix.UI.Properties.Strings.PoolSizeForm_MaxScoreError);
                    return;
                }
            }
            m_poolOpts.MaxScore = temp;
            m_poolOpts.MinimizeClubConflicts = this.chkMinConfPriClub.Checked;
            m_poolOpts.MinimizeIncludeClub2 = this.chkMinConfSecClub.Checked;
            m_poolOpts.MinimizeDivisionConflicts = this.chkMinConfDiv.Checked;
            m_poolOpts.MinimizeCountryConflicts = this.chkMinConfNat.Checked;
            m_poolOpts.RandomizeInPool = this.chkRandomize.Checked;
            m_poolOpts.UseGroupedPools = this.chkGroupedPools.Checked;
            m_poolOpts.TeammateType = (AffiliationType) this.cbTeammates.SelectedItem;
            if (this.chkSharksMinnows.Checked)
                m_poolOpts.NumSharkPools = (int) this.udNumSharks.Value;
            else
                m_poolOpts.NumSharkPools = 0;

            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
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

        /// <summary>
        /// Reads the help keyword, navigator and string for a control from resource keys formed as
        /// name plus a suffix, for example "butOk.HelpKeyword".
        /// </summary>
        private void ApplyHelp(ComponentResourceManager resources, Control control, string name)
        {
            this.helpProvider.SetHelpKeyword(control, resources.GetString(name + ".HelpKeyword"));
            this.helpProvider.SetHelpNavigator(control, (HelpNavigator)resources.GetObject(name + ".HelpNavigator"));
            this.helpProvider.SetHelpString(control, resources.GetString(name + ".HelpString"));
        }

        private void ApplyShowHelp(ComponentResourceManager resources, Control control, string name)
        {
            this.helpProvider.SetShowHelp(control, (bool)resources.GetObject(name + ".ShowHelp"));
        }

        /// <summary>
        /// Builds the control tree, applies localized resources and help, and wires the event
        /// handlers. Layout is suspended while the children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LayoutPoolOptionsForm));
            this.chkMinConfDiv = new CheckBox();
            this.chkRandomize = new CheckBox();
            this.butOk = new Button();
            this.chkMinConfPriClub = new CheckBox();
            this.chkMinConfNat = new CheckBox();
            this.chkMinConfSecClub = new CheckBox();
            this.label2 = new Label();
            this.groupBox4 = new GroupBox();
            this.panelConflictOpts = new Panel();
            this.chkGroupedPools = new CheckBox();
            this.panelSharks = new Panel();
            this.label5 = new Label();
            this.udNumSharks = new NumericUpDown();
            this.label4 = new Label();
            this.chkSharksMinnows = new CheckBox();
            this.butCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.cbTeammates = new ComboBox();
            this.label3 = new Label();
            this.txtMaxScore = new TextBox();
            this.label1 = new Label();
            this.helpProvider = new HelpProvider();
            this.groupBox4.SuspendLayout();
            this.panelConflictOpts.SuspendLayout();
            this.panelSharks.SuspendLayout();
            ((ISupportInitialize)(this.udNumSharks)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkMinConfDiv
            // 
            resources.ApplyResources(this.chkMinConfDiv, "chkMinConfDiv");
            ApplyHelp(resources, this.chkMinConfDiv, "chkMinConfDiv");
            this.chkMinConfDiv.Name = "chkMinConfDiv";
            ApplyShowHelp(resources, this.chkMinConfDiv, "chkMinConfDiv");
            // 
            // chkRandomize
            // 
            resources.ApplyResources(this.chkRandomize, "chkRandomize");
            ApplyHelp(resources, this.chkRandomize, "chkRandomize");
            this.chkRandomize.Name = "chkRandomize";
            ApplyShowHelp(resources, this.chkRandomize, "chkRandomize");
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            ApplyHelp(resources, this.butOk, "butOk");
            this.butOk.Name = "butOk";
            ApplyShowHelp(resources, this.butOk, "butOk");
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // chkMinConfPriClub
            // 
            resources.ApplyResources(this.chkMinConfPriClub, "chkMinConfPriClub");
            ApplyHelp(resources, this.chkMinConfPriClub, "chkMinConfPriClub");
            this.chkMinConfPriClub.Name = "chkMinConfPriClub";
            ApplyShowHelp(resources, this.chkMinConfPriClub, "chkMinConfPriClub");
            this.chkMinConfPriClub.CheckedChanged += new EventHandler(this.chkMinConfPriClub_CheckedChanged);
            // 
            // chkMinConfNat
            // 
            resources.ApplyResources(this.chkMinConfNat, "chkMinConfNat");
            ApplyHelp(resources, this.chkMinConfNat, "chkMinConfNat");
            this.chkMinConfNat.Name = "chkMinConfNat";
            ApplyShowHelp(resources, this.chkMinConfNat, "chkMinConfNat");
            // 
            // chkMinConfSecClub
            // 
            resources.ApplyResources(this.chkMinConfSecClub, "chkMinConfSecClub");
            ApplyHelp(resources, this.chkMinConfSecClub, "chkMinConfSecClub");
            this.chkMinConfSecClub.Name = "chkMinConfSecClub";
            ApplyShowHelp(resources, this.chkMinConfSecClub, "chkMinConfSecClub");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            ApplyHelp(resources, this.label2, "label2");
            this.label2.Name = "label2";
            ApplyShowHelp(resources, this.label2, "label2");
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.panelConflictOpts);
            this.groupBox4.Controls.Add(this.chkGroupedPools);
            this.groupBox4.Controls.Add(this.panelSharks);
            this.groupBox4.Controls.Add(this.chkSharksMinnows);
            this.groupBox4.Controls.Add(this.chkRandomize);
            ApplyHelp(resources, this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            ApplyShowHelp(resources, this.groupBox4, "groupBox4");
            this.groupBox4.TabStop = false;
            // 
            // panelConflictOpts
            // 
            resources.ApplyResources(this.panelConflictOpts, "panelConflictOpts");
            this.panelConflictOpts.Controls.Add(this.chkMinConfPriClub);
            this.panelConflictOpts.Controls.Add(this.label2);
            this.panelConflictOpts.Controls.Add(this.chkMinConfNat);
            this.panelConflictOpts.Controls.Add(this.chkMinConfDiv);
            this.panelConflictOpts.Controls.Add(this.chkMinConfSecClub);
            ApplyHelp(resources, this.panelConflictOpts, "panelConflictOpts");
            this.panelConflictOpts.Name = "panelConflictOpts";
            ApplyShowHelp(resources, this.panelConflictOpts, "panelConflictOpts");
            // 
            // chkGroupedPools
            // 
            resources.ApplyResources(this.chkGroupedPools, "chkGroupedPools");
            ApplyHelp(resources, this.chkGroupedPools, "chkGroupedPools");
            this.chkGroupedPools.Name = "chkGroupedPools";
            ApplyShowHelp(resources, this.chkGroupedPools, "chkGroupedPools");
            this.chkGroupedPools.CheckedChanged += new EventHandler(this.chkGroupedPools_CheckedChanged);
            // 
            // panelSharks
            // 
            resources.ApplyResources(this.panelSharks, "panelSharks");
            this.panelSharks.Controls.Add(this.label5);
            this.panelSharks.Controls.Add(this.udNumSharks);
            this.panelSharks.Controls.Add(this.label4);
            ApplyHelp(resources, this.panelSharks, "panelSharks");
            this.panelSharks.Name = "panelSharks";
            ApplyShowHelp(resources, this.panelSharks, "panelSharks");
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            ApplyHelp(resources, this.label5, "label5");
            this.label5.Name = "label5";
            ApplyShowHelp(resources, this.label5, "label5");
            // 
            // udNumSharks
            // 
            resources.ApplyResources(this.udNumSharks, "udNumSharks");
            ApplyHelp(resources, this.udNumSharks, "udNumSharks");
            this.udNumSharks.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.udNumSharks.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udNumSharks.Name = "udNumSharks";
            ApplyShowHelp(resources, this.udNumSharks, "udNumSharks");
            this.udNumSharks.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            ApplyHelp(resources, this.label4, "label4");
            this.label4.Name = "label4";
            ApplyShowHelp(resources, this.label4, "label4");
            // 
            // chkSharksMinnows
            // 
            resources.ApplyResources(this.chkSharksMinnows, "chkSharksMinnows");
            ApplyHelp(resources, this.chkSharksMinnows, "chkSharksMinnows");
            this.chkSharksMinnows.Name = "chkSharksMinnows";
            ApplyShowHelp(resources, this.chkSharksMinnows, "chkSharksMinnows");
            this.chkSharksMinnows.CheckedChanged += new EventHandler(this.chkSharksMinnows_CheckedChanged);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            ApplyHelp(resources, this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            ApplyShowHelp(resources, this.butCancel, "butCancel");
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbTeammates);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtMaxScore);
            this.groupBox1.Controls.Add(this.label1);
            ApplyHelp(resources, this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            ApplyShowHelp(resources, this.groupBox1, "groupBox1");
            this.groupBox1.TabStop = false;
            // 
            // cbTeammates
            // 
            resources.ApplyResources(this.cbTeammates, "cbTeammates");
            this.cbTeammates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTeammates.FormattingEnabled = true;
            ApplyHelp(resources, this.cbTeammates, "cbTeammates");
            this.cbTeammates.Name = "cbTeammates";
            ApplyShowHelp(resources, this.cbTeammates, "cbTeammates");
            this.cbTeammates.Format += new ListControlConvertEventHandler(this.cbTeammates_Format);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            ApplyHelp(resources, this.label3, "label3");
            this.label3.Name = "label3";
            ApplyShowHelp(resources, this.label3, "label3");
            // 
            // txtMaxScore
            // 
            resources.ApplyResources(this.txtMaxScore, "txtMaxScore");
            ApplyHelp(resources, this.txtMaxScore, "txtMaxScore");
            this.txtMaxScore.Name = "txtMaxScore";
            ApplyShowHelp(resources, this.txtMaxScore, "txtMaxScore");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            ApplyHelp(resources, this.label1, "label1");
            this.label1.Name = "label1";
            ApplyShowHelp(resources, this.label1, "label1");
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // LayoutPoolOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            ApplyHelp(resources, this, "$this");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutPoolOptionsForm";
            ApplyShowHelp(resources, this, "$this");
            this.ShowInTaskbar = false;
            this.groupBox4.ResumeLayout(false);
            this.panelConflictOpts.ResumeLayout(false);
            this.panelConflictOpts.PerformLayout();
            this.panelSharks.ResumeLayout(false);
            this.panelSharks.PerformLayout();
            ((ISupportInitialize)(this.udNumSharks)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
