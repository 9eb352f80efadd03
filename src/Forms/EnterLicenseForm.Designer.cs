namespace ValneTix.UI.Forms
{
    partial class EnterLicenseForm
    {
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Size = new System.Drawing.Size(400, 32);
            this.lblPrompt.Text = "Enter the name and the license key you received with your purchase of ValneTix HS.";
            this.lblName.Location = new System.Drawing.Point(12, 56);
            this.lblName.Size = new System.Drawing.Size(90, 20);
            this.lblName.Text = "Licensed to:";
            this.txtName.Location = new System.Drawing.Point(108, 53);
            this.txtName.Size = new System.Drawing.Size(304, 20);
            this.txtName.TabIndex = 0;
            this.lblKey.Location = new System.Drawing.Point(12, 88);
            this.lblKey.Size = new System.Drawing.Size(90, 20);
            this.lblKey.Text = "License key:";
            this.txtKey.Location = new System.Drawing.Point(108, 85);
            this.txtKey.Size = new System.Drawing.Size(304, 20);
            this.txtKey.TabIndex = 1;
            this.butOk.Location = new System.Drawing.Point(256, 124);
            this.butOk.Size = new System.Drawing.Size(75, 25);
            this.butOk.TabIndex = 2;
            this.butOk.Text = "OK";
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(337, 124);
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "Cancel";
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(424, 161);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterLicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter License";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
