namespace ValneTix.UI.Forms
{
    partial class SimilarRefereeForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.ListView lvMatches;
        private System.Windows.Forms.ColumnHeader colLast;
        private System.Windows.Forms.ColumnHeader colSuffix;
        private System.Windows.Forms.ColumnHeader colFirst;
        private System.Windows.Forms.ColumnHeader colMiddle;
        private System.Windows.Forms.ColumnHeader colNick;
        private System.Windows.Forms.ColumnHeader colClub;
        private System.Windows.Forms.ColumnHeader colDivision;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lvMatches = new System.Windows.Forms.ListView();
            this.colLast = new System.Windows.Forms.ColumnHeader();
            this.colSuffix = new System.Windows.Forms.ColumnHeader();
            this.colFirst = new System.Windows.Forms.ColumnHeader();
            this.colMiddle = new System.Windows.Forms.ColumnHeader();
            this.colNick = new System.Windows.Forms.ColumnHeader();
            this.colClub = new System.Windows.Forms.ColumnHeader();
            this.colDivision = new System.Windows.Forms.ColumnHeader();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblInstructions.Location = new System.Drawing.Point(12, 9);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(560, 34);
            this.lblInstructions.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_Instructions;
            this.lvMatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.colLast, this.colSuffix, this.colFirst, this.colMiddle, this.colNick, this.colClub, this.colDivision });
            this.lvMatches.FullRowSelect = true;
            this.lvMatches.GridLines = true;
            this.lvMatches.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMatches.Location = new System.Drawing.Point(12, 48);
            this.lvMatches.MultiSelect = false;
            this.lvMatches.Name = "lvMatches";
            this.lvMatches.Size = new System.Drawing.Size(560, 180);
            this.lvMatches.TabIndex = 0;
            this.lvMatches.UseCompatibleStateImageBehavior = false;
            this.lvMatches.View = System.Windows.Forms.View.Details;
            this.colLast.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_LastName;
            this.colLast.Width = 110;
            this.colSuffix.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_Suffix;
            this.colSuffix.Width = 50;
            this.colFirst.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_FirstName;
            this.colFirst.Width = 100;
            this.colMiddle.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_Middle;
            this.colMiddle.Width = 55;
            this.colNick.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_Nickname;
            this.colNick.Width = 80;
            this.colClub.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_Club;
            this.colClub.Width = 90;
            this.colDivision.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_Division;
            this.colDivision.Width = 70;
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Location = new System.Drawing.Point(416, 238);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 1;
            this.butOk.Text = ValneTix.UI.Properties.Strings.Button_OK;
            this.butOk.UseVisualStyleBackColor = true;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(497, 238);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = ValneTix.UI.Properties.Strings.Button_Cancel;
            this.butCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(584, 273);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.lvMatches);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SimilarRefereeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ValneTix.UI.Properties.Strings.SimilarRefereeForm_Title;
            this.ResumeLayout(false);
            // Set after the layout: Mono leaves the title bar out of the size of a form without a
            // control box while it lays it out, and the bottom controls end up cut off.
            this.ControlBox = false;
        }
    }
}
