namespace ValneTix.UI.Forms
{
    partial class DpiTestForm
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DpiTestForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(-100, -100);
            this.Load += new System.EventHandler(this.DpiTestForm_Load);
            this.ResumeLayout(false);
        }
    }
}
