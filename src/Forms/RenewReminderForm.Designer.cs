namespace ValneTix.UI.Forms
{
    partial class RenewReminderForm
    {
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Size = new System.Drawing.Size(360, 48);
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Location = new System.Drawing.Point(186, 72);
            this.butOk.Size = new System.Drawing.Size(105, 25);
            this.butOk.TabIndex = 0;
            this.butOk.Text = "Enter License";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(297, 72);
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 1;
            this.butCancel.Text = "Not Now";
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(384, 109);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenewReminderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Renew License";
            this.ResumeLayout(false);
        }
    }
}
