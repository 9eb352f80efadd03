namespace ValneTix.UI.Forms
{
    partial class LoginForm
    {
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;

        private void InitializeComponent()
        {
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblServer.Location = new System.Drawing.Point(12, 15);
            this.lblServer.Size = new System.Drawing.Size(80, 20);
            this.lblServer.Text = "Server:";
            this.txtServer.Location = new System.Drawing.Point(98, 12);
            this.txtServer.Size = new System.Drawing.Size(214, 20);
            this.txtServer.TabIndex = 0;
            this.lblUser.Location = new System.Drawing.Point(12, 47);
            this.lblUser.Size = new System.Drawing.Size(80, 20);
            this.lblUser.Text = "User name:";
            this.txtUser.Location = new System.Drawing.Point(98, 44);
            this.txtUser.Size = new System.Drawing.Size(214, 20);
            this.txtUser.TabIndex = 1;
            this.lblPassword.Location = new System.Drawing.Point(12, 79);
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.Text = "Password:";
            this.txtPassword.Location = new System.Drawing.Point(98, 76);
            this.txtPassword.Size = new System.Drawing.Size(214, 20);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.UseSystemPasswordChar = true;
            this.butOk.Location = new System.Drawing.Point(156, 112);
            this.butOk.Size = new System.Drawing.Size(75, 25);
            this.butOk.TabIndex = 3;
            this.butOk.Text = "Log In";
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(237, 112);
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "Cancel";
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(324, 149);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
