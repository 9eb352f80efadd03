namespace ValneTix.UI.Forms
{
    partial class AddFencerForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Button butSearch;
        private System.Windows.Forms.Button butNewFencer;
        private System.Windows.Forms.Label lblMatching;
        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader colLast;
        private System.Windows.Forms.ColumnHeader colFirst;
        private System.Windows.Forms.ColumnHeader colNick;
        private System.Windows.Forms.ColumnHeader colBorn;
        private System.Windows.Forms.ColumnHeader colGender;
        private System.Windows.Forms.ColumnHeader colClub;
        private System.Windows.Forms.ColumnHeader colDivision;
        private System.Windows.Forms.ColumnHeader colRating;
        private System.Windows.Forms.ColumnHeader colMemberNum;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.butSearch = new System.Windows.Forms.Button();
            this.butNewFencer = new System.Windows.Forms.Button();
            this.lblMatching = new System.Windows.Forms.Label();
            this.lvResults = new System.Windows.Forms.ListView();
            this.colLast = new System.Windows.Forms.ColumnHeader();
            this.colFirst = new System.Windows.Forms.ColumnHeader();
            this.colNick = new System.Windows.Forms.ColumnHeader();
            this.colBorn = new System.Windows.Forms.ColumnHeader();
            this.colGender = new System.Windows.Forms.ColumnHeader();
            this.colClub = new System.Windows.Forms.ColumnHeader();
            this.colDivision = new System.Windows.Forms.ColumnHeader();
            this.colRating = new System.Windows.Forms.ColumnHeader();
            this.colMemberNum = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.lblStatus = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.lblFirstName.Location = new System.Drawing.Point(12, 15);
            this.lblFirstName.Size = new System.Drawing.Size(70, 20);
            this.lblFirstName.Text = ValneTix.UI.Properties.Strings.AddFencerForm_FirstName;
            this.txtFirstName.Location = new System.Drawing.Point(86, 12);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(130, 20);
            this.txtFirstName.TabIndex = 0;
            this.lblLastName.Location = new System.Drawing.Point(230, 15);
            this.lblLastName.Size = new System.Drawing.Size(70, 20);
            this.lblLastName.Text = ValneTix.UI.Properties.Strings.AddFencerForm_LastName;
            this.txtLastName.Location = new System.Drawing.Point(304, 12);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(150, 20);
            this.txtLastName.TabIndex = 1;
            this.butSearch.Location = new System.Drawing.Point(468, 10);
            this.butSearch.Name = "butSearch";
            this.butSearch.Size = new System.Drawing.Size(90, 23);
            this.butSearch.TabIndex = 2;
            this.butSearch.Text = "Search";
            this.butSearch.Click += new System.EventHandler(this.butSearch_Click);
            this.butNewFencer.Location = new System.Drawing.Point(662, 10);
            this.butNewFencer.Name = "butNewFencer";
            this.butNewFencer.Size = new System.Drawing.Size(110, 23);
            this.butNewFencer.TabIndex = 3;
            this.butNewFencer.Text = ValneTix.UI.Properties.Strings.AddFencerForm_NewFencer;
            this.butNewFencer.Click += new System.EventHandler(this.butNewFencer_Click);
            this.lblMatching.Location = new System.Drawing.Point(12, 44);
            this.lblMatching.Size = new System.Drawing.Size(200, 18);
            this.lblMatching.Text = ValneTix.UI.Properties.Strings.AddFencerForm_MatchingFencers;
            this.lvResults.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                    | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.colLast, this.colFirst, this.colNick, this.colBorn, this.colGender, this.colClub,
                this.colDivision, this.colRating, this.colMemberNum, this.colStatus });
            this.lvResults.FullRowSelect = true;
            this.lvResults.HideSelection = false;
            this.lvResults.Location = new System.Drawing.Point(12, 64);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(760, 330);
            this.lvResults.TabIndex = 4;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvResults_ItemCheck);
            this.lvResults.DoubleClick += new System.EventHandler(this.lvResults_DoubleClick);
            this.colLast.Text = ValneTix.UI.Properties.Strings.AddFencerForm_LastName;
            this.colLast.Width = 110;
            this.colFirst.Text = ValneTix.UI.Properties.Strings.AddFencerForm_FirstName;
            this.colFirst.Width = 90;
            this.colNick.Text = ValneTix.UI.Properties.Strings.AddFencerForm_Nickname;
            this.colNick.Width = 70;
            this.colBorn.Text = ValneTix.UI.Properties.Strings.AddFencerForm_Born;
            this.colBorn.Width = 75;
            this.colGender.Text = ValneTix.UI.Properties.Strings.AddFencerForm_Gender;
            this.colGender.Width = 55;
            this.colClub.Text = ValneTix.UI.Properties.Strings.AddFencerForm_Club;
            this.colClub.Width = 70;
            this.colDivision.Text = ValneTix.UI.Properties.Strings.AddFencerForm_Division;
            this.colDivision.Width = 60;
            this.colRating.Text = ValneTix.UI.Properties.Strings.AddFencerForm_Rating;
            this.colRating.Width = 70;
            this.colMemberNum.Text = ValneTix.UI.Properties.Strings.AddFencerForm_MemberNum;
            this.colMemberNum.Width = 75;
            this.colStatus.Text = "Status";
            this.colStatus.Width = 80;
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.Location = new System.Drawing.Point(12, 405);
            this.lblStatus.Size = new System.Drawing.Size(500, 20);
            this.butOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butOk.Location = new System.Drawing.Point(576, 402);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(110, 23);
            this.butOk.TabIndex = 5;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            this.butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(697, 402);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = ValneTix.UI.Properties.Strings.Button_Cancel;
            this.AcceptButton = this.butSearch;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(784, 437);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.butSearch);
            this.Controls.Add(this.butNewFencer);
            this.Controls.Add(this.lblMatching);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "AddFencerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
