namespace ValneTix.UI.Forms
{
    partial class EditABCTeamMatchForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSideA;
        private System.Windows.Forms.Label lblSideB;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.NumericUpDown udAA;
        private System.Windows.Forms.NumericUpDown udBA;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.NumericUpDown udAB;
        private System.Windows.Forms.NumericUpDown udBB;
        private System.Windows.Forms.Label lblC;
        private System.Windows.Forms.NumericUpDown udAC;
        private System.Windows.Forms.NumericUpDown udBC;
        private System.Windows.Forms.CheckBox chkEntered;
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
            this.lblSideA = new System.Windows.Forms.Label();
            this.lblSideB = new System.Windows.Forms.Label();
            this.lblA = new System.Windows.Forms.Label();
            this.udAA = new System.Windows.Forms.NumericUpDown();
            this.udBA = new System.Windows.Forms.NumericUpDown();
            this.lblB = new System.Windows.Forms.Label();
            this.udAB = new System.Windows.Forms.NumericUpDown();
            this.udBB = new System.Windows.Forms.NumericUpDown();
            this.lblC = new System.Windows.Forms.Label();
            this.udAC = new System.Windows.Forms.NumericUpDown();
            this.udBC = new System.Windows.Forms.NumericUpDown();
            this.chkEntered = new System.Windows.Forms.CheckBox();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSideA
            // 
            this.lblSideA.Location = new System.Drawing.Point(50, 12);
            this.lblSideA.Name = "lblSideA";
            this.lblSideA.Size = new System.Drawing.Size(100, 13);
            this.lblSideA.TabIndex = 0;
            this.lblSideA.Text = "";
            // 
            // lblSideB
            // 
            this.lblSideB.Location = new System.Drawing.Point(160, 12);
            this.lblSideB.Name = "lblSideB";
            this.lblSideB.Size = new System.Drawing.Size(130, 13);
            this.lblSideB.TabIndex = 1;
            this.lblSideB.Text = "";
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(12, 43);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(30, 13);
            this.lblA.TabIndex = 2;
            this.lblA.Text = "A";
            // 
            // udAA
            // 
            this.udAA.Location = new System.Drawing.Point(50, 40);
            this.udAA.Name = "udAA";
            this.udAA.Size = new System.Drawing.Size(60, 20);
            this.udAA.TabIndex = 3;
            this.udAA.Maximum = 99;
            // 
            // udBA
            // 
            this.udBA.Location = new System.Drawing.Point(160, 40);
            this.udBA.Name = "udBA";
            this.udBA.Size = new System.Drawing.Size(60, 20);
            this.udBA.TabIndex = 4;
            this.udBA.Maximum = 99;
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(12, 71);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(30, 13);
            this.lblB.TabIndex = 5;
            this.lblB.Text = "B";
            // 
            // udAB
            // 
            this.udAB.Location = new System.Drawing.Point(50, 68);
            this.udAB.Name = "udAB";
            this.udAB.Size = new System.Drawing.Size(60, 20);
            this.udAB.TabIndex = 6;
            this.udAB.Maximum = 99;
            // 
            // udBB
            // 
            this.udBB.Location = new System.Drawing.Point(160, 68);
            this.udBB.Name = "udBB";
            this.udBB.Size = new System.Drawing.Size(60, 20);
            this.udBB.TabIndex = 7;
            this.udBB.Maximum = 99;
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(12, 99);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(30, 13);
            this.lblC.TabIndex = 8;
            this.lblC.Text = "C";
            // 
            // udAC
            // 
            this.udAC.Location = new System.Drawing.Point(50, 96);
            this.udAC.Name = "udAC";
            this.udAC.Size = new System.Drawing.Size(60, 20);
            this.udAC.TabIndex = 9;
            this.udAC.Maximum = 99;
            // 
            // udBC
            // 
            this.udBC.Location = new System.Drawing.Point(160, 96);
            this.udBC.Name = "udBC";
            this.udBC.Size = new System.Drawing.Size(60, 20);
            this.udBC.TabIndex = 10;
            this.udBC.Maximum = 99;
            // 
            // chkEntered
            // 
            this.chkEntered.Location = new System.Drawing.Point(12, 128);
            this.chkEntered.Name = "chkEntered";
            this.chkEntered.Size = new System.Drawing.Size(150, 20);
            this.chkEntered.TabIndex = 11;
            this.chkEntered.Text = "Bouts fenced";
            this.chkEntered.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(132, 156);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 12;
            this.butOk.Text = "OK";
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(213, 156);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 13;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // EditABCTeamMatchForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(300, 190);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.chkEntered);
            this.Controls.Add(this.udBC);
            this.Controls.Add(this.udAC);
            this.Controls.Add(this.lblC);
            this.Controls.Add(this.udBB);
            this.Controls.Add(this.udAB);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.udBA);
            this.Controls.Add(this.udAA);
            this.Controls.Add(this.lblA);
            this.Controls.Add(this.lblSideB);
            this.Controls.Add(this.lblSideA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditABCTeamMatchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ABC Team Match";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
