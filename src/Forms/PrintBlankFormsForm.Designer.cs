namespace ValneTix.UI.Forms
{
    partial class PrintBlankFormsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintBlankFormsForm));
            this.rbPoolScoresheet = new System.Windows.Forms.RadioButton();
            this.rbDETable = new System.Windows.Forms.RadioButton();
            this.rbBoutSlips = new System.Windows.Forms.RadioButton();
            this.rbTeamMatch = new System.Windows.Forms.RadioButton();
            this.rbBioForms = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelPoolOpts = new System.Windows.Forms.Panel();
            this.chkOmitTotals = new System.Windows.Forms.CheckBox();
            this.rbPoolPortriat = new System.Windows.Forms.RadioButton();
            this.rbPoolLandscape = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.numPoolSize = new System.Windows.Forms.NumericUpDown();
            this.butPrint = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.panelDEOpts = new System.Windows.Forms.Panel();
            this.cbTableSize = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFontSize = new System.Windows.Forms.ComboBox();
            this.rbBest2of3 = new System.Windows.Forms.RadioButton();
            this.rb10Touch = new System.Windows.Forms.RadioButton();
            this.rb15Touch = new System.Windows.Forms.RadioButton();
            this.panelSlipType = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbOmarLayout = new System.Windows.Forms.RadioButton();
            this.rbTraditionalLayout = new System.Windows.Forms.RadioButton();
            this.chkExpandedScores = new System.Windows.Forms.CheckBox();
            this.panelBoutSlips = new System.Windows.Forms.Panel();
            this.rbTeamTrack = new System.Windows.Forms.RadioButton();
            this.rbAbcTeamMatch = new System.Windows.Forms.RadioButton();
            this.panelPoolOpts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPoolSize)).BeginInit();
            this.panelDEOpts.SuspendLayout();
            this.panelSlipType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBoutSlips.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbPoolScoresheet
            // 
            resources.ApplyResources(this.rbPoolScoresheet, "rbPoolScoresheet");
            this.rbPoolScoresheet.Name = "rbPoolScoresheet";
            this.rbPoolScoresheet.TabStop = true;
            this.rbPoolScoresheet.UseVisualStyleBackColor = true;
            this.rbPoolScoresheet.CheckedChanged += new System.EventHandler(this.rbPoolScoresheet_CheckedChanged);
            // 
            // rbDETable
            // 
            resources.ApplyResources(this.rbDETable, "rbDETable");
            this.rbDETable.Name = "rbDETable";
            this.rbDETable.TabStop = true;
            this.rbDETable.UseVisualStyleBackColor = true;
            this.rbDETable.CheckedChanged += new System.EventHandler(this.rbDETable_CheckedChanged);
            // 
            // rbBoutSlips
            // 
            resources.ApplyResources(this.rbBoutSlips, "rbBoutSlips");
            this.rbBoutSlips.Name = "rbBoutSlips";
            this.rbBoutSlips.TabStop = true;
            this.rbBoutSlips.UseVisualStyleBackColor = true;
            this.rbBoutSlips.CheckedChanged += new System.EventHandler(this.rbBoutSlips_CheckedChanged);
            // 
            // rbTeamMatch
            // 
            resources.ApplyResources(this.rbTeamMatch, "rbTeamMatch");
            this.rbTeamMatch.Name = "rbTeamMatch";
            this.rbTeamMatch.TabStop = true;
            this.rbTeamMatch.UseVisualStyleBackColor = true;
            // 
            // rbBioForms
            // 
            resources.ApplyResources(this.rbBioForms, "rbBioForms");
            this.rbBioForms.Name = "rbBioForms";
            this.rbBioForms.TabStop = true;
            this.rbBioForms.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelPoolOpts
            // 
            this.panelPoolOpts.Controls.Add(this.chkOmitTotals);
            this.panelPoolOpts.Controls.Add(this.rbPoolPortriat);
            this.panelPoolOpts.Controls.Add(this.rbPoolLandscape);
            this.panelPoolOpts.Controls.Add(this.label4);
            this.panelPoolOpts.Controls.Add(this.numPoolSize);
            this.panelPoolOpts.Controls.Add(this.label2);
            resources.ApplyResources(this.panelPoolOpts, "panelPoolOpts");
            this.panelPoolOpts.Name = "panelPoolOpts";
            // 
            // chkOmitTotals
            // 
            resources.ApplyResources(this.chkOmitTotals, "chkOmitTotals");
            this.chkOmitTotals.Name = "chkOmitTotals";
            this.chkOmitTotals.UseVisualStyleBackColor = true;
            // 
            // rbPoolPortriat
            // 
            resources.ApplyResources(this.rbPoolPortriat, "rbPoolPortriat");
            this.rbPoolPortriat.Name = "rbPoolPortriat";
            this.rbPoolPortriat.UseVisualStyleBackColor = true;
            // 
            // rbPoolLandscape
            // 
            resources.ApplyResources(this.rbPoolLandscape, "rbPoolLandscape");
            this.rbPoolLandscape.Name = "rbPoolLandscape";
            this.rbPoolLandscape.TabStop = true;
            this.rbPoolLandscape.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numPoolSize
            // 
            resources.ApplyResources(this.numPoolSize, "numPoolSize");
            this.numPoolSize.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPoolSize.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numPoolSize.Name = "numPoolSize";
            this.numPoolSize.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // panelDEOpts
            // 
            this.panelDEOpts.Controls.Add(this.cbTableSize);
            this.panelDEOpts.Controls.Add(this.label5);
            this.panelDEOpts.Controls.Add(this.label3);
            this.panelDEOpts.Controls.Add(this.cbFontSize);
            resources.ApplyResources(this.panelDEOpts, "panelDEOpts");
            this.panelDEOpts.Name = "panelDEOpts";
            // 
            // cbTableSize
            // 
            this.cbTableSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbTableSize, "cbTableSize");
            this.cbTableSize.Name = "cbTableSize";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbFontSize
            // 
            this.cbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFontSize, "cbFontSize");
            this.cbFontSize.Name = "cbFontSize";
            // 
            // rbBest2of3
            // 
            resources.ApplyResources(this.rbBest2of3, "rbBest2of3");
            this.rbBest2of3.Name = "rbBest2of3";
            // 
            // rb10Touch
            // 
            resources.ApplyResources(this.rb10Touch, "rb10Touch");
            this.rb10Touch.Name = "rb10Touch";
            // 
            // rb15Touch
            // 
            resources.ApplyResources(this.rb15Touch, "rb15Touch");
            this.rb15Touch.Name = "rb15Touch";
            // 
            // panelSlipType
            // 
            this.panelSlipType.Controls.Add(this.rbBest2of3);
            this.panelSlipType.Controls.Add(this.rb10Touch);
            this.panelSlipType.Controls.Add(this.rb15Touch);
            resources.ApplyResources(this.panelSlipType, "panelSlipType");
            this.panelSlipType.Name = "panelSlipType";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOmarLayout);
            this.panel1.Controls.Add(this.rbTraditionalLayout);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbOmarLayout
            // 
            resources.ApplyResources(this.rbOmarLayout, "rbOmarLayout");
            this.rbOmarLayout.Name = "rbOmarLayout";
            // 
            // rbTraditionalLayout
            // 
            resources.ApplyResources(this.rbTraditionalLayout, "rbTraditionalLayout");
            this.rbTraditionalLayout.Name = "rbTraditionalLayout";
            // 
            // chkExpandedScores
            // 
            resources.ApplyResources(this.chkExpandedScores, "chkExpandedScores");
            this.chkExpandedScores.Name = "chkExpandedScores";
            this.chkExpandedScores.UseVisualStyleBackColor = true;
            // 
            // panelBoutSlips
            // 
            this.panelBoutSlips.Controls.Add(this.chkExpandedScores);
            this.panelBoutSlips.Controls.Add(this.panelSlipType);
            this.panelBoutSlips.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelBoutSlips, "panelBoutSlips");
            this.panelBoutSlips.Name = "panelBoutSlips";
            // 
            // rbTeamTrack
            // 
            resources.ApplyResources(this.rbTeamTrack, "rbTeamTrack");
            this.rbTeamTrack.Name = "rbTeamTrack";
            this.rbTeamTrack.TabStop = true;
            this.rbTeamTrack.UseVisualStyleBackColor = true;
            // 
            // rbAbcTeamMatch
            // 
            resources.ApplyResources(this.rbAbcTeamMatch, "rbAbcTeamMatch");
            this.rbAbcTeamMatch.Name = "rbAbcTeamMatch";
            this.rbAbcTeamMatch.TabStop = true;
            this.rbAbcTeamMatch.UseVisualStyleBackColor = true;
            // 
            // PrintBlankFormsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.rbAbcTeamMatch);
            this.Controls.Add(this.rbTeamTrack);
            this.Controls.Add(this.panelBoutSlips);
            this.Controls.Add(this.panelDEOpts);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.panelPoolOpts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbBioForms);
            this.Controls.Add(this.rbTeamMatch);
            this.Controls.Add(this.rbBoutSlips);
            this.Controls.Add(this.rbDETable);
            this.Controls.Add(this.rbPoolScoresheet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintBlankFormsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelPoolOpts.ResumeLayout(false);
            this.panelPoolOpts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPoolSize)).EndInit();
            this.panelDEOpts.ResumeLayout(false);
            this.panelSlipType.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelBoutSlips.ResumeLayout(false);
            this.panelBoutSlips.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbPoolScoresheet;
        private System.Windows.Forms.RadioButton rbDETable;
        private System.Windows.Forms.RadioButton rbBoutSlips;
        private System.Windows.Forms.RadioButton rbTeamMatch;
        private System.Windows.Forms.RadioButton rbBioForms;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelPoolOpts;
        private System.Windows.Forms.NumericUpDown numPoolSize;
        private System.Windows.Forms.CheckBox chkOmitTotals;
        private System.Windows.Forms.RadioButton rbPoolPortriat;
        private System.Windows.Forms.RadioButton rbPoolLandscape;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Panel panelDEOpts;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFontSize;
        private System.Windows.Forms.ComboBox cbTableSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbBest2of3;
        private System.Windows.Forms.RadioButton rb10Touch;
        private System.Windows.Forms.RadioButton rb15Touch;
        private System.Windows.Forms.Panel panelSlipType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbOmarLayout;
        private System.Windows.Forms.RadioButton rbTraditionalLayout;
        private System.Windows.Forms.CheckBox chkExpandedScores;
        private System.Windows.Forms.Panel panelBoutSlips;
        private System.Windows.Forms.RadioButton rbTeamTrack;
        private System.Windows.Forms.RadioButton rbAbcTeamMatch;
    }
}
