namespace ValneTix.UI.Forms
{
    partial class SeedingWizard_PointsAndProtect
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
            this.lblList = new System.Windows.Forms.Label();
            this.cbPrimaryList = new System.Windows.Forms.ComboBox();
            this.butNewList = new System.Windows.Forms.Button();
            this.rbRankFirst = new System.Windows.Forms.RadioButton();
            this.rbRatingFirst = new System.Windows.Forms.RadioButton();
            this.grpProtect = new System.Windows.Forms.GroupBox();
            this.rbProtectAll = new System.Windows.Forms.RadioButton();
            this.rbProtectTop = new System.Windows.Forms.RadioButton();
            this.nudProtect = new System.Windows.Forms.NumericUpDown();
            this.lblProtectFencers = new System.Windows.Forms.Label();
            this.rbProtectNone = new System.Windows.Forms.RadioButton();
            this.titlePanel.SuspendLayout();
            this.grpProtect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProtect)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Ranks and Ratings";
            // 
            // butNext
            // 
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.Location = new System.Drawing.Point(24, 76);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(56, 13);
            this.lblList.TabIndex = 6;
            this.lblList.Text = "Point list:";
            // 
            // cbPrimaryList
            // 
            this.cbPrimaryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrimaryList.Location = new System.Drawing.Point(100, 72);
            this.cbPrimaryList.Name = "cbPrimaryList";
            this.cbPrimaryList.Size = new System.Drawing.Size(270, 21);
            this.cbPrimaryList.TabIndex = 7;
            this.cbPrimaryList.SelectedIndexChanged += new System.EventHandler(this.Control_Changed);
            // 
            // butNewList
            // 
            this.butNewList.Location = new System.Drawing.Point(380, 70);
            this.butNewList.Name = "butNewList";
            this.butNewList.Size = new System.Drawing.Size(90, 25);
            this.butNewList.TabIndex = 8;
            this.butNewList.Text = "New List...";
            this.butNewList.UseVisualStyleBackColor = true;
            this.butNewList.Click += new System.EventHandler(this.butNewList_Click);
            // 
            // rbRankFirst
            // 
            this.rbRankFirst.AutoSize = true;
            this.rbRankFirst.Location = new System.Drawing.Point(28, 110);
            this.rbRankFirst.Name = "rbRankFirst";
            this.rbRankFirst.Size = new System.Drawing.Size(250, 17);
            this.rbRankFirst.TabIndex = 9;
            this.rbRankFirst.TabStop = true;
            this.rbRankFirst.Text = "Seed by rank first, then by rating";
            this.rbRankFirst.UseVisualStyleBackColor = true;
            this.rbRankFirst.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // rbRatingFirst
            // 
            this.rbRatingFirst.AutoSize = true;
            this.rbRatingFirst.Location = new System.Drawing.Point(28, 136);
            this.rbRatingFirst.Name = "rbRatingFirst";
            this.rbRatingFirst.Size = new System.Drawing.Size(330, 17);
            this.rbRatingFirst.TabIndex = 10;
            this.rbRatingFirst.TabStop = true;
            this.rbRatingFirst.Text = "Seed by rating first, then by rank within each rating";
            this.rbRatingFirst.UseVisualStyleBackColor = true;
            this.rbRatingFirst.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // grpProtect
            // 
            this.grpProtect.Controls.Add(this.rbProtectAll);
            this.grpProtect.Controls.Add(this.rbProtectTop);
            this.grpProtect.Controls.Add(this.nudProtect);
            this.grpProtect.Controls.Add(this.lblProtectFencers);
            this.grpProtect.Controls.Add(this.rbProtectNone);
            this.grpProtect.Location = new System.Drawing.Point(46, 162);
            this.grpProtect.Name = "grpProtect";
            this.grpProtect.Size = new System.Drawing.Size(424, 128);
            this.grpProtect.TabIndex = 11;
            this.grpProtect.TabStop = false;
            this.grpProtect.Text = "Rated fencers who keep their rating order";
            // 
            // rbProtectAll
            // 
            this.rbProtectAll.AutoSize = true;
            this.rbProtectAll.Location = new System.Drawing.Point(16, 24);
            this.rbProtectAll.Name = "rbProtectAll";
            this.rbProtectAll.Size = new System.Drawing.Size(150, 17);
            this.rbProtectAll.TabIndex = 0;
            this.rbProtectAll.TabStop = true;
            this.rbProtectAll.Text = "All rated fencers";
            this.rbProtectAll.UseVisualStyleBackColor = true;
            this.rbProtectAll.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // rbProtectTop
            // 
            this.rbProtectTop.AutoSize = true;
            this.rbProtectTop.Location = new System.Drawing.Point(16, 56);
            this.rbProtectTop.Name = "rbProtectTop";
            this.rbProtectTop.Size = new System.Drawing.Size(60, 17);
            this.rbProtectTop.TabIndex = 1;
            this.rbProtectTop.TabStop = true;
            this.rbProtectTop.Text = "The top";
            this.rbProtectTop.UseVisualStyleBackColor = true;
            this.rbProtectTop.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // nudProtect
            // 
            this.nudProtect.Location = new System.Drawing.Point(90, 54);
            this.nudProtect.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudProtect.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudProtect.Name = "nudProtect";
            this.nudProtect.Size = new System.Drawing.Size(56, 20);
            this.nudProtect.TabIndex = 2;
            this.nudProtect.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // lblProtectFencers
            // 
            this.lblProtectFencers.AutoSize = true;
            this.lblProtectFencers.Location = new System.Drawing.Point(152, 58);
            this.lblProtectFencers.Name = "lblProtectFencers";
            this.lblProtectFencers.Size = new System.Drawing.Size(80, 13);
            this.lblProtectFencers.TabIndex = 3;
            this.lblProtectFencers.Text = "rated fencers";
            // 
            // rbProtectNone
            // 
            this.rbProtectNone.AutoSize = true;
            this.rbProtectNone.Location = new System.Drawing.Point(16, 90);
            this.rbProtectNone.Name = "rbProtectNone";
            this.rbProtectNone.Size = new System.Drawing.Size(60, 17);
            this.rbProtectNone.TabIndex = 4;
            this.rbProtectNone.TabStop = true;
            this.rbProtectNone.Text = "None";
            this.rbProtectNone.UseVisualStyleBackColor = true;
            this.rbProtectNone.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // SeedingWizard_PointsAndProtect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpProtect);
            this.Controls.Add(this.rbRatingFirst);
            this.Controls.Add(this.rbRankFirst);
            this.Controls.Add(this.butNewList);
            this.Controls.Add(this.cbPrimaryList);
            this.Controls.Add(this.lblList);
            this.Name = "SeedingWizard_PointsAndProtect";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.grpProtect.ResumeLayout(false);
            this.grpProtect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProtect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.ComboBox cbPrimaryList;
        private System.Windows.Forms.Button butNewList;
        private System.Windows.Forms.RadioButton rbRankFirst;
        private System.Windows.Forms.RadioButton rbRatingFirst;
        private System.Windows.Forms.GroupBox grpProtect;
        private System.Windows.Forms.RadioButton rbProtectAll;
        private System.Windows.Forms.RadioButton rbProtectTop;
        private System.Windows.Forms.NumericUpDown nudProtect;
        private System.Windows.Forms.Label lblProtectFencers;
        private System.Windows.Forms.RadioButton rbProtectNone;
    }
}
