namespace ValneTix.UI.Forms
{
    partial class PoolPromotionControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PoolPromotionControl));
            this.udNum = new System.Windows.Forms.NumericUpDown();
            this.udPercent = new System.Windows.Forms.NumericUpDown();
            this.lblNumFromPercent = new System.Windows.Forms.Label();
            this.lblPercentFromNum = new System.Windows.Forms.Label();
            this.rbNum = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rbPercent = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // udNum
            // 
            resources.ApplyResources(this.udNum, "udNum");
            this.udNum.Name = "udNum";
            this.udNum.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.udNum.ValueChanged += new System.EventHandler(this.udNum_ValueChanged);
            // 
            // udPercent
            // 
            resources.ApplyResources(this.udPercent, "udPercent");
            this.udPercent.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.udPercent.Name = "udPercent";
            this.udPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.udPercent.ValueChanged += new System.EventHandler(this.udPercent_ValueChanged);
            // 
            // lblNumFromPercent
            // 
            resources.ApplyResources(this.lblNumFromPercent, "lblNumFromPercent");
            this.lblNumFromPercent.Name = "lblNumFromPercent";
            // 
            // lblPercentFromNum
            // 
            resources.ApplyResources(this.lblPercentFromNum, "lblPercentFromNum");
            this.lblPercentFromNum.Name = "lblPercentFromNum";
            // 
            // rbNum
            // 
            resources.ApplyResources(this.rbNum, "rbNum");
            this.rbNum.Name = "rbNum";
            this.rbNum.CheckedChanged += new System.EventHandler(this.rbNum_CheckedChanged);
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.Name = "rbAll";
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rbPercent
            // 
            resources.ApplyResources(this.rbPercent, "rbPercent");
            this.rbPercent.Name = "rbPercent";
            this.rbPercent.CheckedChanged += new System.EventHandler(this.rbPercent_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // PoolPromotionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.udNum);
            this.Controls.Add(this.udPercent);
            this.Controls.Add(this.lblNumFromPercent);
            this.Controls.Add(this.lblPercentFromNum);
            this.Controls.Add(this.rbNum);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rbPercent);
            this.Name = "PoolPromotionControl";
            ((System.ComponentModel.ISupportInitialize)(this.udNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown udNum;
        private System.Windows.Forms.NumericUpDown udPercent;
        private System.Windows.Forms.Label lblNumFromPercent;
        private System.Windows.Forms.Label lblPercentFromNum;
        private System.Windows.Forms.RadioButton rbNum;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbPercent;
        private System.Windows.Forms.Label label1;
    }
}
