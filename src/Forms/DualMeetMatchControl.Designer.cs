namespace ValneTix.UI.Forms
{
    partial class DualMeetMatchControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelStripRef = new System.Windows.Forms.Panel();
            this.txtStrip = new System.Windows.Forms.TextBox();
            this.cbReferee = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRound1 = new System.Windows.Forms.Label();
            this.boutCtlR1B1 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.boutCtlR1B2 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.boutCtlR1B3 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.lblRound2 = new System.Windows.Forms.Label();
            this.boutCtlR2B1 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.boutCtlR2B2 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.boutCtlR2B3 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.lblRound3 = new System.Windows.Forms.Label();
            this.boutCtlR3B1 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.boutCtlR3B2 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.boutCtlR3B3 = new ValneTix.UI.Forms.DualMeetBoutControl();
            this.lblTotals = new System.Windows.Forms.Label();
            this.panelTotals = new System.Windows.Forms.Panel();
            this.lblAwayScore = new System.Windows.Forms.Label();
            this.lblHomeScore = new System.Windows.Forms.Label();
            this.lblAwayTeam = new System.Windows.Forms.Label();
            this.lblHomeTeam = new System.Windows.Forms.Label();
            this.panelTotalTop = new System.Windows.Forms.Panel();
            this.flowLayoutPanel.SuspendLayout();
            this.panelStripRef.SuspendLayout();
            this.panelTotals.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.panelStripRef);
            this.flowLayoutPanel.Controls.Add(this.lblRound1);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR1B1);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR1B2);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR1B3);
            this.flowLayoutPanel.Controls.Add(this.lblRound2);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR2B1);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR2B2);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR2B3);
            this.flowLayoutPanel.Controls.Add(this.lblRound3);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR3B1);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR3B2);
            this.flowLayoutPanel.Controls.Add(this.boutCtlR3B3);
            this.flowLayoutPanel.Controls.Add(this.lblTotals);
            this.flowLayoutPanel.Controls.Add(this.panelTotals);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(202, 652);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // panelStripRef
            // 
            this.panelStripRef.Controls.Add(this.txtStrip);
            this.panelStripRef.Controls.Add(this.cbReferee);
            this.panelStripRef.Controls.Add(this.label2);
            this.panelStripRef.Controls.Add(this.label1);
            this.panelStripRef.Location = new System.Drawing.Point(0, 0);
            this.panelStripRef.Margin = new System.Windows.Forms.Padding(0);
            this.panelStripRef.Name = "panelStripRef";
            this.panelStripRef.Size = new System.Drawing.Size(200, 55);
            this.panelStripRef.TabIndex = 0;
            // 
            // txtStrip
            // 
            this.txtStrip.Location = new System.Drawing.Point(57, 6);
            this.txtStrip.Name = "txtStrip";
            this.txtStrip.Size = new System.Drawing.Size(51, 20);
            this.txtStrip.TabIndex = 1;
            this.txtStrip.TextChanged += new System.EventHandler(this.txtStrip_TextChanged);
            // 
            // cbReferee
            // 
            this.cbReferee.DisplayMember = "Name";
            this.cbReferee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReferee.FormattingEnabled = true;
            this.cbReferee.Location = new System.Drawing.Point(57, 30);
            this.cbReferee.Name = "cbReferee";
            this.cbReferee.Size = new System.Drawing.Size(136, 21);
            this.cbReferee.TabIndex = 3;
            this.cbReferee.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Referee:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Strip:";
            // 
            // lblRound1
            // 
            this.lblRound1.BackColor = System.Drawing.Color.DarkBlue;
            this.lblRound1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRound1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRound1.ForeColor = System.Drawing.Color.White;
            this.lblRound1.Location = new System.Drawing.Point(1, 56);
            this.lblRound1.Margin = new System.Windows.Forms.Padding(1);
            this.lblRound1.Name = "lblRound1";
            this.lblRound1.Size = new System.Drawing.Size(202, 22);
            this.lblRound1.TabIndex = 1;
            this.lblRound1.Text = "Weapon Round 1";
            this.lblRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // boutCtlR1B1
            // 
            this.boutCtlR1B1.Location = new System.Drawing.Point(0, 79);
            this.boutCtlR1B1.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR1B1.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR1B1.Name = "boutCtlR1B1";
            this.boutCtlR1B1.ReadOnly = false;
            this.boutCtlR1B1.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR1B1.TabIndex = 2;
            this.boutCtlR1B1.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR1B1.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // boutCtlR1B2
            // 
            this.boutCtlR1B2.Location = new System.Drawing.Point(0, 129);
            this.boutCtlR1B2.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR1B2.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR1B2.Name = "boutCtlR1B2";
            this.boutCtlR1B2.ReadOnly = false;
            this.boutCtlR1B2.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR1B2.TabIndex = 3;
            this.boutCtlR1B2.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR1B2.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // boutCtlR1B3
            // 
            this.boutCtlR1B3.Location = new System.Drawing.Point(0, 179);
            this.boutCtlR1B3.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR1B3.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR1B3.Name = "boutCtlR1B3";
            this.boutCtlR1B3.ReadOnly = false;
            this.boutCtlR1B3.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR1B3.TabIndex = 4;
            this.boutCtlR1B3.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR1B3.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // lblRound2
            // 
            this.lblRound2.BackColor = System.Drawing.Color.DarkBlue;
            this.lblRound2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRound2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRound2.ForeColor = System.Drawing.Color.White;
            this.lblRound2.Location = new System.Drawing.Point(1, 230);
            this.lblRound2.Margin = new System.Windows.Forms.Padding(1);
            this.lblRound2.Name = "lblRound2";
            this.lblRound2.Size = new System.Drawing.Size(201, 22);
            this.lblRound2.TabIndex = 5;
            this.lblRound2.Text = "Weapon Round 2";
            this.lblRound2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // boutCtlR2B1
            // 
            this.boutCtlR2B1.Location = new System.Drawing.Point(0, 253);
            this.boutCtlR2B1.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR2B1.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR2B1.Name = "boutCtlR2B1";
            this.boutCtlR2B1.ReadOnly = false;
            this.boutCtlR2B1.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR2B1.TabIndex = 6;
            this.boutCtlR2B1.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR2B1.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // boutCtlR2B2
            // 
            this.boutCtlR2B2.Location = new System.Drawing.Point(0, 303);
            this.boutCtlR2B2.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR2B2.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR2B2.Name = "boutCtlR2B2";
            this.boutCtlR2B2.ReadOnly = false;
            this.boutCtlR2B2.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR2B2.TabIndex = 7;
            this.boutCtlR2B2.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR2B2.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // boutCtlR2B3
            // 
            this.boutCtlR2B3.Location = new System.Drawing.Point(0, 353);
            this.boutCtlR2B3.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR2B3.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR2B3.Name = "boutCtlR2B3";
            this.boutCtlR2B3.ReadOnly = false;
            this.boutCtlR2B3.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR2B3.TabIndex = 8;
            this.boutCtlR2B3.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR2B3.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // lblRound3
            // 
            this.lblRound3.BackColor = System.Drawing.Color.DarkBlue;
            this.lblRound3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRound3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRound3.ForeColor = System.Drawing.Color.White;
            this.lblRound3.Location = new System.Drawing.Point(1, 404);
            this.lblRound3.Margin = new System.Windows.Forms.Padding(1);
            this.lblRound3.Name = "lblRound3";
            this.lblRound3.Size = new System.Drawing.Size(202, 22);
            this.lblRound3.TabIndex = 9;
            this.lblRound3.Text = "Weapon Round 3";
            this.lblRound3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // boutCtlR3B1
            // 
            this.boutCtlR3B1.Location = new System.Drawing.Point(0, 427);
            this.boutCtlR3B1.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR3B1.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR3B1.Name = "boutCtlR3B1";
            this.boutCtlR3B1.ReadOnly = false;
            this.boutCtlR3B1.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR3B1.TabIndex = 10;
            this.boutCtlR3B1.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR3B1.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // boutCtlR3B2
            // 
            this.boutCtlR3B2.Location = new System.Drawing.Point(0, 477);
            this.boutCtlR3B2.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR3B2.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR3B2.Name = "boutCtlR3B2";
            this.boutCtlR3B2.ReadOnly = false;
            this.boutCtlR3B2.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR3B2.TabIndex = 11;
            this.boutCtlR3B2.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR3B2.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // boutCtlR3B3
            // 
            this.boutCtlR3B3.Location = new System.Drawing.Point(0, 527);
            this.boutCtlR3B3.Margin = new System.Windows.Forms.Padding(0);
            this.boutCtlR3B3.MinimumSize = new System.Drawing.Size(200, 50);
            this.boutCtlR3B3.Name = "boutCtlR3B3";
            this.boutCtlR3B3.ReadOnly = false;
            this.boutCtlR3B3.Size = new System.Drawing.Size(200, 50);
            this.boutCtlR3B3.TabIndex = 12;
            this.boutCtlR3B3.EditFencerShown += new System.EventHandler(this.OnEditFencerShown);
            this.boutCtlR3B3.EnterPressed += new ValneTix.UI.Forms.DualMeetBoutControl.EnterPressFunc(this.OnEnterPressed);
            // 
            // lblTotals
            // 
            this.lblTotals.BackColor = System.Drawing.Color.DarkBlue;
            this.lblTotals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotals.ForeColor = System.Drawing.Color.White;
            this.lblTotals.Location = new System.Drawing.Point(1, 578);
            this.lblTotals.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.Size = new System.Drawing.Size(202, 22);
            this.lblTotals.TabIndex = 13;
            this.lblTotals.Text = "Weapon Victories";
            this.lblTotals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTotals
            // 
            this.panelTotals.Controls.Add(this.lblAwayScore);
            this.panelTotals.Controls.Add(this.lblHomeScore);
            this.panelTotals.Controls.Add(this.lblAwayTeam);
            this.panelTotals.Controls.Add(this.lblHomeTeam);
            this.panelTotals.Controls.Add(this.panelTotalTop);
            this.panelTotals.Location = new System.Drawing.Point(0, 601);
            this.panelTotals.Margin = new System.Windows.Forms.Padding(0);
            this.panelTotals.Name = "panelTotals";
            this.panelTotals.Size = new System.Drawing.Size(200, 50);
            this.panelTotals.TabIndex = 14;
            // 
            // lblAwayScore
            // 
            this.lblAwayScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAwayScore.Location = new System.Drawing.Point(168, 27);
            this.lblAwayScore.Name = "lblAwayScore";
            this.lblAwayScore.Size = new System.Drawing.Size(28, 20);
            this.lblAwayScore.TabIndex = 5;
            this.lblAwayScore.Text = "00";
            this.lblAwayScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHomeScore
            // 
            this.lblHomeScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHomeScore.Location = new System.Drawing.Point(168, 3);
            this.lblHomeScore.Name = "lblHomeScore";
            this.lblHomeScore.Size = new System.Drawing.Size(28, 20);
            this.lblHomeScore.TabIndex = 4;
            this.lblHomeScore.Text = "00";
            this.lblHomeScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAwayTeam
            // 
            this.lblAwayTeam.Location = new System.Drawing.Point(2, 27);
            this.lblAwayTeam.Name = "lblAwayTeam";
            this.lblAwayTeam.Size = new System.Drawing.Size(166, 20);
            this.lblAwayTeam.TabIndex = 2;
            this.lblAwayTeam.Text = "Away team";
            this.lblAwayTeam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHomeTeam
            // 
            this.lblHomeTeam.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHomeTeam.Location = new System.Drawing.Point(2, 3);
            this.lblHomeTeam.Name = "lblHomeTeam";
            this.lblHomeTeam.Size = new System.Drawing.Size(166, 20);
            this.lblHomeTeam.TabIndex = 0;
            this.lblHomeTeam.Text = "Home team";
            this.lblHomeTeam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTotalTop
            // 
            this.panelTotalTop.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelTotalTop.Location = new System.Drawing.Point(0, 0);
            this.panelTotalTop.Name = "panelTotalTop";
            this.panelTotalTop.Size = new System.Drawing.Size(200, 26);
            this.panelTotalTop.TabIndex = 6;
            // 
            // DualMeetMatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "DualMeetMatchControl";
            this.Size = new System.Drawing.Size(202, 652);
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelStripRef.ResumeLayout(false);
            this.panelStripRef.PerformLayout();
            this.panelTotals.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ValneTix.Model.Core.Weapon m_weapon;
        private ValneTix.Presenters.DualMeetRoundPresenter m_pres;
        private DualMeetBoutControl[] m_boutCtls;
        private bool m_bUpdating;
        private bool m_bReadOnly;
        private DualMeetBoutControl boutCtlR1B1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private DualMeetBoutControl boutCtlR1B2;
        private DualMeetBoutControl boutCtlR1B3;
        private DualMeetBoutControl boutCtlR2B1;
        private DualMeetBoutControl boutCtlR2B2;
        private DualMeetBoutControl boutCtlR2B3;
        private DualMeetBoutControl boutCtlR3B1;
        private DualMeetBoutControl boutCtlR3B2;
        private DualMeetBoutControl boutCtlR3B3;
        private System.Windows.Forms.Panel panelTotals;
        private System.Windows.Forms.Label lblHomeTeam;
        private System.Windows.Forms.Label lblAwayTeam;
        private System.Windows.Forms.Label lblRound1;
        private System.Windows.Forms.Label lblRound2;
        private System.Windows.Forms.Label lblRound3;
        private System.Windows.Forms.Label lblTotals;
        private System.Windows.Forms.Panel panelStripRef;
        private System.Windows.Forms.TextBox txtStrip;
        private System.Windows.Forms.ComboBox cbReferee;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAwayScore;
        private System.Windows.Forms.Label lblHomeScore;
        private System.Windows.Forms.Panel panelTotalTop;
    }
}
