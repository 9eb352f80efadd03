namespace ValneTix.UI.Forms
{
	partial class SeedingWizard_StandardRule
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SeedingWizard_StandardRule ) );
			this.label1 = new System.Windows.Forms.Label();
			this.cbEvents = new System.Windows.Forms.ComboBox();
			this.lblRuleDesc = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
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
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// cbEvents
			// 
			resources.ApplyResources( this.cbEvents, "cbEvents" );
			this.cbEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEvents.FormattingEnabled = true;
			this.cbEvents.Name = "cbEvents";
			this.cbEvents.SelectedIndexChanged += new System.EventHandler( this.cbEvents_SelectedIndexChanged );
			// 
			// lblRuleDesc
			// 
			resources.ApplyResources( this.lblRuleDesc, "lblRuleDesc" );
			this.lblRuleDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRuleDesc.Name = "lblRuleDesc";
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources( this.label3, "label3" );
			this.label3.Name = "label3";
			// 
			// SeedingWizard_StandardRule
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.lblRuleDesc );
			this.Controls.Add( this.cbEvents );
			this.Controls.Add( this.label1 );
			this.Name = "SeedingWizard_StandardRule";
			this.Controls.SetChildIndex( this.titlePanel, 0 );
			this.Controls.SetChildIndex( this.sep1, 0 );
			this.Controls.SetChildIndex( this.sep2, 0 );
			this.Controls.SetChildIndex( this.butCancel, 0 );
			this.Controls.SetChildIndex( this.butNext, 0 );
			this.Controls.SetChildIndex( this.butBack, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.Controls.SetChildIndex( this.cbEvents, 0 );
			this.Controls.SetChildIndex( this.lblRuleDesc, 0 );
			this.Controls.SetChildIndex( this.label2, 0 );
			this.Controls.SetChildIndex( this.label3, 0 );
			this.titlePanel.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbEvents;
		private System.Windows.Forms.Label lblRuleDesc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
	}
}
