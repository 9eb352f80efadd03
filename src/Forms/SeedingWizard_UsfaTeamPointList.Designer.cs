namespace ValneTix.UI.Forms
{
	partial class SeedingWizard_UsfaTeamPointList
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SeedingWizard_UsfaTeamPointList ) );
			this.butNewList1 = new System.Windows.Forms.Button();
			this.cbPrimaryList = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			resources.ApplyResources( this.lblTitle, "lblTitle" );
			// 
			// butBack
			// 
			resources.ApplyResources( this.butBack, "butBack" );
			// 
			// butNext
			// 
			resources.ApplyResources( this.butNext, "butNext" );
			this.butNext.Click += new System.EventHandler( this.butNext_Click );
			// 
			// butCancel
			// 
			resources.ApplyResources( this.butCancel, "butCancel" );
			// 
			// titlePanel
			// 
			resources.ApplyResources( this.titlePanel, "titlePanel" );
			// 
			// sep1
			// 
			resources.ApplyResources( this.sep1, "sep1" );
			// 
			// sep2
			// 
			resources.ApplyResources( this.sep2, "sep2" );
			// 
			// butNewList1
			// 
			resources.ApplyResources( this.butNewList1, "butNewList1" );
			this.butNewList1.Name = "butNewList1";
			this.butNewList1.UseVisualStyleBackColor = true;
			this.butNewList1.Click += new System.EventHandler( this.butNewList1_Click );
			// 
			// cbPrimaryList
			// 
			resources.ApplyResources( this.cbPrimaryList, "cbPrimaryList" );
			this.cbPrimaryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPrimaryList.FormattingEnabled = true;
			this.cbPrimaryList.Name = "cbPrimaryList";
			this.cbPrimaryList.SelectedIndexChanged += new System.EventHandler( this.cbPrimaryList_SelectedIndexChanged );
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// SeedingWizard_UsfaTeamPointList
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.butNewList1 );
			this.Controls.Add( this.cbPrimaryList );
			this.Controls.Add( this.label1 );
			this.Name = "SeedingWizard_UsfaTeamPointList";
			this.Controls.SetChildIndex( this.titlePanel, 0 );
			this.Controls.SetChildIndex( this.sep1, 0 );
			this.Controls.SetChildIndex( this.sep2, 0 );
			this.Controls.SetChildIndex( this.butCancel, 0 );
			this.Controls.SetChildIndex( this.butNext, 0 );
			this.Controls.SetChildIndex( this.butBack, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.Controls.SetChildIndex( this.cbPrimaryList, 0 );
			this.Controls.SetChildIndex( this.butNewList1, 0 );
			this.titlePanel.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Button butNewList1;
		private System.Windows.Forms.ComboBox cbPrimaryList;
		private System.Windows.Forms.Label label1;
	}
}
