namespace ValneTix.UI.Forms
{
    partial class InitialSeedingForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.DataGridView gridSeeding;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.Button butSave;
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
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblMethod = new System.Windows.Forms.Label();
            this.gridSeeding = new System.Windows.Forms.DataGridView();
            this.butPrint = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridSeeding)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEvent
            // 
            this.lblEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblEvent.Location = new System.Drawing.Point(12, 9);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(660, 20);
            this.lblEvent.UseMnemonic = false;
            // 
            // lblMethod
            // 
            this.lblMethod.Location = new System.Drawing.Point(12, 32);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(660, 20);
            this.lblMethod.UseMnemonic = false;
            // 
            // gridSeeding
            // 
            this.gridSeeding.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSeeding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSeeding.Location = new System.Drawing.Point(15, 56);
            this.gridSeeding.Name = "gridSeeding";
            this.gridSeeding.Size = new System.Drawing.Size(657, 360);
            this.gridSeeding.TabIndex = 0;
            // 
            // butPrint
            // 
            this.butPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butPrint.Location = new System.Drawing.Point(15, 426);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(75, 23);
            this.butPrint.TabIndex = 1;
            this.butPrint.Text = "Print";
            this.butPrint.UseVisualStyleBackColor = true;
            // 
            // butSave
            // 
            this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSave.Location = new System.Drawing.Point(96, 426);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(75, 23);
            this.butSave.TabIndex = 2;
            this.butSave.Text = "Save...";
            this.butSave.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            this.butOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOk.Location = new System.Drawing.Point(516, 426);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 3;
            this.butOk.Text = "OK";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(597, 426);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // InitialSeedingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.gridSeeding);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.lblEvent);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "InitialSeedingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Initial Seeding";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InitialSeedingForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridSeeding)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
