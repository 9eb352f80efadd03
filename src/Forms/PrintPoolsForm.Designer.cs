namespace ValneTix.UI.Forms
{
    partial class PrintPoolsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPoolsForm));
            this.chkShowRatings = new System.Windows.Forms.CheckBox();
            this.rbLandscape = new System.Windows.Forms.RadioButton();
            this.rbPortrait = new System.Windows.Forms.RadioButton();
            this.lbPools = new ValneTix.UI.Controls.CheckedListBoxWithMenu();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.chkOmitTotals = new System.Windows.Forms.CheckBox();
            this.butSelAll = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkPrintCountries = new System.Windows.Forms.CheckBox();
            this.chkPrintDivs = new System.Windows.Forms.CheckBox();
            this.chkPrintClubs = new System.Windows.Forms.CheckBox();
            this.butSelNone = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkOmitBouts = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkShowRatings
            // 
            resources.ApplyResources(this.chkShowRatings, "chkShowRatings");
            this.chkShowRatings.Name = "chkShowRatings";
            this.chkShowRatings.UseVisualStyleBackColor = true;
            // 
            // rbLandscape
            // 
            resources.ApplyResources(this.rbLandscape, "rbLandscape");
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.TabStop = true;
            this.rbLandscape.UseVisualStyleBackColor = true;
            // 
            // rbPortrait
            // 
            resources.ApplyResources(this.rbPortrait, "rbPortrait");
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.TabStop = true;
            this.rbPortrait.UseVisualStyleBackColor = true;
            // 
            // lbPools
            // 
            resources.ApplyResources(this.lbPools, "lbPools");
            this.lbPools.CheckOnClick = true;
            this.lbPools.FormattingEnabled = true;
            this.lbPools.Name = "lbPools";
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
            // chkOmitTotals
            // 
            resources.ApplyResources(this.chkOmitTotals, "chkOmitTotals");
            this.chkOmitTotals.Name = "chkOmitTotals";
            this.chkOmitTotals.UseVisualStyleBackColor = true;
            // 
            // butSelAll
            // 
            resources.ApplyResources(this.butSelAll, "butSelAll");
            this.butSelAll.Name = "butSelAll";
            this.butSelAll.UseVisualStyleBackColor = true;
            this.butSelAll.Click += new System.EventHandler(this.butSelAll_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkPrintCountries);
            this.groupBox1.Controls.Add(this.chkPrintDivs);
            this.groupBox1.Controls.Add(this.chkPrintClubs);
            this.groupBox1.Controls.Add(this.chkShowRatings);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkPrintCountries
            // 
            resources.ApplyResources(this.chkPrintCountries, "chkPrintCountries");
            this.chkPrintCountries.Name = "chkPrintCountries";
            this.chkPrintCountries.UseVisualStyleBackColor = true;
            // 
            // chkPrintDivs
            // 
            resources.ApplyResources(this.chkPrintDivs, "chkPrintDivs");
            this.chkPrintDivs.Name = "chkPrintDivs";
            this.chkPrintDivs.UseVisualStyleBackColor = true;
            // 
            // chkPrintClubs
            // 
            resources.ApplyResources(this.chkPrintClubs, "chkPrintClubs");
            this.chkPrintClubs.Name = "chkPrintClubs";
            this.chkPrintClubs.UseVisualStyleBackColor = true;
            // 
            // butSelNone
            // 
            resources.ApplyResources(this.butSelNone, "butSelNone");
            this.butSelNone.Name = "butSelNone";
            this.butSelNone.UseVisualStyleBackColor = true;
            this.butSelNone.Click += new System.EventHandler(this.butSelNone_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.chkOmitBouts);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.rbPortrait);
            this.groupBox2.Controls.Add(this.rbLandscape);
            this.groupBox2.Controls.Add(this.chkOmitTotals);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chkOmitBouts
            // 
            resources.ApplyResources(this.chkOmitBouts, "chkOmitBouts");
            this.chkOmitBouts.Name = "chkOmitBouts";
            this.chkOmitBouts.UseVisualStyleBackColor = true;
            // 
            // PrintPoolsForm
            // 
            this.AcceptButton = this.butPrint;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.butSelNone);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butSelAll);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PrintPoolsForm";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkShowRatings;
        private System.Windows.Forms.RadioButton rbLandscape;
        private System.Windows.Forms.RadioButton rbPortrait;
        private ValneTix.UI.Controls.CheckedListBoxWithMenu lbPools;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.CheckBox chkOmitTotals;
        private System.Windows.Forms.Button butSelAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkPrintCountries;
        private System.Windows.Forms.CheckBox chkPrintDivs;
        private System.Windows.Forms.CheckBox chkPrintClubs;
        private System.Windows.Forms.Button butSelNone;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkOmitBouts;
    }
}
