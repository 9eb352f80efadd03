namespace ValneTix.UI.Forms
{
    partial class PoolSummaryPrintOptionsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkReferees;
        private System.Windows.Forms.CheckBox chkClubs;
        private System.Windows.Forms.CheckBox chkDivisions;
        private System.Windows.Forms.CheckBox chkCountries;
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
            this.chkReferees = new System.Windows.Forms.CheckBox();
            this.chkClubs = new System.Windows.Forms.CheckBox();
            this.chkDivisions = new System.Windows.Forms.CheckBox();
            this.chkCountries = new System.Windows.Forms.CheckBox();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkReferees
            // 
            this.chkReferees.Location = new System.Drawing.Point(12, 12);
            this.chkReferees.Name = "chkReferees";
            this.chkReferees.Size = new System.Drawing.Size(230, 20);
            this.chkReferees.TabIndex = 0;
            this.chkReferees.Text = "Referees";
            this.chkReferees.UseVisualStyleBackColor = true;
            // 
            // chkClubs
            // 
            this.chkClubs.Location = new System.Drawing.Point(12, 36);
            this.chkClubs.Name = "chkClubs";
            this.chkClubs.Size = new System.Drawing.Size(230, 20);
            this.chkClubs.TabIndex = 1;
            this.chkClubs.Text = "Clubs";
            this.chkClubs.UseVisualStyleBackColor = true;
            // 
            // chkDivisions
            // 
            this.chkDivisions.Location = new System.Drawing.Point(12, 60);
            this.chkDivisions.Name = "chkDivisions";
            this.chkDivisions.Size = new System.Drawing.Size(230, 20);
            this.chkDivisions.TabIndex = 2;
            this.chkDivisions.Text = "Divisions";
            this.chkDivisions.UseVisualStyleBackColor = true;
            // 
            // chkCountries
            // 
            this.chkCountries.Location = new System.Drawing.Point(12, 84);
            this.chkCountries.Name = "chkCountries";
            this.chkCountries.Size = new System.Drawing.Size(230, 20);
            this.chkCountries.TabIndex = 3;
            this.chkCountries.Text = "Countries";
            this.chkCountries.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(92, 126);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 4;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(173, 126);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 5;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // PoolSummaryPrintOptionsForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(260, 160);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.chkCountries);
            this.Controls.Add(this.chkDivisions);
            this.Controls.Add(this.chkClubs);
            this.Controls.Add(this.chkReferees);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PoolSummaryPrintOptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Score Summary";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
