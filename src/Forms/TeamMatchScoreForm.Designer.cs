namespace ValneTix.UI.Forms
{
    partial class TeamMatchScoreForm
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
            this.lblMatch = new System.Windows.Forms.Label();
            this.lblTeamA = new System.Windows.Forms.Label();
            this.lblTeamB = new System.Windows.Forms.Label();
            this.tableLegs = new System.Windows.Forms.TableLayoutPanel();
            this.lblFencerA = new System.Windows.Forms.Label();
            this.lblScoreA = new System.Windows.Forms.Label();
            this.lblTouchesA = new System.Windows.Forms.Label();
            this.lblTouchesB = new System.Windows.Forms.Label();
            this.lblScoreB = new System.Windows.Forms.Label();
            this.lblFencerB = new System.Windows.Forms.Label();
            this.butClear = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.tableLegs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMatch
            // 
            this.lblMatch.AutoSize = true;
            this.lblMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatch.Location = new System.Drawing.Point(12, 9);
            this.lblMatch.Name = "lblMatch";
            this.lblMatch.Size = new System.Drawing.Size(0, 17);
            this.lblMatch.TabIndex = 0;
            // 
            // lblTeamA
            // 
            this.lblTeamA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeamA.Location = new System.Drawing.Point(50, 36);
            this.lblTeamA.Name = "lblTeamA";
            this.lblTeamA.Size = new System.Drawing.Size(280, 18);
            this.lblTeamA.TabIndex = 1;
            this.lblTeamA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTeamB
            // 
            this.lblTeamB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeamB.Location = new System.Drawing.Point(336, 36);
            this.lblTeamB.Name = "lblTeamB";
            this.lblTeamB.Size = new System.Drawing.Size(280, 18);
            this.lblTeamB.TabIndex = 2;
            this.lblTeamB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLegs
            // 
            this.tableLegs.ColumnCount = 7;
            this.tableLegs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLegs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLegs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLegs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLegs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLegs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLegs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLegs.Controls.Add(this.lblFencerA, 1, 0);
            this.tableLegs.Controls.Add(this.lblScoreA, 2, 0);
            this.tableLegs.Controls.Add(this.lblTouchesA, 3, 0);
            this.tableLegs.Controls.Add(this.lblTouchesB, 4, 0);
            this.tableLegs.Controls.Add(this.lblScoreB, 5, 0);
            this.tableLegs.Controls.Add(this.lblFencerB, 6, 0);
            this.tableLegs.Location = new System.Drawing.Point(12, 58);
            this.tableLegs.Name = "tableLegs";
            this.tableLegs.RowCount = 10;
            for (int i = 0; i < 10; i++)
                this.tableLegs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLegs.Size = new System.Drawing.Size(620, 284);
            this.tableLegs.TabIndex = 3;
            // 
            // header labels
            // 
            this.lblFencerA.AutoSize = true;
            this.lblFencerA.Name = "lblFencerA";
            this.lblScoreA.AutoSize = true;
            this.lblScoreA.Name = "lblScoreA";
            this.lblTouchesA.AutoSize = true;
            this.lblTouchesA.Name = "lblTouchesA";
            this.lblTouchesB.AutoSize = true;
            this.lblTouchesB.Name = "lblTouchesB";
            this.lblScoreB.AutoSize = true;
            this.lblScoreB.Name = "lblScoreB";
            this.lblFencerB.AutoSize = true;
            this.lblFencerB.Name = "lblFencerB";
            // 
            // butClear
            // 
            this.butClear.Location = new System.Drawing.Point(12, 352);
            this.butClear.Name = "butClear";
            this.butClear.Size = new System.Drawing.Size(100, 25);
            this.butClear.TabIndex = 4;
            this.butClear.UseVisualStyleBackColor = true;
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(450, 352);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(85, 25);
            this.butOK.TabIndex = 5;
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(545, 352);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(85, 25);
            this.butCancel.TabIndex = 6;
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // TeamMatchScoreForm
            // 
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(644, 389);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butClear);
            this.Controls.Add(this.tableLegs);
            this.Controls.Add(this.lblTeamB);
            this.Controls.Add(this.lblTeamA);
            this.Controls.Add(this.lblMatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TeamMatchScoreForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TeamMatchScoreForm_FormClosed);
            this.tableLegs.ResumeLayout(false);
            this.tableLegs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMatch;
        private System.Windows.Forms.Label lblTeamA;
        private System.Windows.Forms.Label lblTeamB;
        private System.Windows.Forms.TableLayoutPanel tableLegs;
        private System.Windows.Forms.Label lblFencerA;
        private System.Windows.Forms.Label lblScoreA;
        private System.Windows.Forms.Label lblTouchesA;
        private System.Windows.Forms.Label lblTouchesB;
        private System.Windows.Forms.Label lblScoreB;
        private System.Windows.Forms.Label lblFencerB;
        private System.Windows.Forms.Button butClear;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
