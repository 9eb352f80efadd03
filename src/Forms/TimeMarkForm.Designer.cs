using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    partial class TimeMarkForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lvMarks = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.txtMark = new System.Windows.Forms.TextBox();
            this.butMarkTime = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvMarks
            // 
            this.lvMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMarks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTime, this.colText });
            this.lvMarks.FullRowSelect = true;
            this.lvMarks.HideSelection = false;
            this.lvMarks.Location = new System.Drawing.Point(12, 12);
            this.lvMarks.Name = "lvMarks";
            this.lvMarks.Size = new System.Drawing.Size(440, 240);
            this.lvMarks.TabIndex = 0;
            this.lvMarks.UseCompatibleStateImageBehavior = false;
            this.lvMarks.View = System.Windows.Forms.View.Details;
            // 
            // colTime
            // 
            this.colTime.Text = Strings.GridColumnHeader_TimeMarkTime;
            this.colTime.Width = 130;
            // 
            // colText
            // 
            this.colText.Text = Strings.GridColumnHeader_Description;
            this.colText.Width = 290;
            // 
            // txtMark
            // 
            this.txtMark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMark.Location = new System.Drawing.Point(12, 262);
            this.txtMark.MaxLength = 200;
            this.txtMark.Name = "txtMark";
            this.txtMark.Size = new System.Drawing.Size(270, 20);
            this.txtMark.TabIndex = 1;
            // 
            // butMarkTime
            // 
            this.butMarkTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butMarkTime.Location = new System.Drawing.Point(290, 260);
            this.butMarkTime.Name = "butMarkTime";
            this.butMarkTime.Size = new System.Drawing.Size(162, 24);
            this.butMarkTime.TabIndex = 2;
            this.butMarkTime.Text = Strings.TimeMarkForm_MarkTimeEvent;
            this.butMarkTime.UseVisualStyleBackColor = true;
            this.butMarkTime.Click += new System.EventHandler(this.butMarkTime_Click);
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butClose.Location = new System.Drawing.Point(377, 296);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 24);
            this.butClose.TabIndex = 3;
            this.butClose.Text = Strings.Button_Close;
            this.butClose.UseVisualStyleBackColor = true;
            // 
            // TimeMarkForm
            // 
            this.AcceptButton = this.butMarkTime;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(464, 332);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.butMarkTime);
            this.Controls.Add(this.txtMark);
            this.Controls.Add(this.lvMarks);
            this.MinimizeBox = false;
            this.Name = "TimeMarkForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Strings.TimeMarkForm_EventMarkedTimes;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvMarks;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.TextBox txtMark;
        private System.Windows.Forms.Button butMarkTime;
        private System.Windows.Forms.Button butClose;
    }
}
