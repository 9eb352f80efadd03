namespace ValneTix.UI.Forms
{
    partial class SeedingWizard_SecondaryPoints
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblExplain = new System.Windows.Forms.Label();
            this.chkUseSecond = new System.Windows.Forms.CheckBox();
            this.cbSecondaryList = new System.Windows.Forms.ComboBox();
            this.butNewList = new System.Windows.Forms.Button();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Second Point List";
            // 
            // butNext
            // 
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // lblExplain
            // 
            this.lblExplain.Location = new System.Drawing.Point(24, 76);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(450, 32);
            this.lblExplain.TabIndex = 6;
            this.lblExplain.Text = "Fencers with the same rank on the first point list can be ordered by a second point list before their ratings.";
            // 
            // chkUseSecond
            // 
            this.chkUseSecond.AutoSize = true;
            this.chkUseSecond.Location = new System.Drawing.Point(28, 120);
            this.chkUseSecond.Name = "chkUseSecond";
            this.chkUseSecond.Size = new System.Drawing.Size(160, 17);
            this.chkUseSecond.TabIndex = 7;
            this.chkUseSecond.Text = "Use a second point list";
            this.chkUseSecond.UseVisualStyleBackColor = true;
            this.chkUseSecond.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // cbSecondaryList
            // 
            this.cbSecondaryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecondaryList.Location = new System.Drawing.Point(46, 148);
            this.cbSecondaryList.Name = "cbSecondaryList";
            this.cbSecondaryList.Size = new System.Drawing.Size(324, 21);
            this.cbSecondaryList.TabIndex = 8;
            this.cbSecondaryList.SelectedIndexChanged += new System.EventHandler(this.Control_Changed);
            // 
            // butNewList
            // 
            this.butNewList.Location = new System.Drawing.Point(380, 146);
            this.butNewList.Name = "butNewList";
            this.butNewList.Size = new System.Drawing.Size(90, 25);
            this.butNewList.TabIndex = 9;
            this.butNewList.Text = "New List...";
            this.butNewList.UseVisualStyleBackColor = true;
            this.butNewList.Click += new System.EventHandler(this.butNewList_Click);
            // 
            // SeedingWizard_SecondaryPoints
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butNewList);
            this.Controls.Add(this.cbSecondaryList);
            this.Controls.Add(this.chkUseSecond);
            this.Controls.Add(this.lblExplain);
            this.Name = "SeedingWizard_SecondaryPoints";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.CheckBox chkUseSecond;
        private System.Windows.Forms.ComboBox cbSecondaryList;
        private System.Windows.Forms.Button butNewList;
    }
}
