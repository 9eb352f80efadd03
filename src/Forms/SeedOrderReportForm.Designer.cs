namespace ValneTix.UI.Forms
{
	partial class SeedOrderReportForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SeedOrderReportForm ) );
			this.butPrint = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butOk = new System.Windows.Forms.Button();
			this.butPrintTeamForms = new System.Windows.Forms.Button();
			this.butAlphaList = new System.Windows.Forms.Button();
			this.gridReport = new System.Windows.Forms.DataGridView();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			( (System.ComponentModel.ISupportInitialize)( this.gridReport ) ).BeginInit();
			this.flowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// butPrint
			// 
			resources.ApplyResources( this.butPrint, "butPrint" );
			this.butPrint.Name = "butPrint";
			this.butPrint.Click += new System.EventHandler( this.butPrint_Click );
			// 
			// butSave
			// 
			resources.ApplyResources( this.butSave, "butSave" );
			this.butSave.Name = "butSave";
			this.butSave.Click += new System.EventHandler( this.butSave_Click );
			// 
			// butOk
			// 
			resources.ApplyResources( this.butOk, "butOk" );
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Name = "butOk";
			// 
			// butPrintTeamForms
			// 
			resources.ApplyResources( this.butPrintTeamForms, "butPrintTeamForms" );
			this.butPrintTeamForms.Name = "butPrintTeamForms";
			this.butPrintTeamForms.UseVisualStyleBackColor = true;
			this.butPrintTeamForms.Click += new System.EventHandler( this.butPrintTeamForms_Click );
			// 
			// butAlphaList
			// 
			resources.ApplyResources( this.butAlphaList, "butAlphaList" );
			this.butAlphaList.Name = "butAlphaList";
			this.butAlphaList.UseVisualStyleBackColor = true;
			this.butAlphaList.Click += new System.EventHandler( this.butAlphaList_Click );
			// 
			// gridReport
			// 
			resources.ApplyResources( this.gridReport, "gridReport" );
			this.gridReport.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridReport.Name = "gridReport";
			this.gridReport.ReadOnly = true;
			// 
			// flowLayoutPanel
			// 
			resources.ApplyResources( this.flowLayoutPanel, "flowLayoutPanel" );
			this.flowLayoutPanel.Controls.Add( this.butPrint );
			this.flowLayoutPanel.Controls.Add( this.butSave );
			this.flowLayoutPanel.Controls.Add( this.butAlphaList );
			this.flowLayoutPanel.Controls.Add( this.butPrintTeamForms );
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			// 
			// SeedOrderReportForm
			// 
			this.AcceptButton = this.butOk;
			resources.ApplyResources( this, "$this" );
			this.CancelButton = this.butOk;
			this.ControlBox = false;
			this.Controls.Add( this.flowLayoutPanel );
			this.Controls.Add( this.butOk );
			this.Controls.Add( this.gridReport );
			this.Name = "SeedOrderReportForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Shown += new System.EventHandler( this.SeedOrderReportForm_Shown );
			( (System.ComponentModel.ISupportInitialize)( this.gridReport ) ).EndInit();
			this.flowLayoutPanel.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.DataGridView gridReport;
		private System.Windows.Forms.Button butPrintTeamForms;
		private System.Windows.Forms.Button butAlphaList;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
	}
}
