namespace ValneTix.UI.Forms
{
	partial class SeedingWizard_SelectType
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SeedingWizard_SelectType ) );
			this.lblQuestion = new System.Windows.Forms.Label();
			this.rbCustom = new System.Windows.Forms.RadioButton();
			this.rbStandard = new System.Windows.Forms.RadioButton();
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
			// lblQuestion
			// 
			resources.ApplyResources( this.lblQuestion, "lblQuestion" );
			this.lblQuestion.Name = "lblQuestion";
			// 
			// rbCustom
			// 
			resources.ApplyResources( this.rbCustom, "rbCustom" );
			this.rbCustom.Name = "rbCustom";
			this.rbCustom.TabStop = true;
			this.rbCustom.UseVisualStyleBackColor = true;
			// 
			// rbStandard
			// 
			resources.ApplyResources( this.rbStandard, "rbStandard" );
			this.rbStandard.Name = "rbStandard";
			this.rbStandard.TabStop = true;
			this.rbStandard.UseVisualStyleBackColor = true;
			// 
			// SeedingWizard_SelectType
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.rbStandard );
			this.Controls.Add( this.rbCustom );
			this.Controls.Add( this.lblQuestion );
			this.Name = "SeedingWizard_SelectType";
			this.Controls.SetChildIndex( this.titlePanel, 0 );
			this.Controls.SetChildIndex( this.sep1, 0 );
			this.Controls.SetChildIndex( this.sep2, 0 );
			this.Controls.SetChildIndex( this.butCancel, 0 );
			this.Controls.SetChildIndex( this.butNext, 0 );
			this.Controls.SetChildIndex( this.butBack, 0 );
			this.Controls.SetChildIndex( this.lblQuestion, 0 );
			this.Controls.SetChildIndex( this.rbCustom, 0 );
			this.Controls.SetChildIndex( this.rbStandard, 0 );
			this.titlePanel.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.RadioButton rbCustom;
		private System.Windows.Forms.RadioButton rbStandard;
	}
}
