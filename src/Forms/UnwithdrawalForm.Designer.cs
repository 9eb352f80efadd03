namespace ValneTix.UI.Forms
{
    partial class UnwithdrawalForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.ListBox lbCompetitors;
        private System.Windows.Forms.Label lblNote;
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
            this.lblSelect = new System.Windows.Forms.Label();
            this.lbCompetitors = new System.Windows.Forms.ListBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelect
            // 
            this.lblSelect.Location = new System.Drawing.Point(12, 12);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(300, 13);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "";
            // 
            // lbCompetitors
            // 
            this.lbCompetitors.Location = new System.Drawing.Point(12, 30);
            this.lbCompetitors.Name = "lbCompetitors";
            this.lbCompetitors.Size = new System.Drawing.Size(306, 160);
            this.lbCompetitors.TabIndex = 1;
            this.lbCompetitors.IntegralHeight = false;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 196);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(306, 26);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "";
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(162, 226);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 3;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(243, 226);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // UnwithdrawalForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(330, 260);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lbCompetitors);
            this.Controls.Add(this.lblSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnwithdrawalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Undo Withdrawal";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
