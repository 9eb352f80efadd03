namespace ValneTix.UI.Forms
{
    partial class QualifierForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.Label lblPlaces;
        private System.Windows.Forms.NumericUpDown numPlaces;
        private System.Windows.Forms.ListBox lbFencers;
        private System.Windows.Forms.Label lblCount;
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
            this.lblRule = new System.Windows.Forms.Label();
            this.lblPlaces = new System.Windows.Forms.Label();
            this.numPlaces = new System.Windows.Forms.NumericUpDown();
            this.lbFencers = new System.Windows.Forms.ListBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPlaces)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRule
            // 
            this.lblRule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRule.Location = new System.Drawing.Point(12, 9);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(400, 20);
            this.lblRule.UseMnemonic = false;
            // 
            // lblPlaces
            // 
            this.lblPlaces.Location = new System.Drawing.Point(12, 38);
            this.lblPlaces.Name = "lblPlaces";
            this.lblPlaces.Size = new System.Drawing.Size(140, 20);
            this.lblPlaces.Text = "Qualification places:";
            // 
            // numPlaces
            // 
            this.numPlaces.Location = new System.Drawing.Point(158, 36);
            this.numPlaces.Name = "numPlaces";
            this.numPlaces.Size = new System.Drawing.Size(60, 20);
            this.numPlaces.TabIndex = 0;
            this.numPlaces.ValueChanged += new System.EventHandler(this.numPlaces_ValueChanged);
            // 
            // lbFencers
            // 
            this.lbFencers.FormattingEnabled = true;
            this.lbFencers.IntegralHeight = false;
            this.lbFencers.Location = new System.Drawing.Point(15, 64);
            this.lbFencers.Name = "lbFencers";
            this.lbFencers.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbFencers.Size = new System.Drawing.Size(397, 250);
            this.lbFencers.TabIndex = 1;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(12, 322);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(230, 20);
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Location = new System.Drawing.Point(256, 320);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 2;
            this.butOk.Text = "OK";
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(337, 320);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // QualifierForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(424, 355);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lbFencers);
            this.Controls.Add(this.numPlaces);
            this.Controls.Add(this.lblPlaces);
            this.Controls.Add(this.lblRule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QualifierForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Qualifiers";
            ((System.ComponentModel.ISupportInitialize)(this.numPlaces)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
