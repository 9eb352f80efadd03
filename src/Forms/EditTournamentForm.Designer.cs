namespace ValneTix.UI.Forms
{
    partial class EditTournamentForm
    {
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Label lblAuthority;
        private System.Windows.Forms.ComboBox cbAuthority;
        private System.Windows.Forms.Label lblRegFee;
        private System.Windows.Forms.NumericUpDown numRegFee;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;

        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.lblAuthority = new System.Windows.Forms.Label();
            this.cbAuthority = new System.Windows.Forms.ComboBox();
            this.lblRegFee = new System.Windows.Forms.Label();
            this.numRegFee = new System.Windows.Forms.NumericUpDown();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numRegFee)).BeginInit();
            this.SuspendLayout();
            this.lblInstructions.Location = new System.Drawing.Point(12, 12);
            this.lblInstructions.Size = new System.Drawing.Size(400, 20);
            this.lblInstructions.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_Instructions;
            this.lblName.Location = new System.Drawing.Point(12, 44);
            this.lblName.Size = new System.Drawing.Size(110, 20);
            this.lblName.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_Name;
            this.txtName.Location = new System.Drawing.Point(128, 41);
            this.txtName.Size = new System.Drawing.Size(284, 20);
            this.txtName.TabIndex = 0;
            this.lblLocation.Location = new System.Drawing.Point(12, 74);
            this.lblLocation.Size = new System.Drawing.Size(110, 20);
            this.lblLocation.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_Location;
            this.txtLocation.Location = new System.Drawing.Point(128, 71);
            this.txtLocation.Size = new System.Drawing.Size(284, 20);
            this.txtLocation.TabIndex = 1;
            this.lblStart.Location = new System.Drawing.Point(12, 104);
            this.lblStart.Size = new System.Drawing.Size(110, 20);
            this.lblStart.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_StartDate;
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(128, 101);
            this.dtStart.Size = new System.Drawing.Size(140, 20);
            this.dtStart.TabIndex = 2;
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            this.lblEnd.Location = new System.Drawing.Point(12, 134);
            this.lblEnd.Size = new System.Drawing.Size(110, 20);
            this.lblEnd.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_EndDate;
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Location = new System.Drawing.Point(128, 131);
            this.dtEnd.Size = new System.Drawing.Size(140, 20);
            this.dtEnd.TabIndex = 3;
            this.lblAuthority.Location = new System.Drawing.Point(12, 164);
            this.lblAuthority.Size = new System.Drawing.Size(110, 20);
            this.lblAuthority.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_Authority;
            this.cbAuthority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuthority.Location = new System.Drawing.Point(128, 161);
            this.cbAuthority.Size = new System.Drawing.Size(140, 21);
            this.cbAuthority.TabIndex = 4;
            this.lblRegFee.Location = new System.Drawing.Point(12, 194);
            this.lblRegFee.Size = new System.Drawing.Size(110, 20);
            this.lblRegFee.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_RegFee;
            this.numRegFee.DecimalPlaces = 2;
            this.numRegFee.Location = new System.Drawing.Point(128, 191);
            this.numRegFee.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numRegFee.Size = new System.Drawing.Size(100, 20);
            this.numRegFee.TabIndex = 5;
            this.butOk.Location = new System.Drawing.Point(256, 228);
            this.butOk.Size = new System.Drawing.Size(75, 25);
            this.butOk.TabIndex = 6;
            this.butOk.Text = ValneTix.UI.Properties.Strings.Button_OK;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(337, 228);
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = ValneTix.UI.Properties.Strings.Button_Cancel;
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(424, 265);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblInstructions, this.lblName, this.txtName, this.lblLocation, this.txtLocation,
                this.lblStart, this.dtStart, this.lblEnd, this.dtEnd, this.lblAuthority, this.cbAuthority,
                this.lblRegFee, this.numRegFee, this.butOk, this.butCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTournamentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ValneTix.UI.Properties.Strings.EditTournamentForm_Title;
            ((System.ComponentModel.ISupportInitialize)(this.numRegFee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
