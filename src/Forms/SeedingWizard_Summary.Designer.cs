namespace ValneTix.UI.Forms
{
	partial class SeedingWizard_Summary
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SeedingWizard_Summary ) );
			this.label1 = new System.Windows.Forms.Label();
			this.lblRule = new System.Windows.Forms.Label();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			resources.ApplyResources( this.lblTitle, "lblTitle" );
			// 
			// butNext
			// 
			resources.ApplyResources( this.butNext, "butNext" );
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// lblRule
			// 
			this.lblRule.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources( this.lblRule, "lblRule" );
			this.lblRule.Name = "lblRule";
			// 
			// SeedingWizard_Summary
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.lblRule );
			this.Controls.Add( this.label1 );
			this.Name = "SeedingWizard_Summary";
			this.Controls.SetChildIndex( this.titlePanel, 0 );
			this.Controls.SetChildIndex( this.sep1, 0 );
			this.Controls.SetChildIndex( this.sep2, 0 );
			this.Controls.SetChildIndex( this.butCancel, 0 );
			this.Controls.SetChildIndex( this.butNext, 0 );
			this.Controls.SetChildIndex( this.butBack, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.Controls.SetChildIndex( this.lblRule, 0 );
			this.titlePanel.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblRule;
	}
}
