namespace ValneTix.UI.Controls
{
    partial class DurationControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.nudHours = new System.Windows.Forms.NumericUpDown();
            this.lblHours = new System.Windows.Forms.Label();
            this.nudMinutes = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // nudHours
            // 
            this.nudHours.Location = new System.Drawing.Point(0, 0);
            this.nudHours.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudHours.Name = "nudHours";
            this.nudHours.Size = new System.Drawing.Size(48, 20);
            this.nudHours.TabIndex = 0;
            this.nudHours.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(50, 3);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(13, 13);
            this.lblHours.TabIndex = 1;
            this.lblHours.Text = "h";
            // 
            // nudMinutes
            // 
            this.nudMinutes.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudMinutes.Location = new System.Drawing.Point(68, 0);
            this.nudMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudMinutes.Name = "nudMinutes";
            this.nudMinutes.Size = new System.Drawing.Size(48, 20);
            this.nudMinutes.TabIndex = 2;
            this.nudMinutes.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(118, 3);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(23, 13);
            this.lblMinutes.TabIndex = 3;
            this.lblMinutes.Text = "min";
            // 
            // DurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.nudMinutes);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.nudHours);
            this.Name = "DurationControl";
            this.Size = new System.Drawing.Size(146, 21);
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudHours;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.NumericUpDown nudMinutes;
        private System.Windows.Forms.Label lblMinutes;
    }
}
