namespace ValneTix.UI.Forms
{
    partial class SwapElimCompsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbComp1;
        private System.Windows.Forms.ComboBox cbComp2;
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
            this.cbComp1 = new System.Windows.Forms.ComboBox();
            this.cbComp2 = new System.Windows.Forms.ComboBox();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbComp1
            // 
            this.cbComp1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComp1.Location = new System.Drawing.Point(12, 12);
            this.cbComp1.Name = "cbComp1";
            this.cbComp1.Size = new System.Drawing.Size(300, 21);
            this.cbComp1.TabIndex = 0;
            this.cbComp1.SelectedIndexChanged += new System.EventHandler(this.cbComp_SelectedIndexChanged);
            // 
            // cbComp2
            // 
            this.cbComp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComp2.Location = new System.Drawing.Point(12, 44);
            this.cbComp2.Name = "cbComp2";
            this.cbComp2.Size = new System.Drawing.Size(300, 21);
            this.cbComp2.TabIndex = 1;
            this.cbComp2.SelectedIndexChanged += new System.EventHandler(this.cbComp_SelectedIndexChanged);
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(156, 80);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 25);
            this.butOk.TabIndex = 2;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(237, 80);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 3;
            // 
            // SwapElimCompsForm
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(324, 117);
            this.Controls.Add(this.cbComp1);
            this.Controls.Add(this.cbComp2);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwapElimCompsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
