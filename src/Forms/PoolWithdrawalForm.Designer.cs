namespace ValneTix.UI.Forms
{
    partial class PoolWithdrawalForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCompetitor;
        private System.Windows.Forms.ListBox lbCompetitors;
        private System.Windows.Forms.RadioButton rbWithdraw;
        private System.Windows.Forms.RadioButton rbExclude;
        private System.Windows.Forms.RadioButton rbScratch;
        private System.Windows.Forms.RadioButton rbRemove;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;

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
            this.lblCompetitor = new System.Windows.Forms.Label();
            this.lbCompetitors = new System.Windows.Forms.ListBox();
            this.rbWithdraw = new System.Windows.Forms.RadioButton();
            this.rbExclude = new System.Windows.Forms.RadioButton();
            this.rbScratch = new System.Windows.Forms.RadioButton();
            this.rbRemove = new System.Windows.Forms.RadioButton();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCompetitor
            // 
            this.lblCompetitor.Location = new System.Drawing.Point(12, 12);
            this.lblCompetitor.Name = "lblCompetitor";
            this.lblCompetitor.Size = new System.Drawing.Size(300, 13);
            this.lblCompetitor.TabIndex = 0;
            this.lblCompetitor.Text = "Competitor:";
            // 
            // lbCompetitors
            // 
            this.lbCompetitors.Location = new System.Drawing.Point(12, 30);
            this.lbCompetitors.Name = "lbCompetitors";
            this.lbCompetitors.Size = new System.Drawing.Size(306, 160);
            this.lbCompetitors.TabIndex = 1;
            this.lbCompetitors.IntegralHeight = false;
            // 
            // rbWithdraw
            // 
            this.rbWithdraw.Location = new System.Drawing.Point(12, 198);
            this.rbWithdraw.Name = "rbWithdraw";
            this.rbWithdraw.Size = new System.Drawing.Size(306, 20);
            this.rbWithdraw.TabIndex = 2;
            this.rbWithdraw.Text = "Withdraw (injury or retirement)";
            this.rbWithdraw.UseVisualStyleBackColor = true;
            // 
            // rbExclude
            // 
            this.rbExclude.Location = new System.Drawing.Point(12, 220);
            this.rbExclude.Name = "rbExclude";
            this.rbExclude.Size = new System.Drawing.Size(306, 20);
            this.rbExclude.TabIndex = 3;
            this.rbExclude.Text = "Exclude (black card)";
            this.rbExclude.UseVisualStyleBackColor = true;
            // 
            // rbScratch
            // 
            this.rbScratch.Location = new System.Drawing.Point(12, 242);
            this.rbScratch.Name = "rbScratch";
            this.rbScratch.Size = new System.Drawing.Size(306, 20);
            this.rbScratch.TabIndex = 4;
            this.rbScratch.Text = "Scratch (did not show up)";
            this.rbScratch.UseVisualStyleBackColor = true;
            // 
            // rbRemove
            // 
            this.rbRemove.Location = new System.Drawing.Point(12, 264);
            this.rbRemove.Name = "rbRemove";
            this.rbRemove.Size = new System.Drawing.Size(306, 20);
            this.rbRemove.TabIndex = 5;
            this.rbRemove.Text = "Remove (entered in error)";
            this.rbRemove.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(162, 296);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 6;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(243, 296);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // PoolWithdrawalForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(330, 330);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.rbRemove);
            this.Controls.Add(this.rbScratch);
            this.Controls.Add(this.rbExclude);
            this.Controls.Add(this.rbWithdraw);
            this.Controls.Add(this.lbCompetitors);
            this.Controls.Add(this.lblCompetitor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PoolWithdrawalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Withdraw Competitor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
