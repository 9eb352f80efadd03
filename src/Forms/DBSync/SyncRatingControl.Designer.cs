namespace ValneTix.UI.Forms.DBSync
{
    partial class SyncRatingControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFoil = new System.Windows.Forms.Label();
            this.cbFoil = new System.Windows.Forms.ComboBox();
            this.txtFoil = new System.Windows.Forms.Label();
            this.lblEpee = new System.Windows.Forms.Label();
            this.cbEpee = new System.Windows.Forms.ComboBox();
            this.txtEpee = new System.Windows.Forms.Label();
            this.lblSaber = new System.Windows.Forms.Label();
            this.cbSaber = new System.Windows.Forms.ComboBox();
            this.txtSaber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(426, 14);
            // 
            // lblFoil
            // 
            this.lblFoil.Location = new System.Drawing.Point(0, 17);
            this.lblFoil.Name = "lblFoil";
            this.lblFoil.Size = new System.Drawing.Size(34, 16);
            // 
            // cbFoil
            // 
            this.cbFoil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFoil.Location = new System.Drawing.Point(34, 14);
            this.cbFoil.Name = "cbFoil";
            this.cbFoil.Size = new System.Drawing.Size(108, 21);
            this.cbFoil.Visible = false;
            // 
            // txtFoil
            // 
            this.txtFoil.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtFoil.Location = new System.Drawing.Point(34, 17);
            this.txtFoil.Name = "txtFoil";
            this.txtFoil.Size = new System.Drawing.Size(108, 16);
            // 
            // lblEpee
            // 
            this.lblEpee.Location = new System.Drawing.Point(142, 17);
            this.lblEpee.Name = "lblEpee";
            this.lblEpee.Size = new System.Drawing.Size(34, 16);
            // 
            // cbEpee
            // 
            this.cbEpee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEpee.Location = new System.Drawing.Point(176, 14);
            this.cbEpee.Name = "cbEpee";
            this.cbEpee.Size = new System.Drawing.Size(108, 21);
            this.cbEpee.Visible = false;
            // 
            // txtEpee
            // 
            this.txtEpee.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtEpee.Location = new System.Drawing.Point(176, 17);
            this.txtEpee.Name = "txtEpee";
            this.txtEpee.Size = new System.Drawing.Size(108, 16);
            // 
            // lblSaber
            // 
            this.lblSaber.Location = new System.Drawing.Point(284, 17);
            this.lblSaber.Name = "lblSaber";
            this.lblSaber.Size = new System.Drawing.Size(34, 16);
            // 
            // cbSaber
            // 
            this.cbSaber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaber.Location = new System.Drawing.Point(318, 14);
            this.cbSaber.Name = "cbSaber";
            this.cbSaber.Size = new System.Drawing.Size(108, 21);
            this.cbSaber.Visible = false;
            // 
            // txtSaber
            // 
            this.txtSaber.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtSaber.Location = new System.Drawing.Point(318, 17);
            this.txtSaber.Name = "txtSaber";
            this.txtSaber.Size = new System.Drawing.Size(108, 16);
            // 
            // SyncRatingControl
            // 
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblFoil);
            this.Controls.Add(this.cbFoil);
            this.Controls.Add(this.txtFoil);
            this.Controls.Add(this.lblEpee);
            this.Controls.Add(this.cbEpee);
            this.Controls.Add(this.txtEpee);
            this.Controls.Add(this.lblSaber);
            this.Controls.Add(this.cbSaber);
            this.Controls.Add(this.txtSaber);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "SyncRatingControl";
            this.Size = new System.Drawing.Size(426, 36);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblFoil;
        private System.Windows.Forms.ComboBox cbFoil;
        private System.Windows.Forms.Label txtFoil;
        private System.Windows.Forms.Label lblEpee;
        private System.Windows.Forms.ComboBox cbEpee;
        private System.Windows.Forms.Label txtEpee;
        private System.Windows.Forms.Label lblSaber;
        private System.Windows.Forms.ComboBox cbSaber;
        private System.Windows.Forms.Label txtSaber;
    }
}
