namespace ValneTix.UI.Forms
{
	partial class ElimBoutOptionsForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElimBoutOptionsForm));
			this.butOk = new System.Windows.Forms.Button();
			this.dtTime = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.butPrint = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtStrip = new System.Windows.Forms.TextBox();
			this.butTeamMatch = new System.Windows.Forms.Button();
			this.gbReferees = new System.Windows.Forms.GroupBox();
			this.refFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.panelRef1 = new System.Windows.Forms.Panel();
			this.cbReferee1 = new System.Windows.Forms.ComboBox();
			this.lblRef1 = new System.Windows.Forms.Label();
			this.panelRef2 = new System.Windows.Forms.Panel();
			this.cbReferee2 = new System.Windows.Forms.ComboBox();
			this.lblRefVideo = new System.Windows.Forms.Label();
			this.panelRef3 = new System.Windows.Forms.Panel();
			this.cbReferee3 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.panelVideo = new System.Windows.Forms.Panel();
			this.cbReferee4 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.butCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.gbReferees.SuspendLayout();
			this.refFlowPanel.SuspendLayout();
			this.panelRef1.SuspendLayout();
			this.panelRef2.SuspendLayout();
			this.panelRef3.SuspendLayout();
			this.panelVideo.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// butOk
			// 
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Name = "butOk";
			this.butOk.UseVisualStyleBackColor = true;
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// dtTime
			// 
			resources.ApplyResources(this.dtTime, "dtTime");
			this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtTime.Name = "dtTime";
			this.dtTime.ShowCheckBox = true;
			this.dtTime.ShowUpDown = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// butPrint
			// 
			resources.ApplyResources(this.butPrint, "butPrint");
			this.butPrint.Image = global::ValneTix.UI.Properties.Graphics.Printer;
			this.butPrint.Name = "butPrint";
			this.butPrint.UseVisualStyleBackColor = true;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtStrip);
			this.groupBox1.Controls.Add(this.dtTime);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtStrip
			// 
			resources.ApplyResources(this.txtStrip, "txtStrip");
			this.txtStrip.Name = "txtStrip";
			// 
			// butTeamMatch
			// 
			resources.ApplyResources(this.butTeamMatch, "butTeamMatch");
			this.butTeamMatch.Name = "butTeamMatch";
			this.butTeamMatch.UseVisualStyleBackColor = true;
			this.butTeamMatch.Click += new System.EventHandler(this.butTeamMatch_Click);
			// 
			// gbReferees
			// 
			resources.ApplyResources(this.gbReferees, "gbReferees");
			this.gbReferees.Controls.Add(this.refFlowPanel);
			this.gbReferees.Name = "gbReferees";
			this.gbReferees.TabStop = false;
			// 
			// refFlowPanel
			// 
			resources.ApplyResources(this.refFlowPanel, "refFlowPanel");
			this.refFlowPanel.Controls.Add(this.panelRef1);
			this.refFlowPanel.Controls.Add(this.panelRef2);
			this.refFlowPanel.Controls.Add(this.panelRef3);
			this.refFlowPanel.Controls.Add(this.panelVideo);
			this.refFlowPanel.Name = "refFlowPanel";
			// 
			// panelRef1
			// 
			resources.ApplyResources(this.panelRef1, "panelRef1");
			this.panelRef1.Controls.Add(this.cbReferee1);
			this.panelRef1.Controls.Add(this.lblRef1);
			this.panelRef1.Name = "panelRef1";
			// 
			// cbReferee1
			// 
			resources.ApplyResources(this.cbReferee1, "cbReferee1");
			this.cbReferee1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbReferee1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbReferee1.FormattingEnabled = true;
			this.cbReferee1.Name = "cbReferee1";
			this.cbReferee1.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbReferee1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// lblRef1
			// 
			resources.ApplyResources(this.lblRef1, "lblRef1");
			this.lblRef1.Name = "lblRef1";
			// 
			// panelRef2
			// 
			resources.ApplyResources(this.panelRef2, "panelRef2");
			this.panelRef2.Controls.Add(this.cbReferee2);
			this.panelRef2.Controls.Add(this.lblRefVideo);
			this.panelRef2.Name = "panelRef2";
			// 
			// cbReferee2
			// 
			resources.ApplyResources(this.cbReferee2, "cbReferee2");
			this.cbReferee2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbReferee2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbReferee2.FormattingEnabled = true;
			this.cbReferee2.Name = "cbReferee2";
			this.cbReferee2.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbReferee2.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// lblRefVideo
			// 
			resources.ApplyResources(this.lblRefVideo, "lblRefVideo");
			this.lblRefVideo.Name = "lblRefVideo";
			// 
			// panelRef3
			// 
			resources.ApplyResources(this.panelRef3, "panelRef3");
			this.panelRef3.Controls.Add(this.cbReferee3);
			this.panelRef3.Controls.Add(this.label6);
			this.panelRef3.Name = "panelRef3";
			// 
			// cbReferee3
			// 
			resources.ApplyResources(this.cbReferee3, "cbReferee3");
			this.cbReferee3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbReferee3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbReferee3.FormattingEnabled = true;
			this.cbReferee3.Name = "cbReferee3";
			this.cbReferee3.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbReferee3.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// panelVideo
			// 
			resources.ApplyResources(this.panelVideo, "panelVideo");
			this.panelVideo.Controls.Add(this.cbReferee4);
			this.panelVideo.Controls.Add(this.label4);
			this.panelVideo.Name = "panelVideo";
			// 
			// cbReferee4
			// 
			resources.ApplyResources(this.cbReferee4, "cbReferee4");
			this.cbReferee4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbReferee4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbReferee4.FormattingEnabled = true;
			this.cbReferee4.Name = "cbReferee4";
			this.cbReferee4.SelectedIndexChanged += new System.EventHandler(this.cbReferee_SelectedIndexChanged);
			this.cbReferee4.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbReferee_Format);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// panelBottom
			// 
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Controls.Add(this.butCancel);
			this.panelBottom.Controls.Add(this.butOk);
			this.panelBottom.Controls.Add(this.butTeamMatch);
			this.panelBottom.Controls.Add(this.butPrint);
			this.panelBottom.Name = "panelBottom";
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// ElimBoutOptionsForm
			// 
			this.AcceptButton = this.butOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.gbReferees);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ElimBoutOptionsForm";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gbReferees.ResumeLayout(false);
			this.refFlowPanel.ResumeLayout(false);
			this.panelRef1.ResumeLayout(false);
			this.panelRef1.PerformLayout();
			this.panelRef2.ResumeLayout(false);
			this.panelRef2.PerformLayout();
			this.panelRef3.ResumeLayout(false);
			this.panelRef3.PerformLayout();
			this.panelVideo.ResumeLayout(false);
			this.panelVideo.PerformLayout();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.DateTimePicker dtTime;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtStrip;
		private System.Windows.Forms.Button butTeamMatch;
		private System.Windows.Forms.GroupBox gbReferees;
		private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblRef1;
        private System.Windows.Forms.ComboBox cbReferee4;
        private System.Windows.Forms.ComboBox cbReferee1;
		private System.Windows.Forms.FlowLayoutPanel refFlowPanel;
        private System.Windows.Forms.Panel panelRef1;
        private System.Windows.Forms.Panel panelRef2;
        private System.Windows.Forms.ComboBox cbReferee2;
        private System.Windows.Forms.Label lblRefVideo;
        private System.Windows.Forms.Panel panelRef3;
        private System.Windows.Forms.ComboBox cbReferee3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelVideo;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button butCancel;
	}
}
