using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    partial class ViewEventFormatForm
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
            this.txtFormat = new System.Windows.Forms.TextBox();
            this.butClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtFormat
            // 
            this.txtFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFormat.BackColor = System.Drawing.SystemColors.Window;
            this.txtFormat.Location = new System.Drawing.Point(12, 12);
            this.txtFormat.Multiline = true;
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.ReadOnly = true;
            this.txtFormat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFormat.Size = new System.Drawing.Size(400, 280);
            this.txtFormat.TabIndex = 0;
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butClose.Location = new System.Drawing.Point(337, 302);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 24);
            this.butClose.TabIndex = 1;
            this.butClose.Text = Strings.Button_Close;
            this.butClose.UseVisualStyleBackColor = true;
            // 
            // ViewEventFormatForm
            // 
            this.AcceptButton = this.butClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(424, 338);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.txtFormat);
            this.MinimizeBox = false;
            this.Name = "ViewEventFormatForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtFormat;
        private System.Windows.Forms.Button butClose;
    }
}
