namespace ValneTix.UI.Forms
{
    partial class SeedingWizard_CustomRule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeedingWizard_CustomRule));
            this.label1 = new System.Windows.Forms.Label();
            this.rbRatings = new System.Windows.Forms.RadioButton();
            this.rbRanks = new System.Windows.Forms.RadioButton();
            this.rbBoth = new System.Windows.Forms.RadioButton();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // butBack
            // 
            resources.ApplyResources(this.butBack, "butBack");
            // 
            // butNext
            // 
            resources.ApplyResources(this.butNext, "butNext");
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            // 
            // titlePanel
            // 
            resources.ApplyResources(this.titlePanel, "titlePanel");
            // 
            // sep1
            // 
            resources.ApplyResources(this.sep1, "sep1");
            // 
            // sep2
            // 
            resources.ApplyResources(this.sep2, "sep2");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbRatings
            // 
            resources.ApplyResources(this.rbRatings, "rbRatings");
            this.rbRatings.Name = "rbRatings";
            this.rbRatings.TabStop = true;
            this.rbRatings.UseVisualStyleBackColor = true;
            // 
            // rbRanks
            // 
            resources.ApplyResources(this.rbRanks, "rbRanks");
            this.rbRanks.Name = "rbRanks";
            this.rbRanks.TabStop = true;
            this.rbRanks.UseVisualStyleBackColor = true;
            // 
            // rbBoth
            // 
            resources.ApplyResources(this.rbBoth, "rbBoth");
            this.rbBoth.Name = "rbBoth";
            this.rbBoth.TabStop = true;
            this.rbBoth.UseVisualStyleBackColor = true;
            // 
            // SeedingWizard_CustomRule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbBoth);
            this.Controls.Add(this.rbRanks);
            this.Controls.Add(this.rbRatings);
            this.Controls.Add(this.label1);
            this.Name = "SeedingWizard_CustomRule";
            this.Controls.SetChildIndex(this.titlePanel, 0);
            this.Controls.SetChildIndex(this.sep1, 0);
            this.Controls.SetChildIndex(this.sep2, 0);
            this.Controls.SetChildIndex(this.butCancel, 0);
            this.Controls.SetChildIndex(this.butNext, 0);
            this.Controls.SetChildIndex(this.butBack, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.rbRatings, 0);
            this.Controls.SetChildIndex(this.rbRanks, 0);
            this.Controls.SetChildIndex(this.rbBoth, 0);
            this.titlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbRatings;
        private System.Windows.Forms.RadioButton rbRanks;
        private System.Windows.Forms.RadioButton rbBoth;
    }
}
