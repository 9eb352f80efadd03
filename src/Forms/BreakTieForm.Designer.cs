namespace ValneTix.UI.Forms
{
    partial class BreakTieForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Button butFirst;
        private System.Windows.Forms.Button butSecond;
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
            this.lblQuestion = new System.Windows.Forms.Label();
            this.butFirst = new System.Windows.Forms.Button();
            this.butSecond = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Location = new System.Drawing.Point(12, 12);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(336, 40);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "";
            // 
            // butFirst
            // 
            this.butFirst.Location = new System.Drawing.Point(12, 60);
            this.butFirst.Name = "butFirst";
            this.butFirst.Size = new System.Drawing.Size(160, 23);
            this.butFirst.TabIndex = 1;
            this.butFirst.Text = "";
            this.butFirst.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.butFirst.UseVisualStyleBackColor = true;
            // 
            // butSecond
            // 
            this.butSecond.Location = new System.Drawing.Point(188, 60);
            this.butSecond.Name = "butSecond";
            this.butSecond.Size = new System.Drawing.Size(160, 23);
            this.butSecond.TabIndex = 2;
            this.butSecond.Text = "";
            this.butSecond.DialogResult = System.Windows.Forms.DialogResult.No;
            this.butSecond.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(273, 90);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // BreakTieForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butSecond);
            this.Controls.Add(this.butFirst);
            this.Controls.Add(this.lblQuestion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BreakTieForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tie";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
