namespace ValneTix.UI.Forms
{
    partial class TeamMatchSelectionForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbMatches;
        private System.Windows.Forms.Button butOpen;
        private System.Windows.Forms.Button butClose;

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
            this.lbMatches = new System.Windows.Forms.ListBox();
            this.butOpen = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMatches
            // 
            this.lbMatches.Location = new System.Drawing.Point(12, 12);
            this.lbMatches.Name = "lbMatches";
            this.lbMatches.Size = new System.Drawing.Size(306, 240);
            this.lbMatches.TabIndex = 0;
            this.lbMatches.IntegralHeight = false;
            // 
            // butOpen
            // 
            this.butOpen.Location = new System.Drawing.Point(12, 264);
            this.butOpen.Name = "butOpen";
            this.butOpen.Size = new System.Drawing.Size(140, 23);
            this.butOpen.TabIndex = 1;
            this.butOpen.Text = "";
            this.butOpen.UseVisualStyleBackColor = true;
            // 
            // butClose
            // 
            this.butClose.Location = new System.Drawing.Point(243, 264);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 23);
            this.butClose.TabIndex = 2;
            this.butClose.Text = "Close";
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butClose.UseVisualStyleBackColor = true;
            // 
            // TeamMatchSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(330, 300);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.butOpen);
            this.Controls.Add(this.lbMatches);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TeamMatchSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Team Matches";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
