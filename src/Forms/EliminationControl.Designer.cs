using System;
using System.Drawing;
using System.Windows.Forms;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    partial class EliminationControl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EliminationControl));
            ElimTreeRenderParamsMedium elimTreeRenderParamsMedium1 = new ElimTreeRenderParamsMedium();
            this.cbView = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFindComp = new System.Windows.Forms.ComboBox();
            this.butClearFind = new System.Windows.Forms.Button();
            this.trackBarSize = new System.Windows.Forms.TrackBar();
            this.activeBoutsPanel = new ValneTix.UI.Controls.PinPanel();
            this.activeBoutList = new ActiveBoutList();
            this.label4 = new System.Windows.Forms.Label();
            this.treePanel = new EliminationTreePanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.butTurnDEWizard = new System.Windows.Forms.ToolStripButton();
            this.butStrips = new System.Windows.Forms.ToolStripDropDownButton();
            this.butAssignStrips = new System.Windows.Forms.ToolStripMenuItem();
            this.butViewStrips = new System.Windows.Forms.ToolStripMenuItem();
            this.butRefs = new System.Windows.Forms.ToolStripDropDownButton();
            this.butAssignRefsByBout = new System.Windows.Forms.ToolStripMenuItem();
            this.butAssignRefsByPart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.butCallReport = new System.Windows.Forms.ToolStripMenuItem();
            this.butPrintTableau = new System.Windows.Forms.ToolStripButton();
            this.butPrintBouts = new System.Windows.Forms.ToolStripDropDownButton();
            this.butPrintScoresheets = new System.Windows.Forms.ToolStripMenuItem();
            this.butPrintBlank = new System.Windows.Forms.ToolStripMenuItem();
            this.butResultsSoFar = new System.Windows.Forms.ToolStripButton();
            this.butTableau = new System.Windows.Forms.ToolStripDropDownButton();
            this.butFenceOff = new System.Windows.Forms.ToolStripMenuItem();
            this.butRandomScores = new System.Windows.Forms.ToolStripMenuItem();
            this.butSwapComps = new System.Windows.Forms.ToolStripMenuItem();
            this.butDisplayOpts = new System.Windows.Forms.ToolStripDropDownButton();
            this.butDisplayClub = new System.Windows.Forms.ToolStripMenuItem();
            this.butDisplayDiv = new System.Windows.Forms.ToolStripMenuItem();
            this.butDisplayCountry = new System.Windows.Forms.ToolStripMenuItem();
            this.butDisplayRatings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.butDisplayRefs = new System.Windows.Forms.ToolStripMenuItem();
            this.butDisplayBoutStripNums = new System.Windows.Forms.ToolStripMenuItem();
            this.butDisplayBoutTimes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.butDisplayBoutIDs = new System.Windows.Forms.ToolStripMenuItem();
            this.butDisplaySeqNums = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSize)).BeginInit();
            this.activeBoutsPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbView
            // 
            resources.ApplyResources(this.cbView, "cbView");
            this.cbView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbView.Name = "cbView";
            this.cbView.SelectedIndexChanged += new System.EventHandler(this.cbView_SelectedIndexChanged);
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbFindComp
            // 
            resources.ApplyResources(this.cbFindComp, "cbFindComp");
            this.cbFindComp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbFindComp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFindComp.Name = "cbFindComp";
            this.cbFindComp.Tag = "FindCompetitor";
            this.cbFindComp.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
            // 
            // butClearFind
            // 
            resources.ApplyResources(this.butClearFind, "butClearFind");
            this.butClearFind.Name = "butClearFind";
            this.butClearFind.Tag = "ClearFoundCompetitor";
            this.butClearFind.UseVisualStyleBackColor = true;
            this.butClearFind.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // trackBarSize
            // 
            resources.ApplyResources(this.trackBarSize, "trackBarSize");
            this.trackBarSize.LargeChange = 1;
            this.trackBarSize.Maximum = 4;
            this.trackBarSize.Name = "trackBarSize";
            this.trackBarSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarSize.ValueChanged += new System.EventHandler(this.trackBarSize_ValueChanged);
            // 
            // activeBoutsPanel
            // 
            resources.ApplyResources(this.activeBoutsPanel, "activeBoutsPanel");
            this.activeBoutsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.activeBoutsPanel.Caption = Strings.EliminationControl_ActiveBouts;
            this.activeBoutsPanel.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activeBoutsPanel.CollapseRight = true;
            this.activeBoutsPanel.Controls.Add(this.activeBoutList);
            this.activeBoutsPanel.Controls.Add(this.label4);
            this.activeBoutsPanel.LeftPanel = this.treePanel;
            this.activeBoutsPanel.Name = "activeBoutsPanel";
            this.activeBoutsPanel.ShowWidth = 332;
            // 
            // activeBoutList
            // 
            resources.ApplyResources(this.activeBoutList, "activeBoutList");
            this.activeBoutList.BackColor = System.Drawing.Color.AliceBlue;
            this.activeBoutList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.activeBoutList.Name = "activeBoutList";
            this.activeBoutList.BoutClicked += new ActiveBoutList.ActiveBoutClickFunc(this.activeBoutList_BoutClicked);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // treePanel
            // 
            resources.ApplyResources(this.treePanel, "treePanel");
            this.treePanel.Name = "treePanel";
            this.treePanel.ViewParams = elimTreeRenderParamsMedium1;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.RoyalBlue;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butTurnDEWizard,
            this.butStrips,
            this.butRefs,
            this.butPrintTableau,
            this.butPrintBouts,
            this.butResultsSoFar,
            this.butTableau,
            this.butDisplayOpts});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // butTurnDEWizard
            // 
            resources.ApplyResources(this.butTurnDEWizard, "butTurnDEWizard");
            this.butTurnDEWizard.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butTurnDEWizard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butTurnDEWizard.Margin = new System.Windows.Forms.Padding(3);
            this.butTurnDEWizard.Name = "butTurnDEWizard";
            this.butTurnDEWizard.Tag = "TurnDEWizard";
            this.butTurnDEWizard.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butStrips
            // 
            resources.ApplyResources(this.butStrips, "butStrips");
            this.butStrips.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butStrips.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butStrips.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butAssignStrips,
            this.butViewStrips});
            this.butStrips.Margin = new System.Windows.Forms.Padding(3);
            this.butStrips.Name = "butStrips";
            this.butStrips.Tag = "";
            // 
            // butAssignStrips
            // 
            resources.ApplyResources(this.butAssignStrips, "butAssignStrips");
            this.butAssignStrips.Name = "butAssignStrips";
            this.butAssignStrips.Tag = "AssignStrips";
            this.butAssignStrips.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butViewStrips
            // 
            resources.ApplyResources(this.butViewStrips, "butViewStrips");
            this.butViewStrips.Name = "butViewStrips";
            this.butViewStrips.Tag = "ViewStrips";
            this.butViewStrips.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butRefs
            // 
            resources.ApplyResources(this.butRefs, "butRefs");
            this.butRefs.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butRefs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butRefs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butAssignRefsByBout,
            this.butAssignRefsByPart,
            this.toolStripMenuItem1,
            this.butCallReport});
            this.butRefs.Margin = new System.Windows.Forms.Padding(3);
            this.butRefs.Name = "butRefs";
            this.butRefs.Tag = "";
            // 
            // butAssignRefsByBout
            // 
            resources.ApplyResources(this.butAssignRefsByBout, "butAssignRefsByBout");
            this.butAssignRefsByBout.Name = "butAssignRefsByBout";
            this.butAssignRefsByBout.Tag = "AssignRefsByBout";
            this.butAssignRefsByBout.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butAssignRefsByPart
            // 
            resources.ApplyResources(this.butAssignRefsByPart, "butAssignRefsByPart");
            this.butAssignRefsByPart.Name = "butAssignRefsByPart";
            this.butAssignRefsByPart.Tag = "AssignRefsByPart";
            this.butAssignRefsByPart.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // butCallReport
            // 
            resources.ApplyResources(this.butCallReport, "butCallReport");
            this.butCallReport.Name = "butCallReport";
            this.butCallReport.Tag = "CallReport";
            this.butCallReport.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butPrintTableau
            // 
            resources.ApplyResources(this.butPrintTableau, "butPrintTableau");
            this.butPrintTableau.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butPrintTableau.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butPrintTableau.Margin = new System.Windows.Forms.Padding(3);
            this.butPrintTableau.Name = "butPrintTableau";
            this.butPrintTableau.Tag = "PrintTableau";
            this.butPrintTableau.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butPrintBouts
            // 
            resources.ApplyResources(this.butPrintBouts, "butPrintBouts");
            this.butPrintBouts.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butPrintBouts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butPrintBouts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butPrintScoresheets,
            this.butPrintBlank});
            this.butPrintBouts.Margin = new System.Windows.Forms.Padding(3);
            this.butPrintBouts.Name = "butPrintBouts";
            this.butPrintBouts.Tag = "";
            // 
            // butPrintScoresheets
            // 
            resources.ApplyResources(this.butPrintScoresheets, "butPrintScoresheets");
            this.butPrintScoresheets.Name = "butPrintScoresheets";
            this.butPrintScoresheets.Tag = "PrintBouts";
            this.butPrintScoresheets.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butPrintBlank
            // 
            resources.ApplyResources(this.butPrintBlank, "butPrintBlank");
            this.butPrintBlank.Name = "butPrintBlank";
            this.butPrintBlank.Tag = "PrintBlank";
            this.butPrintBlank.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butResultsSoFar
            // 
            resources.ApplyResources(this.butResultsSoFar, "butResultsSoFar");
            this.butResultsSoFar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butResultsSoFar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butResultsSoFar.Margin = new System.Windows.Forms.Padding(3);
            this.butResultsSoFar.Name = "butResultsSoFar";
            this.butResultsSoFar.Tag = "ResultsSoFar";
            this.butResultsSoFar.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butTableau
            // 
            resources.ApplyResources(this.butTableau, "butTableau");
            this.butTableau.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butTableau.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butTableau.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butFenceOff,
            this.butRandomScores,
            this.butSwapComps});
            this.butTableau.Margin = new System.Windows.Forms.Padding(3);
            this.butTableau.Name = "butTableau";
            this.butTableau.DropDownOpening += new System.EventHandler(this.butTableau_DropDownOpening);
            // 
            // butFenceOff
            // 
            resources.ApplyResources(this.butFenceOff, "butFenceOff");
            this.butFenceOff.CheckOnClick = true;
            this.butFenceOff.Name = "butFenceOff";
            this.butFenceOff.Tag = "FenceOff";
            this.butFenceOff.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butRandomScores
            // 
            resources.ApplyResources(this.butRandomScores, "butRandomScores");
            this.butRandomScores.Name = "butRandomScores";
            this.butRandomScores.Tag = "RandomScores";
            this.butRandomScores.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butSwapComps
            // 
            resources.ApplyResources(this.butSwapComps, "butSwapComps");
            this.butSwapComps.Name = "butSwapComps";
            this.butSwapComps.Tag = "SwapComps";
            this.butSwapComps.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butDisplayOpts
            // 
            resources.ApplyResources(this.butDisplayOpts, "butDisplayOpts");
            this.butDisplayOpts.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butDisplayOpts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butDisplayOpts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butDisplayClub,
            this.butDisplayDiv,
            this.butDisplayCountry,
            this.butDisplayRatings,
            this.toolStripMenuItem4,
            this.butDisplayRefs,
            this.butDisplayBoutStripNums,
            this.butDisplayBoutTimes,
            this.toolStripMenuItem5,
            this.butDisplayBoutIDs,
            this.butDisplaySeqNums});
            this.butDisplayOpts.Margin = new System.Windows.Forms.Padding(3);
            this.butDisplayOpts.Name = "butDisplayOpts";
            this.butDisplayOpts.DropDownOpening += new System.EventHandler(this.butDisplayOpts_DropDownOpening);
            // 
            // butDisplayClub
            // 
            resources.ApplyResources(this.butDisplayClub, "butDisplayClub");
            this.butDisplayClub.CheckOnClick = true;
            this.butDisplayClub.Name = "butDisplayClub";
            this.butDisplayClub.Click += new System.EventHandler(this.butDisplayClub_CheckedChanged);
            // 
            // butDisplayDiv
            // 
            resources.ApplyResources(this.butDisplayDiv, "butDisplayDiv");
            this.butDisplayDiv.CheckOnClick = true;
            this.butDisplayDiv.Name = "butDisplayDiv";
            this.butDisplayDiv.Click += new System.EventHandler(this.butDisplayDiv_CheckedChanged);
            // 
            // butDisplayCountry
            // 
            resources.ApplyResources(this.butDisplayCountry, "butDisplayCountry");
            this.butDisplayCountry.CheckOnClick = true;
            this.butDisplayCountry.Name = "butDisplayCountry";
            this.butDisplayCountry.Click += new System.EventHandler(this.butDisplayCountry_CheckedChanged);
            // 
            // butDisplayRatings
            // 
            resources.ApplyResources(this.butDisplayRatings, "butDisplayRatings");
            this.butDisplayRatings.CheckOnClick = true;
            this.butDisplayRatings.Name = "butDisplayRatings";
            this.butDisplayRatings.Click += new System.EventHandler(this.butDisplayRatings_Click);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // butDisplayRefs
            // 
            resources.ApplyResources(this.butDisplayRefs, "butDisplayRefs");
            this.butDisplayRefs.CheckOnClick = true;
            this.butDisplayRefs.Name = "butDisplayRefs";
            this.butDisplayRefs.Click += new System.EventHandler(this.butDisplayRefs_Click);
            // 
            // butDisplayBoutStripNums
            // 
            resources.ApplyResources(this.butDisplayBoutStripNums, "butDisplayBoutStripNums");
            this.butDisplayBoutStripNums.CheckOnClick = true;
            this.butDisplayBoutStripNums.Name = "butDisplayBoutStripNums";
            this.butDisplayBoutStripNums.Click += new System.EventHandler(this.butDisplayBoutStripNums_Click);
            // 
            // butDisplayBoutTimes
            // 
            resources.ApplyResources(this.butDisplayBoutTimes, "butDisplayBoutTimes");
            this.butDisplayBoutTimes.CheckOnClick = true;
            this.butDisplayBoutTimes.Name = "butDisplayBoutTimes";
            this.butDisplayBoutTimes.Click += new System.EventHandler(this.butDisplayBoutTimes_Click);
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // butDisplayBoutIDs
            // 
            resources.ApplyResources(this.butDisplayBoutIDs, "butDisplayBoutIDs");
            this.butDisplayBoutIDs.CheckOnClick = true;
            this.butDisplayBoutIDs.Name = "butDisplayBoutIDs";
            this.butDisplayBoutIDs.Click += new System.EventHandler(this.butDisplayBoutIDs_Click);
            // 
            // butDisplaySeqNums
            // 
            resources.ApplyResources(this.butDisplaySeqNums, "butDisplaySeqNums");
            this.butDisplaySeqNums.CheckOnClick = true;
            this.butDisplaySeqNums.Name = "butDisplaySeqNums";
            this.butDisplaySeqNums.Click += new System.EventHandler(this.butDisplaySeqNums_Click);
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.cbView);
            this.panelBottom.Controls.Add(this.label1);
            this.panelBottom.Controls.Add(this.label2);
            this.panelBottom.Controls.Add(this.trackBarSize);
            this.panelBottom.Controls.Add(this.cbFindComp);
            this.panelBottom.Controls.Add(this.butClearFind);
            this.panelBottom.Controls.Add(this.label3);
            this.panelBottom.Name = "panelBottom";
            // 
            // EliminationControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.activeBoutsPanel);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.toolStrip1);
            this.Name = "EliminationControl";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSize)).EndInit();
            this.activeBoutsPanel.ResumeLayout(false);
            this.activeBoutsPanel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbView;
        private System.Windows.Forms.Label label1;
        private EliminationTreePanel treePanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFindComp;
        private System.Windows.Forms.Button butClearFind;
        private ValneTix.UI.Controls.PinPanel activeBoutsPanel;
        private System.Windows.Forms.Label label4;
        private ActiveBoutList activeBoutList;
        private System.Windows.Forms.TrackBar trackBarSize;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton butResultsSoFar;
        private System.Windows.Forms.ToolStripDropDownButton butTableau;
        private System.Windows.Forms.ToolStripMenuItem butFenceOff;
        private System.Windows.Forms.ToolStripMenuItem butRandomScores;
        private System.Windows.Forms.ToolStripDropDownButton butDisplayOpts;
        private System.Windows.Forms.ToolStripMenuItem butDisplayClub;
        private System.Windows.Forms.ToolStripMenuItem butDisplayDiv;
        private System.Windows.Forms.ToolStripMenuItem butDisplayCountry;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem butDisplayRefs;
        private System.Windows.Forms.ToolStripMenuItem butDisplayBoutTimes;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem butDisplayBoutIDs;
        private System.Windows.Forms.ToolStripMenuItem butDisplaySeqNums;
        private System.Windows.Forms.ToolStripButton butTurnDEWizard;
        private System.Windows.Forms.ToolStripButton butPrintTableau;
        private System.Windows.Forms.ToolStripMenuItem butDisplayRatings;
        private System.Windows.Forms.ToolStripDropDownButton butPrintBouts;
        private System.Windows.Forms.ToolStripDropDownButton butStrips;
        private System.Windows.Forms.ToolStripMenuItem butAssignStrips;
        private System.Windows.Forms.ToolStripMenuItem butViewStrips;
        private System.Windows.Forms.ToolStripMenuItem butSwapComps;
        private System.Windows.Forms.ToolStripMenuItem butPrintScoresheets;
        private System.Windows.Forms.ToolStripMenuItem butPrintBlank;
        private System.Windows.Forms.ToolStripMenuItem butDisplayBoutStripNums;
        private System.Windows.Forms.ToolStripDropDownButton butRefs;
        private System.Windows.Forms.ToolStripMenuItem butAssignRefsByBout;
        private System.Windows.Forms.ToolStripMenuItem butAssignRefsByPart;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem butCallReport;
    }
}
