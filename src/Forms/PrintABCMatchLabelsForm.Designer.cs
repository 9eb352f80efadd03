namespace ValneTix.UI.Forms
{
    partial class PrintABCMatchLabelsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbLabelType;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.NumericUpDown udPages;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.NumericUpDown udMargin;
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
            this.lblType = new System.Windows.Forms.Label();
            this.cbLabelType = new System.Windows.Forms.ComboBox();
            this.lblPages = new System.Windows.Forms.Label();
            this.udPages = new System.Windows.Forms.NumericUpDown();
            this.lblMargin = new System.Windows.Forms.Label();
            this.udMargin = new System.Windows.Forms.NumericUpDown();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(12, 15);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(90, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Labels:";
            // 
            // cbLabelType
            // 
            this.cbLabelType.Location = new System.Drawing.Point(110, 12);
            this.cbLabelType.Name = "cbLabelType";
            this.cbLabelType.Size = new System.Drawing.Size(178, 21);
            this.cbLabelType.TabIndex = 1;
            this.cbLabelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblPages
            // 
            this.lblPages.Location = new System.Drawing.Point(12, 45);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(90, 13);
            this.lblPages.TabIndex = 2;
            this.lblPages.Text = "Pages:";
            // 
            // udPages
            // 
            this.udPages.Location = new System.Drawing.Point(110, 43);
            this.udPages.Name = "udPages";
            this.udPages.Size = new System.Drawing.Size(60, 20);
            this.udPages.TabIndex = 3;
            this.udPages.Minimum = 1;
            this.udPages.Maximum = 20;
            this.udPages.Value = 1;
            // 
            // lblMargin
            // 
            this.lblMargin.Location = new System.Drawing.Point(12, 75);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(90, 13);
            this.lblMargin.TabIndex = 4;
            this.lblMargin.Text = "Top margin:";
            // 
            // udMargin
            // 
            this.udMargin.Location = new System.Drawing.Point(110, 73);
            this.udMargin.Name = "udMargin";
            this.udMargin.Size = new System.Drawing.Size(60, 20);
            this.udMargin.TabIndex = 5;
            this.udMargin.Maximum = 200;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(132, 116);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 6;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(213, 116);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // PrintABCMatchLabelsForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.udMargin);
            this.Controls.Add(this.lblMargin);
            this.Controls.Add(this.udPages);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.cbLabelType);
            this.Controls.Add(this.lblType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintABCMatchLabelsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Bout Labels";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
