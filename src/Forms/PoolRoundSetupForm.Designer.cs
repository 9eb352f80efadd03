namespace ValneTix.UI.Forms
{
    partial class PoolRoundSetupForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNumComps;
        private System.Windows.Forms.Label lblSizes;
        private System.Windows.Forms.ListBox lbSizeSets;
        private System.Windows.Forms.Label lblMaxScore;
        private System.Windows.Forms.NumericUpDown udMaxScore;
        private System.Windows.Forms.Button butOptions;
        private ValneTix.UI.Forms.PoolPromotionControl promotionControl;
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
            this.lblNumComps = new System.Windows.Forms.Label();
            this.lblSizes = new System.Windows.Forms.Label();
            this.lbSizeSets = new System.Windows.Forms.ListBox();
            this.lblMaxScore = new System.Windows.Forms.Label();
            this.udMaxScore = new System.Windows.Forms.NumericUpDown();
            this.butOptions = new System.Windows.Forms.Button();
            this.promotionControl = new ValneTix.UI.Forms.PoolPromotionControl();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNumComps
            // 
            this.lblNumComps.Location = new System.Drawing.Point(12, 12);
            this.lblNumComps.Name = "lblNumComps";
            this.lblNumComps.Size = new System.Drawing.Size(396, 13);
            this.lblNumComps.TabIndex = 0;
            this.lblNumComps.Text = "";
            // 
            // lblSizes
            // 
            this.lblSizes.Location = new System.Drawing.Point(12, 36);
            this.lblSizes.Name = "lblSizes";
            this.lblSizes.Size = new System.Drawing.Size(396, 13);
            this.lblSizes.TabIndex = 1;
            this.lblSizes.Text = "Pools:";
            // 
            // lbSizeSets
            // 
            this.lbSizeSets.Location = new System.Drawing.Point(12, 54);
            this.lbSizeSets.Name = "lbSizeSets";
            this.lbSizeSets.Size = new System.Drawing.Size(396, 95);
            this.lbSizeSets.TabIndex = 2;
            this.lbSizeSets.IntegralHeight = false;
            // 
            // lblMaxScore
            // 
            this.lblMaxScore.Location = new System.Drawing.Point(12, 162);
            this.lblMaxScore.Name = "lblMaxScore";
            this.lblMaxScore.Size = new System.Drawing.Size(100, 13);
            this.lblMaxScore.TabIndex = 3;
            this.lblMaxScore.Text = "Maximum score:";
            // 
            // udMaxScore
            // 
            this.udMaxScore.Location = new System.Drawing.Point(120, 160);
            this.udMaxScore.Name = "udMaxScore";
            this.udMaxScore.Size = new System.Drawing.Size(60, 20);
            this.udMaxScore.TabIndex = 4;
            this.udMaxScore.Minimum = 1;
            this.udMaxScore.Maximum = 99;
            // 
            // butOptions
            // 
            this.butOptions.Location = new System.Drawing.Point(280, 158);
            this.butOptions.Name = "butOptions";
            this.butOptions.Size = new System.Drawing.Size(128, 23);
            this.butOptions.TabIndex = 5;
            this.butOptions.Text = "Layout Options...";
            this.butOptions.UseVisualStyleBackColor = true;
            // 
            // promotionControl
            // 
            this.promotionControl.Location = new System.Drawing.Point(12, 190);
            this.promotionControl.Name = "promotionControl";
            this.promotionControl.Size = new System.Drawing.Size(420, 106);
            this.promotionControl.TabIndex = 6;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(276, 308);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 7;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(357, 308);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 8;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // PoolRoundSetupForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(444, 340);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.promotionControl);
            this.Controls.Add(this.butOptions);
            this.Controls.Add(this.udMaxScore);
            this.Controls.Add(this.lblMaxScore);
            this.Controls.Add(this.lbSizeSets);
            this.Controls.Add(this.lblSizes);
            this.Controls.Add(this.lblNumComps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PoolRoundSetupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pool Round Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
