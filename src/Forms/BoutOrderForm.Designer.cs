namespace ValneTix.UI.Forms
{
    partial class BoutOrderForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbBouts;
        private System.Windows.Forms.RadioButton rbStandard;
        private System.Windows.Forms.RadioButton rbTeammate;
        private System.Windows.Forms.RadioButton rbWheelchair;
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
            this.lbBouts = new System.Windows.Forms.ListBox();
            this.rbStandard = new System.Windows.Forms.RadioButton();
            this.rbTeammate = new System.Windows.Forms.RadioButton();
            this.rbWheelchair = new System.Windows.Forms.RadioButton();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbBouts
            // 
            this.lbBouts.Location = new System.Drawing.Point(12, 12);
            this.lbBouts.Name = "lbBouts";
            this.lbBouts.Size = new System.Drawing.Size(276, 220);
            this.lbBouts.TabIndex = 0;
            this.lbBouts.IntegralHeight = false;
            // 
            // rbStandard
            // 
            this.rbStandard.Location = new System.Drawing.Point(12, 240);
            this.rbStandard.Name = "rbStandard";
            this.rbStandard.Size = new System.Drawing.Size(276, 20);
            this.rbStandard.TabIndex = 1;
            this.rbStandard.Text = "";
            this.rbStandard.UseVisualStyleBackColor = true;
            // 
            // rbTeammate
            // 
            this.rbTeammate.Location = new System.Drawing.Point(12, 262);
            this.rbTeammate.Name = "rbTeammate";
            this.rbTeammate.Size = new System.Drawing.Size(276, 20);
            this.rbTeammate.TabIndex = 2;
            this.rbTeammate.Text = "";
            this.rbTeammate.UseVisualStyleBackColor = true;
            // 
            // rbWheelchair
            // 
            this.rbWheelchair.Location = new System.Drawing.Point(12, 284);
            this.rbWheelchair.Name = "rbWheelchair";
            this.rbWheelchair.Size = new System.Drawing.Size(276, 20);
            this.rbWheelchair.TabIndex = 3;
            this.rbWheelchair.Text = "";
            this.rbWheelchair.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(132, 326);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 4;
            this.butOk.Text = "OK";
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(213, 326);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 5;
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // BoutOrderForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(300, 360);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.rbWheelchair);
            this.Controls.Add(this.rbTeammate);
            this.Controls.Add(this.rbStandard);
            this.Controls.Add(this.lbBouts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BoutOrderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bout Order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
