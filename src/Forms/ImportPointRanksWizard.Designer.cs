namespace ValneTix.UI.Forms
{
    partial class ImportPointRanksWizard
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
            this.titlePanel = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.sep1 = new System.Windows.Forms.Label();
            this.pnlFile = new System.Windows.Forms.Panel();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.butBrowse = new System.Windows.Forms.Button();
            this.lblColumns = new System.Windows.Forms.Label();
            this.lbColumns = new System.Windows.Forms.ListBox();
            this.butUp = new System.Windows.Forms.Button();
            this.butDown = new System.Windows.Forms.Button();
            this.chkReplace = new System.Windows.Forms.CheckBox();
            this.pnlResults = new System.Windows.Forms.Panel();
            this.lblResults = new System.Windows.Forms.Label();
            this.lbMessages = new System.Windows.Forms.ListBox();
            this.lblFinish = new System.Windows.Forms.Label();
            this.sep2 = new System.Windows.Forms.Label();
            this.butBack = new System.Windows.Forms.Button();
            this.butNext = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.titlePanel.SuspendLayout();
            this.pnlFile.SuspendLayout();
            this.pnlResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.SystemColors.Window;
            this.titlePanel.Controls.Add(this.lblTitle);
            this.titlePanel.Controls.Add(this.lblSubtitle);
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(520, 56);
            this.titlePanel.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(130, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Import Point Ranks";
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Location = new System.Drawing.Point(24, 31);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new System.Drawing.Size(484, 18);
            this.lblSubtitle.TabIndex = 1;
            this.lblSubtitle.Text = "Ranks are read from a CSV file into the point list.";
            // 
            // sep1
            // 
            this.sep1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sep1.Location = new System.Drawing.Point(0, 56);
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(520, 2);
            this.sep1.TabIndex = 1;
            // 
            // pnlFile
            // 
            this.pnlFile.Controls.Add(this.lblFile);
            this.pnlFile.Controls.Add(this.txtFile);
            this.pnlFile.Controls.Add(this.butBrowse);
            this.pnlFile.Controls.Add(this.lblColumns);
            this.pnlFile.Controls.Add(this.lbColumns);
            this.pnlFile.Controls.Add(this.butUp);
            this.pnlFile.Controls.Add(this.butDown);
            this.pnlFile.Controls.Add(this.chkReplace);
            this.pnlFile.Location = new System.Drawing.Point(12, 68);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Size = new System.Drawing.Size(496, 272);
            this.pnlFile.TabIndex = 2;
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(0, 4);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(60, 18);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "CSV file:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(62, 1);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(340, 20);
            this.txtFile.TabIndex = 1;
            // 
            // butBrowse
            // 
            this.butBrowse.Location = new System.Drawing.Point(410, 0);
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.Size = new System.Drawing.Size(86, 23);
            this.butBrowse.TabIndex = 2;
            this.butBrowse.Text = "Browse...";
            this.butBrowse.UseVisualStyleBackColor = true;
            this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(0, 36);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(496, 44);
            this.lblColumns.TabIndex = 3;
            this.lblColumns.Text = "One fencer a line, found by member number or by name. When the first line names the columns, they are read by those names; otherwise they are read in this order:";
            // 
            // lbColumns
            // 
            this.lbColumns.FormattingEnabled = true;
            this.lbColumns.Location = new System.Drawing.Point(0, 84);
            this.lbColumns.Name = "lbColumns";
            this.lbColumns.Size = new System.Drawing.Size(300, 108);
            this.lbColumns.TabIndex = 4;
            // 
            // butUp
            // 
            this.butUp.Location = new System.Drawing.Point(310, 84);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(90, 23);
            this.butUp.TabIndex = 5;
            this.butUp.Text = "Move Up";
            this.butUp.UseVisualStyleBackColor = true;
            this.butUp.Click += new System.EventHandler(this.butUp_Click);
            // 
            // butDown
            // 
            this.butDown.Location = new System.Drawing.Point(310, 113);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(90, 23);
            this.butDown.TabIndex = 6;
            this.butDown.Text = "Move Down";
            this.butDown.UseVisualStyleBackColor = true;
            this.butDown.Click += new System.EventHandler(this.butDown_Click);
            // 
            // chkReplace
            // 
            this.chkReplace.Location = new System.Drawing.Point(0, 210);
            this.chkReplace.Name = "chkReplace";
            this.chkReplace.Size = new System.Drawing.Size(496, 36);
            this.chkReplace.TabIndex = 7;
            this.chkReplace.Text = "Replace the list: fencers shown now who are not in the file are taken off it";
            this.chkReplace.UseVisualStyleBackColor = true;
            // 
            // pnlResults
            // 
            this.pnlResults.Controls.Add(this.lblResults);
            this.pnlResults.Controls.Add(this.lbMessages);
            this.pnlResults.Controls.Add(this.lblFinish);
            this.pnlResults.Location = new System.Drawing.Point(12, 68);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(496, 272);
            this.pnlResults.TabIndex = 3;
            this.pnlResults.Visible = false;
            // 
            // lblResults
            // 
            this.lblResults.Location = new System.Drawing.Point(0, 0);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(496, 18);
            this.lblResults.TabIndex = 0;
            this.lblResults.Text = "Warnings and Errors";
            // 
            // lbMessages
            // 
            this.lbMessages.FormattingEnabled = true;
            this.lbMessages.HorizontalScrollbar = true;
            this.lbMessages.Location = new System.Drawing.Point(0, 22);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new System.Drawing.Size(496, 212);
            this.lbMessages.TabIndex = 1;
            // 
            // lblFinish
            // 
            this.lblFinish.Location = new System.Drawing.Point(0, 240);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(496, 30);
            this.lblFinish.TabIndex = 2;
            this.lblFinish.Text = "Click Finish to keep the imported ranks, Back to choose another file, or Cancel to drop them.";
            // 
            // sep2
            // 
            this.sep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sep2.Location = new System.Drawing.Point(0, 350);
            this.sep2.Name = "sep2";
            this.sep2.Size = new System.Drawing.Size(520, 2);
            this.sep2.TabIndex = 4;
            // 
            // butBack
            // 
            this.butBack.Location = new System.Drawing.Point(268, 363);
            this.butBack.Name = "butBack";
            this.butBack.Size = new System.Drawing.Size(75, 23);
            this.butBack.TabIndex = 5;
            this.butBack.Text = "< Back";
            this.butBack.UseVisualStyleBackColor = true;
            this.butBack.Click += new System.EventHandler(this.butBack_Click);
            // 
            // butNext
            // 
            this.butNext.Location = new System.Drawing.Point(349, 363);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(75, 23);
            this.butNext.TabIndex = 6;
            this.butNext.Text = "Next >";
            this.butNext.UseVisualStyleBackColor = true;
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(433, 363);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // ImportPointRanksWizard
            // 
            this.AcceptButton = this.butNext;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(520, 398);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butNext);
            this.Controls.Add(this.butBack);
            this.Controls.Add(this.sep2);
            this.Controls.Add(this.pnlResults);
            this.Controls.Add(this.pnlFile);
            this.Controls.Add(this.sep1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPointRanksWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Point Ranks";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportPointRanksWizard_FormClosing);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.pnlFile.ResumeLayout(false);
            this.pnlFile.PerformLayout();
            this.pnlResults.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.Label sep1;
        private System.Windows.Forms.Panel pnlFile;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button butBrowse;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.ListBox lbColumns;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.CheckBox chkReplace;
        private System.Windows.Forms.Panel pnlResults;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.ListBox lbMessages;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Label sep2;
        private System.Windows.Forms.Button butBack;
        private System.Windows.Forms.Button butNext;
        private System.Windows.Forms.Button butCancel;
    }
}
