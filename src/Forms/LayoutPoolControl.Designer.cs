namespace ValneTix.UI.Forms {
  partial class LayoutPoolControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutPoolControl));
      this.chkTeamOrder = new System.Windows.Forms.CheckBox();
      this.lblPoolNum = new System.Windows.Forms.Label();
      this.txtStrip = new System.Windows.Forms.TextBox();
      this.lblStrip = new System.Windows.Forms.Label();
      this.lblRef1 = new System.Windows.Forms.Label();
      this.bmpWarning = new System.Windows.Forms.PictureBox();
      this.bmpError = new System.Windows.Forms.PictureBox();
      this.cbReferee2 = new System.Windows.Forms.ComboBox();
      this.cbReferee1 = new System.Windows.Forms.ComboBox();
      this.gridCompetitors = new System.Windows.Forms.DataGridView();
      this.lblRef2 = new System.Windows.Forms.Label();
      this.panelRefs = new System.Windows.Forms.Panel();
      this.lblPoolSize = new System.Windows.Forms.Label();
      this.lblPoolStren = new System.Windows.Forms.Label();
      this.panelDetails = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.txtTime = new System.Windows.Forms.TextBox();
      this.dragTimer = new System.Windows.Forms.Timer(this.components);
      this.toolTipWarning = new System.Windows.Forms.ToolTip(this.components);
      this.toolTipError = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.bmpWarning)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmpError)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridCompetitors)).BeginInit();
      this.panelRefs.SuspendLayout();
      this.panelDetails.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkTeamOrder
      // 
      resources.ApplyResources(this.chkTeamOrder, "chkTeamOrder");
      this.chkTeamOrder.Name = "chkTeamOrder";
      this.chkTeamOrder.UseVisualStyleBackColor = true;
      this.chkTeamOrder.CheckedChanged += new System.EventHandler(this.chkTeamOrder_CheckedChanged);
      // 
      // lblPoolNum
      // 
      resources.ApplyResources(this.lblPoolNum, "lblPoolNum");
      this.lblPoolNum.Name = "lblPoolNum";
      // 
      // txtStrip
      // 
      resources.ApplyResources(this.txtStrip, "txtStrip");
      this.txtStrip.Name = "txtStrip";
      this.txtStrip.Leave += new System.EventHandler(this.txtStrip_Leave);
      // 
      // lblStrip
      // 
      resources.ApplyResources(this.lblStrip, "lblStrip");
      this.lblStrip.Name = "lblStrip";
      // 
      // lblRef1
      // 
      resources.ApplyResources(this.lblRef1, "lblRef1");
      this.lblRef1.Name = "lblRef1";
      // 
      // bmpWarning
      // 
      this.bmpWarning.Image = global::ValneTix.UI.Properties.Graphics.Warning;
      resources.ApplyResources(this.bmpWarning, "bmpWarning");
      this.bmpWarning.Name = "bmpWarning";
      this.bmpWarning.TabStop = false;
      // 
      // bmpError
      // 
      this.bmpError.Image = global::ValneTix.UI.Properties.Graphics.Exclamation;
      resources.ApplyResources(this.bmpError, "bmpError");
      this.bmpError.Name = "bmpError";
      this.bmpError.TabStop = false;
      // 
      // cbReferee2
      // 
      this.cbReferee2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cbReferee2, "cbReferee2");
      this.cbReferee2.FormattingEnabled = true;
      this.cbReferee2.Name = "cbReferee2";
      this.cbReferee2.DropDownClosed += new System.EventHandler(this.cbReferee_DropDownClosed);
      this.cbReferee2.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbRef_Format);
      // 
      // cbReferee1
      // 
      this.cbReferee1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cbReferee1, "cbReferee1");
      this.cbReferee1.FormattingEnabled = true;
      this.cbReferee1.Name = "cbReferee1";
      this.cbReferee1.DropDownClosed += new System.EventHandler(this.cbReferee_DropDownClosed);
      this.cbReferee1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbRef_Format);
      // 
      // gridCompetitors
      // 
      this.gridCompetitors.AllowDrop = true;
      resources.ApplyResources(this.gridCompetitors, "gridCompetitors");
      this.gridCompetitors.BackgroundColor = System.Drawing.SystemColors.Control;
      this.gridCompetitors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridCompetitors.MinimumSize = new System.Drawing.Size(272, 20);
      this.gridCompetitors.Name = "gridCompetitors";
      this.gridCompetitors.ReadOnly = true;
      this.gridCompetitors.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridCompetitors_DragDrop);
      this.gridCompetitors.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridCompetitors_DragEnter);
      this.gridCompetitors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCompetitors_MouseDown);
      this.gridCompetitors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridCompetitors_MouseUp);
      // 
      // lblRef2
      // 
      resources.ApplyResources(this.lblRef2, "lblRef2");
      this.lblRef2.Name = "lblRef2";
      // 
      // panelRefs
      // 
      resources.ApplyResources(this.panelRefs, "panelRefs");
      this.panelRefs.Controls.Add(this.cbReferee1);
      this.panelRefs.Controls.Add(this.lblRef2);
      this.panelRefs.Controls.Add(this.cbReferee2);
      this.panelRefs.Controls.Add(this.lblRef1);
      this.panelRefs.Name = "panelRefs";
      // 
      // lblPoolSize
      // 
      resources.ApplyResources(this.lblPoolSize, "lblPoolSize");
      this.lblPoolSize.Name = "lblPoolSize";
      // 
      // lblPoolStren
      // 
      resources.ApplyResources(this.lblPoolStren, "lblPoolStren");
      this.lblPoolStren.Name = "lblPoolStren";
      // 
      // panelDetails
      // 
      this.panelDetails.Controls.Add(this.label1);
      this.panelDetails.Controls.Add(this.txtTime);
      this.panelDetails.Controls.Add(this.bmpWarning);
      this.panelDetails.Controls.Add(this.lblStrip);
      this.panelDetails.Controls.Add(this.txtStrip);
      this.panelDetails.Controls.Add(this.chkTeamOrder);
      this.panelDetails.Controls.Add(this.bmpError);
      resources.ApplyResources(this.panelDetails, "panelDetails");
      this.panelDetails.Name = "panelDetails";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // txtTime
      // 
      resources.ApplyResources(this.txtTime, "txtTime");
      this.txtTime.Name = "txtTime";
      this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
      // 
      // dragTimer
      // 
      this.dragTimer.Interval = 250;
      this.dragTimer.Tick += new System.EventHandler(this.OnDragTimerTick);
      // 
      // toolTipWarning
      // 
      this.toolTipWarning.AutomaticDelay = 100;
      this.toolTipWarning.AutoPopDelay = 5000;
      this.toolTipWarning.InitialDelay = 100;
      this.toolTipWarning.IsBalloon = true;
      this.toolTipWarning.ReshowDelay = 20;
      this.toolTipWarning.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
      this.toolTipWarning.ToolTipTitle = global::ValneTix.UI.Properties.Strings.LayoutPoolControl_PoolWarnings;
      // 
      // toolTipError
      // 
      this.toolTipError.AutomaticDelay = 100;
      this.toolTipError.AutoPopDelay = 5000;
      this.toolTipError.InitialDelay = 100;
      this.toolTipError.IsBalloon = true;
      this.toolTipError.ReshowDelay = 20;
      this.toolTipError.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
      this.toolTipError.ToolTipTitle = global::ValneTix.UI.Properties.Strings.LayoutPoolControl_PoolErrors;
      // 
      // LayoutPoolControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.panelDetails);
      this.Controls.Add(this.lblPoolStren);
      this.Controls.Add(this.lblPoolSize);
      this.Controls.Add(this.panelRefs);
      this.Controls.Add(this.gridCompetitors);
      this.Controls.Add(this.lblPoolNum);
      this.MinimumSize = new System.Drawing.Size(298, 114);
      this.Name = "LayoutPoolControl";
      this.Resize += new System.EventHandler(this.LayoutPoolControl_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.bmpWarning)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmpError)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridCompetitors)).EndInit();
      this.panelRefs.ResumeLayout(false);
      this.panelRefs.PerformLayout();
      this.panelDetails.ResumeLayout(false);
      this.panelDetails.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblPoolNum;
    private System.Windows.Forms.CheckBox chkTeamOrder;
    private System.Windows.Forms.PictureBox bmpError;
    private System.Windows.Forms.PictureBox bmpWarning;
    private System.Windows.Forms.TextBox txtStrip;
    private System.Windows.Forms.Label lblStrip;
    private System.Windows.Forms.Label lblRef1;
    private System.Windows.Forms.ComboBox cbReferee2;
    private System.Windows.Forms.ComboBox cbReferee1;
    private System.Windows.Forms.DataGridView gridCompetitors;
    private System.Windows.Forms.Label lblRef2;
    private System.Windows.Forms.Panel panelRefs;
    private System.Windows.Forms.Label lblPoolSize;
    private System.Windows.Forms.Label lblPoolStren;
    private System.Windows.Forms.Timer dragTimer;
    private System.Windows.Forms.Panel panelDetails;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtTime;
    private System.Windows.Forms.ToolTip toolTipWarning;
    private System.Windows.Forms.ToolTip toolTipError;
  }
}
