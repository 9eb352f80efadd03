namespace ValneTix.UI.Forms
{
    partial class StringListYesNoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringListYesNoForm));
            this.butOk = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtStrings = new System.Windows.Forms.TextBox();
            this.txtFooter = new System.Windows.Forms.Label();
            this.butYes = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.No;
            this.butOk.Name = "butOk";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // txtStrings
            // 
            resources.ApplyResources(this.txtStrings, "txtStrings");
            this.txtStrings.Name = "txtStrings";
            this.txtStrings.ReadOnly = true;
            // 
            // txtFooter
            // 
            resources.ApplyResources(this.txtFooter, "txtFooter");
            this.txtFooter.Name = "txtFooter";
            // 
            // butYes
            // 
            resources.ApplyResources(this.butYes, "butYes");
            this.butYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.butYes.Name = "butYes";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // StringListYesNoForm
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butYes);
            this.Controls.Add(this.txtFooter);
            this.Controls.Add(this.txtStrings);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.butOk);
            this.Name = "StringListYesNoForm";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        protected System.Windows.Forms.TextBox txtStrings;
        protected System.Windows.Forms.Label txtFooter;
        protected System.Windows.Forms.Button butOk;
        protected System.Windows.Forms.Button butYes;
        protected System.Windows.Forms.Button butCancel;
        protected System.Windows.Forms.Button butPrint;
    }
}
