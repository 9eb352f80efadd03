namespace ValneTix.UI.Forms
{
    partial class PoolRoundSetupForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNumComps;
        private System.Windows.Forms.Label lblSizes;
        private System.Windows.Forms.ListBox lbSizeSets;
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
            this.lblNumComps.Size = new System.Drawing.Size(420, 13);
            this.lblNumComps.TabIndex = 0;
            this.lblNumComps.Text = "";
            // 
            // lblSizes
            // 
            this.lblSizes.Location = new System.Drawing.Point(12, 36);
            this.lblSizes.Name = "lblSizes";
            this.lblSizes.Size = new System.Drawing.Size(420, 13);
            this.lblSizes.TabIndex = 1;
            this.lblSizes.Text = "Pools:";
            // 
            // lbSizeSets
            // 
            this.lbSizeSets.Location = new System.Drawing.Point(12, 54);
            this.lbSizeSets.Name = "lbSizeSets";
            this.lbSizeSets.Size = new System.Drawing.Size(420, 95);
            this.lbSizeSets.TabIndex = 2;
            this.lbSizeSets.IntegralHeight = false;
            // 
            // butOptions
            // 
            this.butOptions.Location = new System.Drawing.Point(304, 158);
            this.butOptions.Name = "butOptions";
            this.butOptions.Size = new System.Drawing.Size(128, 23);
            this.butOptions.TabIndex = 3;
            this.butOptions.Text = "Layout Options...";
            this.butOptions.UseVisualStyleBackColor = true;
            // 
            // promotionControl
            // 
            this.promotionControl.Location = new System.Drawing.Point(12, 186);
            this.promotionControl.Name = "promotionControl";
            this.promotionControl.Size = new System.Drawing.Size(420, 106);
            this.promotionControl.TabIndex = 4;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(276, 290);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 5;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(357, 290);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 6;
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
            this.ClientSize = new System.Drawing.Size(444, 322);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.promotionControl);
            this.Controls.Add(this.butOptions);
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
