namespace ValneTix.UI.Forms
{
    partial class DualScreenConfirmCheckInForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TableLayoutPanel tableDetails;
        private System.Windows.Forms.Label lblClub;
        private System.Windows.Forms.Label lblClubValue;
        private System.Windows.Forms.Label lblBirth;
        private System.Windows.Forms.Label lblBirthValue;
        private System.Windows.Forms.Label lblRating;
        private System.Windows.Forms.Label lblRatingValue;
        private System.Windows.Forms.Label lblRank;
        private System.Windows.Forms.Label lblRankValue;
        private System.Windows.Forms.Label lblMembers;
        private System.Windows.Forms.Label lblMembersValue;
        private System.Windows.Forms.Label lblToCorrect;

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
            System.Drawing.Font captionFont = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular);
            System.Drawing.Font valueFont = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tableDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblClub = new System.Windows.Forms.Label();
            this.lblClubValue = new System.Windows.Forms.Label();
            this.lblBirth = new System.Windows.Forms.Label();
            this.lblBirthValue = new System.Windows.Forms.Label();
            this.lblRating = new System.Windows.Forms.Label();
            this.lblRatingValue = new System.Windows.Forms.Label();
            this.lblRank = new System.Windows.Forms.Label();
            this.lblRankValue = new System.Windows.Forms.Label();
            this.lblMembers = new System.Windows.Forms.Label();
            this.lblMembersValue = new System.Windows.Forms.Label();
            this.lblToCorrect = new System.Windows.Forms.Label();
            this.tableDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = captionFont;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 60);
            this.lblTitle.Text = "Please check your details";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(800, 90);
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.UseMnemonic = false;
            // 
            // tableDetails
            // 
            this.tableDetails.ColumnCount = 2;
            this.tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableDetails.Controls.Add(this.lblClub, 0, 0);
            this.tableDetails.Controls.Add(this.lblClubValue, 1, 0);
            this.tableDetails.Controls.Add(this.lblBirth, 0, 1);
            this.tableDetails.Controls.Add(this.lblBirthValue, 1, 1);
            this.tableDetails.Controls.Add(this.lblRating, 0, 2);
            this.tableDetails.Controls.Add(this.lblRatingValue, 1, 2);
            this.tableDetails.Controls.Add(this.lblRank, 0, 3);
            this.tableDetails.Controls.Add(this.lblRankValue, 1, 3);
            this.tableDetails.Controls.Add(this.lblMembers, 0, 4);
            this.tableDetails.Controls.Add(this.lblMembersValue, 1, 4);
            this.tableDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableDetails.Name = "tableDetails";
            this.tableDetails.Padding = new System.Windows.Forms.Padding(40, 20, 40, 20);
            this.tableDetails.RowCount = 5;
            for (int i = 0; i < 5; i++)
                this.tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            // 
            // lblClub
            // 
            this.lblClub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClub.Font = captionFont;
            this.lblClub.Name = "lblClub";
            this.lblClub.Text = "Club:";
            this.lblClub.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClubValue
            // 
            this.lblClubValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClubValue.Font = valueFont;
            this.lblClubValue.Name = "lblClubValue";
            this.lblClubValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClubValue.UseMnemonic = false;
            // 
            // lblBirth
            // 
            this.lblBirth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBirth.Font = captionFont;
            this.lblBirth.Name = "lblBirth";
            this.lblBirth.Text = "Birth date:";
            this.lblBirth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBirthValue
            // 
            this.lblBirthValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBirthValue.Font = valueFont;
            this.lblBirthValue.Name = "lblBirthValue";
            this.lblBirthValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRating
            // 
            this.lblRating.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRating.Font = captionFont;
            this.lblRating.Name = "lblRating";
            this.lblRating.Text = "Rating:";
            this.lblRating.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRatingValue
            // 
            this.lblRatingValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRatingValue.Font = valueFont;
            this.lblRatingValue.Name = "lblRatingValue";
            this.lblRatingValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRank
            // 
            this.lblRank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRank.Font = captionFont;
            this.lblRank.Name = "lblRank";
            this.lblRank.Text = "Point rank:";
            this.lblRank.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRankValue
            // 
            this.lblRankValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRankValue.Font = valueFont;
            this.lblRankValue.Name = "lblRankValue";
            this.lblRankValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMembers
            // 
            this.lblMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMembers.Font = captionFont;
            this.lblMembers.Name = "lblMembers";
            this.lblMembers.Text = "Team members:";
            this.lblMembers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMembersValue
            // 
            this.lblMembersValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMembersValue.Font = valueFont;
            this.lblMembersValue.Name = "lblMembersValue";
            this.lblMembersValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMembersValue.UseMnemonic = false;
            // 
            // lblToCorrect
            // 
            this.lblToCorrect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblToCorrect.Font = captionFont;
            this.lblToCorrect.Name = "lblToCorrect";
            this.lblToCorrect.Size = new System.Drawing.Size(800, 80);
            this.lblToCorrect.Text = "If any of this information is incorrect, please tell the registration desk.";
            this.lblToCorrect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DualScreenConfirmCheckInForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tableDetails);
            this.Controls.Add(this.lblToCorrect);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DualScreenConfirmCheckInForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Check-In";
            this.TopMost = true;
            this.tableDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
