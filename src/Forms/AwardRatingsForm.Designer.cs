namespace ValneTix.UI.Forms
{
    partial class AwardRatingsForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AwardRatingsForm));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.lbAwards = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblClass = new System.Windows.Forms.Label();
            this.butRatingsChart = new System.Windows.Forms.Button();
            this.chkNotRated = new System.Windows.Forms.CheckBox();
            this.cbClass = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            // 
            // lbAwards
            // 
            resources.ApplyResources(this.lbAwards, "lbAwards");
            this.lbAwards.Name = "lbAwards";
            this.lbAwards.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblClass
            // 
            this.lblClass.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblClass, "lblClass");
            this.lblClass.Name = "lblClass";
            // 
            // butRatingsChart
            // 
            resources.ApplyResources(this.butRatingsChart, "butRatingsChart");
            this.butRatingsChart.Name = "butRatingsChart";
            this.butRatingsChart.Click += new System.EventHandler(this.butRatingsChart_Click);
            // 
            // chkNotRated
            // 
            resources.ApplyResources(this.chkNotRated, "chkNotRated");
            this.chkNotRated.Name = "chkNotRated";
            this.chkNotRated.UseVisualStyleBackColor = true;
            this.chkNotRated.CheckedChanged += new System.EventHandler(this.chkNotRated_CheckedChanged);
            // 
            // cbClass
            // 
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FormattingEnabled = true;
            resources.ApplyResources(this.cbClass, "cbClass");
            this.cbClass.Name = "cbClass";
            this.cbClass.SelectedIndexChanged += new System.EventHandler(this.cbClass_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // AwardRatingsForm
            // 
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbClass);
            this.Controls.Add(this.chkNotRated);
            this.Controls.Add(this.butRatingsChart);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbAwards);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AwardRatingsForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.ListBox lbAwards;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.Button butRatingsChart;
        private System.Windows.Forms.CheckBox chkNotRated;
        private System.Windows.Forms.ComboBox cbClass;
        private System.Windows.Forms.Label label3;
    }
}
