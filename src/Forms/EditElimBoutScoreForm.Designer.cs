namespace ValneTix.UI.Forms
{
    partial class EditElimBoutScoreForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBout;
        private System.Windows.Forms.Label lblWinnerTo;
        private System.Windows.Forms.Label lblLoserTo;
        private System.Windows.Forms.Panel panelScore;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butNext;
        private System.Windows.Forms.Button butClear;
        private System.Windows.Forms.Button butCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblBout = new System.Windows.Forms.Label();
            this.lblWinnerTo = new System.Windows.Forms.Label();
            this.lblLoserTo = new System.Windows.Forms.Label();
            this.panelScore = new System.Windows.Forms.Panel();
            this.butOk = new System.Windows.Forms.Button();
            this.butNext = new System.Windows.Forms.Button();
            this.butClear = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBout
            // 
            this.lblBout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBout.Location = new System.Drawing.Point(12, 9);
            this.lblBout.Name = "lblBout";
            this.lblBout.Size = new System.Drawing.Size(460, 20);
            // 
            // lblWinnerTo
            // 
            this.lblWinnerTo.Location = new System.Drawing.Point(12, 32);
            this.lblWinnerTo.Name = "lblWinnerTo";
            this.lblWinnerTo.Size = new System.Drawing.Size(225, 18);
            // 
            // lblLoserTo
            // 
            this.lblLoserTo.Location = new System.Drawing.Point(247, 32);
            this.lblLoserTo.Name = "lblLoserTo";
            this.lblLoserTo.Size = new System.Drawing.Size(225, 18);
            // 
            // panelScore
            // 
            this.panelScore.Location = new System.Drawing.Point(2, 54);
            this.panelScore.Name = "panelScore";
            this.panelScore.Size = new System.Drawing.Size(476, 140);
            this.panelScore.TabIndex = 0;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(154, 204);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 25);
            this.butOk.TabIndex = 1;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butNext
            // 
            this.butNext.Location = new System.Drawing.Point(235, 204);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(75, 25);
            this.butNext.TabIndex = 2;
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(397, 204);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 4;
            // 
            // butClear
            // 
            this.butClear.Location = new System.Drawing.Point(12, 204);
            this.butClear.Name = "butClear";
            this.butClear.Size = new System.Drawing.Size(100, 25);
            this.butClear.TabIndex = 3;
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // EditElimBoutScoreForm
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(484, 241);
            this.Controls.Add(this.lblBout);
            this.Controls.Add(this.lblWinnerTo);
            this.Controls.Add(this.lblLoserTo);
            this.Controls.Add(this.panelScore);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butNext);
            this.Controls.Add(this.butClear);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditElimBoutScoreForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
