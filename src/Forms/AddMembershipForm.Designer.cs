namespace ValneTix.UI.Forms
{
    partial class AddMembershipForm
    {
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblAuthority;
        private System.Windows.Forms.ComboBox cbAuthority;
        private System.Windows.Forms.Label lblMemberNum;
        private System.Windows.Forms.TextBox txtMemberNum;
        private System.Windows.Forms.Label lblExpiration;
        private System.Windows.Forms.DateTimePicker dtExpiration;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;

        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblAuthority = new System.Windows.Forms.Label();
            this.cbAuthority = new System.Windows.Forms.ComboBox();
            this.lblMemberNum = new System.Windows.Forms.Label();
            this.txtMemberNum = new System.Windows.Forms.TextBox();
            this.lblExpiration = new System.Windows.Forms.Label();
            this.dtExpiration = new System.Windows.Forms.DateTimePicker();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblInstructions.Location = new System.Drawing.Point(12, 9);
            this.lblInstructions.Size = new System.Drawing.Size(300, 30);
            this.lblInstructions.Text = "Choose the authority and enter the member number. Check the date if the membership expires.";
            this.lblAuthority.Location = new System.Drawing.Point(12, 48);
            this.lblAuthority.Size = new System.Drawing.Size(100, 20);
            this.lblAuthority.Text = "Authority:";
            this.cbAuthority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuthority.Location = new System.Drawing.Point(118, 45);
            this.cbAuthority.Name = "cbAuthority";
            this.cbAuthority.Size = new System.Drawing.Size(120, 21);
            this.cbAuthority.TabIndex = 0;
            this.lblMemberNum.Location = new System.Drawing.Point(12, 78);
            this.lblMemberNum.Size = new System.Drawing.Size(100, 20);
            this.lblMemberNum.Text = "Member #:";
            this.txtMemberNum.Location = new System.Drawing.Point(118, 75);
            this.txtMemberNum.Name = "txtMemberNum";
            this.txtMemberNum.Size = new System.Drawing.Size(194, 20);
            this.txtMemberNum.TabIndex = 1;
            this.lblExpiration.Location = new System.Drawing.Point(12, 108);
            this.lblExpiration.Size = new System.Drawing.Size(100, 20);
            this.lblExpiration.Text = "Valid through:";
            this.dtExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtExpiration.Location = new System.Drawing.Point(118, 105);
            this.dtExpiration.Name = "dtExpiration";
            this.dtExpiration.ShowCheckBox = true;
            this.dtExpiration.Size = new System.Drawing.Size(140, 20);
            this.dtExpiration.TabIndex = 2;
            this.butOk.Location = new System.Drawing.Point(156, 142);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 3;
            this.butOk.Text = "OK";
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(237, 142);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "Cancel";
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(324, 177);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.lblAuthority);
            this.Controls.Add(this.cbAuthority);
            this.Controls.Add(this.lblMemberNum);
            this.Controls.Add(this.txtMemberNum);
            this.Controls.Add(this.lblExpiration);
            this.Controls.Add(this.dtExpiration);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMembershipForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Membership";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
