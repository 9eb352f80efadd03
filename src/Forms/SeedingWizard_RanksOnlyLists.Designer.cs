namespace ValneTix.UI.Forms
{
    partial class SeedingWizard_RanksOnlyLists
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
            this.lblPrimary = new System.Windows.Forms.Label();
            this.cbPrimaryList = new System.Windows.Forms.ComboBox();
            this.butNewList1 = new System.Windows.Forms.Button();
            this.lblSecondary = new System.Windows.Forms.Label();
            this.cbSecondaryList = new System.Windows.Forms.ComboBox();
            this.butNewList2 = new System.Windows.Forms.Button();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Point Lists";
            // 
            // butNext
            // 
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // lblPrimary
            // 
            this.lblPrimary.AutoSize = true;
            this.lblPrimary.Location = new System.Drawing.Point(24, 76);
            this.lblPrimary.Name = "lblPrimary";
            this.lblPrimary.Size = new System.Drawing.Size(200, 13);
            this.lblPrimary.TabIndex = 6;
            this.lblPrimary.Text = "Seed by the ranks on this point list:";
            // 
            // cbPrimaryList
            // 
            this.cbPrimaryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrimaryList.Location = new System.Drawing.Point(28, 96);
            this.cbPrimaryList.Name = "cbPrimaryList";
            this.cbPrimaryList.Size = new System.Drawing.Size(342, 21);
            this.cbPrimaryList.TabIndex = 7;
            this.cbPrimaryList.SelectedIndexChanged += new System.EventHandler(this.cbPrimaryList_SelectedIndexChanged);
            // 
            // butNewList1
            // 
            this.butNewList1.Location = new System.Drawing.Point(380, 94);
            this.butNewList1.Name = "butNewList1";
            this.butNewList1.Size = new System.Drawing.Size(90, 25);
            this.butNewList1.TabIndex = 8;
            this.butNewList1.Text = "New List...";
            this.butNewList1.UseVisualStyleBackColor = true;
            this.butNewList1.Click += new System.EventHandler(this.butNewList1_Click);
            // 
            // lblSecondary
            // 
            this.lblSecondary.AutoSize = true;
            this.lblSecondary.Location = new System.Drawing.Point(24, 140);
            this.lblSecondary.Name = "lblSecondary";
            this.lblSecondary.Size = new System.Drawing.Size(300, 13);
            this.lblSecondary.TabIndex = 9;
            this.lblSecondary.Text = "Then, for fencers with the same rank, by this point list:";
            // 
            // cbSecondaryList
            // 
            this.cbSecondaryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecondaryList.Location = new System.Drawing.Point(28, 160);
            this.cbSecondaryList.Name = "cbSecondaryList";
            this.cbSecondaryList.Size = new System.Drawing.Size(342, 21);
            this.cbSecondaryList.TabIndex = 10;
            // 
            // butNewList2
            // 
            this.butNewList2.Location = new System.Drawing.Point(380, 158);
            this.butNewList2.Name = "butNewList2";
            this.butNewList2.Size = new System.Drawing.Size(90, 25);
            this.butNewList2.TabIndex = 11;
            this.butNewList2.Text = "New List...";
            this.butNewList2.UseVisualStyleBackColor = true;
            this.butNewList2.Click += new System.EventHandler(this.butNewList2_Click);
            // 
            // SeedingWizard_RanksOnlyLists
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butNewList2);
            this.Controls.Add(this.cbSecondaryList);
            this.Controls.Add(this.lblSecondary);
            this.Controls.Add(this.butNewList1);
            this.Controls.Add(this.cbPrimaryList);
            this.Controls.Add(this.lblPrimary);
            this.Name = "SeedingWizard_RanksOnlyLists";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPrimary;
        private System.Windows.Forms.ComboBox cbPrimaryList;
        private System.Windows.Forms.Button butNewList1;
        private System.Windows.Forms.Label lblSecondary;
        private System.Windows.Forms.ComboBox cbSecondaryList;
        private System.Windows.Forms.Button butNewList2;
    }
}
