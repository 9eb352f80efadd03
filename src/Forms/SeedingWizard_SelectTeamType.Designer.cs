namespace ValneTix.UI.Forms
{
    partial class SeedingWizard_SelectTeamType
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
            this.lblQuestion = new System.Windows.Forms.Label();
            this.rbTeamPoints = new System.Windows.Forms.RadioButton();
            this.rbTeamRank = new System.Windows.Forms.RadioButton();
            this.rbUsfaFormula = new System.Windows.Forms.RadioButton();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Team Seeding";
            // 
            // butNext
            // 
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // lblQuestion
            // 
            this.lblQuestion.Location = new System.Drawing.Point(24, 76);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(450, 20);
            this.lblQuestion.TabIndex = 6;
            this.lblQuestion.Text = "How should the teams be seeded?";
            // 
            // rbTeamPoints
            // 
            this.rbTeamPoints.AutoSize = true;
            this.rbTeamPoints.Location = new System.Drawing.Point(40, 108);
            this.rbTeamPoints.Name = "rbTeamPoints";
            this.rbTeamPoints.Size = new System.Drawing.Size(150, 17);
            this.rbTeamPoints.TabIndex = 7;
            this.rbTeamPoints.TabStop = true;
            this.rbTeamPoints.Text = "By team points";
            this.rbTeamPoints.UseVisualStyleBackColor = true;
            // 
            // rbTeamRank
            // 
            this.rbTeamRank.AutoSize = true;
            this.rbTeamRank.Location = new System.Drawing.Point(40, 136);
            this.rbTeamRank.Name = "rbTeamRank";
            this.rbTeamRank.Size = new System.Drawing.Size(150, 17);
            this.rbTeamRank.TabIndex = 8;
            this.rbTeamRank.TabStop = true;
            this.rbTeamRank.Text = "By team rank";
            this.rbTeamRank.UseVisualStyleBackColor = true;
            // 
            // rbUsfaFormula
            // 
            this.rbUsfaFormula.AutoSize = true;
            this.rbUsfaFormula.Location = new System.Drawing.Point(40, 164);
            this.rbUsfaFormula.Name = "rbUsfaFormula";
            this.rbUsfaFormula.Size = new System.Drawing.Size(380, 17);
            this.rbUsfaFormula.TabIndex = 9;
            this.rbUsfaFormula.TabStop = true;
            this.rbUsfaFormula.Text = "By the USFA team formula (the members' ranks on a point list)";
            this.rbUsfaFormula.UseVisualStyleBackColor = true;
            // 
            // SeedingWizard_SelectTeamType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbUsfaFormula);
            this.Controls.Add(this.rbTeamRank);
            this.Controls.Add(this.rbTeamPoints);
            this.Controls.Add(this.lblQuestion);
            this.Name = "SeedingWizard_SelectTeamType";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.RadioButton rbTeamPoints;
        private System.Windows.Forms.RadioButton rbTeamRank;
        private System.Windows.Forms.RadioButton rbUsfaFormula;
    }
}
