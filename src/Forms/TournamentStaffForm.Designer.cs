namespace ValneTix.UI.Forms
{
    partial class TournamentStaffForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TournamentStaffForm));
            this.lblBCChair = new System.Windows.Forms.Label();
            this.txtChair = new System.Windows.Forms.TextBox();
            this.txtStaff = new System.Windows.Forms.TextBox();
            this.lblBCStaff = new System.Windows.Forms.Label();
            this.txtAssigners = new System.Windows.Forms.TextBox();
            this.lblRefAssigners = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBCChair
            // 
            resources.ApplyResources(this.lblBCChair, "lblBCChair");
            this.lblBCChair.Name = "lblBCChair";
            // 
            // txtChair
            // 
            resources.ApplyResources(this.txtChair, "txtChair");
            this.txtChair.Name = "txtChair";
            // 
            // txtStaff
            // 
            resources.ApplyResources(this.txtStaff, "txtStaff");
            this.txtStaff.Name = "txtStaff";
            // 
            // lblBCStaff
            // 
            resources.ApplyResources(this.lblBCStaff, "lblBCStaff");
            this.lblBCStaff.Name = "lblBCStaff";
            // 
            // txtAssigners
            // 
            resources.ApplyResources(this.txtAssigners, "txtAssigners");
            this.txtAssigners.Name = "txtAssigners";
            // 
            // lblRefAssigners
            // 
            resources.ApplyResources(this.lblRefAssigners, "lblRefAssigners");
            this.lblRefAssigners.Name = "lblRefAssigners";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // TournamentStaffForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.txtAssigners);
            this.Controls.Add(this.lblRefAssigners);
            this.Controls.Add(this.txtStaff);
            this.Controls.Add(this.lblBCStaff);
            this.Controls.Add(this.txtChair);
            this.Controls.Add(this.lblBCChair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TournamentStaffForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TournamentStaffForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBCChair;
        private System.Windows.Forms.TextBox txtChair;
        private System.Windows.Forms.TextBox txtStaff;
        private System.Windows.Forms.Label lblBCStaff;
        private System.Windows.Forms.TextBox txtAssigners;
        private System.Windows.Forms.Label lblRefAssigners;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butPrint;
    }
}
