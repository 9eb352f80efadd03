namespace ValneTix.UI.Forms
{
	partial class SelectDBSyncModeForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDBSyncModeForm));
			this.label1 = new System.Windows.Forms.Label();
			this.rbAcceptExternal = new System.Windows.Forms.RadioButton();
			this.rbAcceptInternal = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.rbPrompt = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.butOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rbAcceptExternal
			// 
			resources.ApplyResources(this.rbAcceptExternal, "rbAcceptExternal");
			this.rbAcceptExternal.Name = "rbAcceptExternal";
			this.rbAcceptExternal.UseVisualStyleBackColor = true;
			// 
			// rbAcceptInternal
			// 
			resources.ApplyResources(this.rbAcceptInternal, "rbAcceptInternal");
			this.rbAcceptInternal.Name = "rbAcceptInternal";
			this.rbAcceptInternal.UseVisualStyleBackColor = true;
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
			// rbPrompt
			// 
			resources.ApplyResources(this.rbPrompt, "rbPrompt");
			this.rbPrompt.Checked = true;
			this.rbPrompt.Name = "rbPrompt";
			this.rbPrompt.TabStop = true;
			this.rbPrompt.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.UseVisualStyleBackColor = true;
			// 
			// SelectDBSyncModeForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.rbPrompt);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.rbAcceptInternal);
			this.Controls.Add(this.rbAcceptExternal);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SelectDBSyncModeForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbAcceptExternal;
		private System.Windows.Forms.RadioButton rbAcceptInternal;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbPrompt;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button butOk;
	}
}
