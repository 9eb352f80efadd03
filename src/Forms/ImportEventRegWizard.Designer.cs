namespace ValneTix.UI.Forms
{
    partial class ImportEventRegWizard
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button butBrowse;
        private System.Windows.Forms.Button butRead;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.TextBox txtColumns;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.ListBox lbMessages;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button butImport;
        private System.Windows.Forms.Button butCancel;
        protected System.Windows.Forms.CheckBox chkReplace;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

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
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.butBrowse = new System.Windows.Forms.Button();
            this.butRead = new System.Windows.Forms.Button();
            this.lblColumns = new System.Windows.Forms.Label();
            this.txtColumns = new System.Windows.Forms.TextBox();
            this.lblMessages = new System.Windows.Forms.Label();
            this.lbMessages = new System.Windows.Forms.ListBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.butImport = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.chkReplace = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblEvent
            // 
            this.lblEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblEvent.Location = new System.Drawing.Point(12, 9);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(500, 20);
            this.lblEvent.UseMnemonic = false;
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 38);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(500, 17);
            this.lblFile.Text = "Specify the CSV file to import:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(15, 58);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(335, 20);
            this.txtFile.TabIndex = 0;
            // 
            // butBrowse
            // 
            this.butBrowse.Location = new System.Drawing.Point(356, 56);
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.Size = new System.Drawing.Size(75, 23);
            this.butBrowse.TabIndex = 1;
            this.butBrowse.Text = "Browse...";
            this.butBrowse.UseVisualStyleBackColor = true;
            this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
            // 
            // butRead
            // 
            this.butRead.Location = new System.Drawing.Point(437, 56);
            this.butRead.Name = "butRead";
            this.butRead.Size = new System.Drawing.Size(75, 23);
            this.butRead.TabIndex = 2;
            this.butRead.Text = "Read File";
            this.butRead.UseVisualStyleBackColor = true;
            this.butRead.Click += new System.EventHandler(this.butRead_Click);
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(12, 88);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(500, 17);
            this.lblColumns.Text = "The first row of the file names its columns, from these:";
            // 
            // txtColumns
            // 
            this.txtColumns.Location = new System.Drawing.Point(15, 108);
            this.txtColumns.Multiline = true;
            this.txtColumns.Name = "txtColumns";
            this.txtColumns.ReadOnly = true;
            this.txtColumns.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtColumns.Size = new System.Drawing.Size(497, 60);
            this.txtColumns.TabStop = false;
            // 
            // lblMessages
            // 
            this.lblMessages.Location = new System.Drawing.Point(12, 178);
            this.lblMessages.Name = "lblMessages";
            this.lblMessages.Size = new System.Drawing.Size(500, 17);
            this.lblMessages.Text = "Warnings and errors:";
            // 
            // lbMessages
            // 
            this.lbMessages.HorizontalScrollbar = true;
            this.lbMessages.Location = new System.Drawing.Point(15, 198);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new System.Drawing.Size(497, 160);
            this.lbMessages.TabIndex = 3;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(12, 366);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(500, 17);
            // 
            // butImport
            // 
            this.butImport.Location = new System.Drawing.Point(356, 392);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(75, 23);
            this.butImport.TabIndex = 4;
            this.butImport.Text = "Import";
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(437, 392);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 5;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // chkReplace
            // 
            this.chkReplace.Location = new System.Drawing.Point(15, 388);
            this.chkReplace.Name = "chkReplace";
            this.chkReplace.Size = new System.Drawing.Size(335, 30);
            this.chkReplace.TabIndex = 6;
            this.chkReplace.Text = "Replace the list: fencers on it who are not in the file are taken off";
            this.chkReplace.Visible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "csv";
            this.openFileDialog.Filter = "CSV files|*.csv|All files|*.*";
            this.openFileDialog.Title = "Open CSV File";
            // 
            // ImportEventRegWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(524, 427);
            this.Controls.Add(this.chkReplace);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butImport);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lbMessages);
            this.Controls.Add(this.lblMessages);
            this.Controls.Add(this.txtColumns);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.butRead);
            this.Controls.Add(this.butBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblEvent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportEventRegWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Registrations";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
