namespace ValneTix.UI.Forms
{
    partial class AppUpdateProgressDialog
    {
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar progressBar;

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Size = new System.Drawing.Size(320, 20);
            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Size = new System.Drawing.Size(320, 20);
            this.ClientSize = new System.Drawing.Size(344, 76);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AppUpdateProgressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ValneTix HS";
            this.Shown += new System.EventHandler(this.AppUpdateProgressDialog_Shown);
            this.ResumeLayout(false);
            // Set after the layout: Mono leaves the title bar out of the size of a form without a
            // control box while it lays it out, and the bottom controls end up cut off.
            this.ControlBox = false;
        }
    }
}
