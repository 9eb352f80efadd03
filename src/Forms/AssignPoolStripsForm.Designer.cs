namespace ValneTix.UI.Forms
{
    partial class AssignPoolStripsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPoolCount;
        private System.Windows.Forms.DataGridView gridStrips;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.NumericUpDown udFirstStrip;
        private System.Windows.Forms.Button butNumber;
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
            this.lblPoolCount = new System.Windows.Forms.Label();
            this.gridStrips = new System.Windows.Forms.DataGridView();
            this.lblFirst = new System.Windows.Forms.Label();
            this.udFirstStrip = new System.Windows.Forms.NumericUpDown();
            this.butNumber = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPoolCount
            // 
            this.lblPoolCount.Location = new System.Drawing.Point(12, 12);
            this.lblPoolCount.Name = "lblPoolCount";
            this.lblPoolCount.Size = new System.Drawing.Size(276, 13);
            this.lblPoolCount.TabIndex = 0;
            this.lblPoolCount.Text = "";
            // 
            // gridStrips
            // 
            this.gridStrips.Location = new System.Drawing.Point(12, 30);
            this.gridStrips.Name = "gridStrips";
            this.gridStrips.Size = new System.Drawing.Size(276, 230);
            this.gridStrips.TabIndex = 1;
            this.gridStrips.AllowUserToAddRows = false;
            this.gridStrips.AllowUserToDeleteRows = false;
            this.gridStrips.RowHeadersVisible = false;
            // 
            // lblFirst
            // 
            this.lblFirst.Location = new System.Drawing.Point(12, 272);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(70, 13);
            this.lblFirst.TabIndex = 2;
            this.lblFirst.Text = "First strip:";
            // 
            // udFirstStrip
            // 
            this.udFirstStrip.Location = new System.Drawing.Point(84, 270);
            this.udFirstStrip.Name = "udFirstStrip";
            this.udFirstStrip.Size = new System.Drawing.Size(60, 20);
            this.udFirstStrip.TabIndex = 3;
            this.udFirstStrip.Minimum = 1;
            this.udFirstStrip.Maximum = 999;
            this.udFirstStrip.Value = 1;
            // 
            // butNumber
            // 
            this.butNumber.Location = new System.Drawing.Point(150, 268);
            this.butNumber.Name = "butNumber";
            this.butNumber.Size = new System.Drawing.Size(138, 23);
            this.butNumber.TabIndex = 4;
            this.butNumber.Text = "Number in order";
            this.butNumber.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(132, 298);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 5;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(213, 298);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // AssignPoolStripsForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(300, 330);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butNumber);
            this.Controls.Add(this.udFirstStrip);
            this.Controls.Add(this.lblFirst);
            this.Controls.Add(this.gridStrips);
            this.Controls.Add(this.lblPoolCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssignPoolStripsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pool Strip Assignments";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
