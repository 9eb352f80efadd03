namespace ValneTix.UI.Forms
{
  partial class ElimBoutPrintingOptionsForm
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElimBoutPrintingOptionsForm));
      this.butOk = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.chkNoBarcodes = new System.Windows.Forms.CheckBox();
      this.chkCollapse = new System.Windows.Forms.CheckBox();
      this.chkOldStye = new System.Windows.Forms.CheckBox();
      this.chkCollate = new System.Windows.Forms.CheckBox();
      this.chkFillPage = new System.Windows.Forms.CheckBox();
      this.chkSkipPrinted = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkPrintCountries = new System.Windows.Forms.CheckBox();
      this.chkPrintDivs = new System.Windows.Forms.CheckBox();
      this.chkPrintClubs = new System.Windows.Forms.CheckBox();
      this.chkPrintRatings = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.udCollate = new System.Windows.Forms.NumericUpDown();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udCollate)).BeginInit();
      this.SuspendLayout();
      // 
      // butOk
      // 
      this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.butOk, "butOk");
      this.butOk.Name = "butOk";
      this.butOk.UseVisualStyleBackColor = true;
      this.butOk.Click += new System.EventHandler(this.butOk_Click);
      // 
      // butCancel
      // 
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.Name = "butCancel";
      this.butCancel.UseVisualStyleBackColor = true;
      // 
      // chkNoBarcodes
      // 
      resources.ApplyResources(this.chkNoBarcodes, "chkNoBarcodes");
      this.chkNoBarcodes.Name = "chkNoBarcodes";
      // 
      // chkCollapse
      // 
      resources.ApplyResources(this.chkCollapse, "chkCollapse");
      this.chkCollapse.Name = "chkCollapse";
      // 
      // chkOldStye
      // 
      resources.ApplyResources(this.chkOldStye, "chkOldStye");
      this.chkOldStye.Name = "chkOldStye";
      // 
      // chkCollate
      // 
      resources.ApplyResources(this.chkCollate, "chkCollate");
      this.chkCollate.Name = "chkCollate";
      this.chkCollate.UseVisualStyleBackColor = true;
      this.chkCollate.CheckedChanged += new System.EventHandler(this.chkCollate_CheckedChanged);
      // 
      // chkFillPage
      // 
      resources.ApplyResources(this.chkFillPage, "chkFillPage");
      this.chkFillPage.Name = "chkFillPage";
      // 
      // chkSkipPrinted
      // 
      resources.ApplyResources(this.chkSkipPrinted, "chkSkipPrinted");
      this.chkSkipPrinted.Name = "chkSkipPrinted";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.chkPrintCountries);
      this.groupBox1.Controls.Add(this.chkPrintDivs);
      this.groupBox1.Controls.Add(this.chkPrintClubs);
      this.groupBox1.Controls.Add(this.chkPrintRatings);
      resources.ApplyResources(this.groupBox1, "groupBox1");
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
      // chkPrintRatings
      // 
      resources.ApplyResources(this.chkPrintRatings, "chkPrintRatings");
      this.chkPrintRatings.Name = "chkPrintRatings";
      this.chkPrintRatings.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.chkOldStye);
      this.groupBox2.Controls.Add(this.chkNoBarcodes);
      this.groupBox2.Controls.Add(this.chkCollapse);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label1);
      this.groupBox3.Controls.Add(this.udCollate);
      this.groupBox3.Controls.Add(this.chkFillPage);
      this.groupBox3.Controls.Add(this.chkCollate);
      this.groupBox3.Controls.Add(this.chkSkipPrinted);
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // udCollate
      // 
      resources.ApplyResources(this.udCollate, "udCollate");
      this.udCollate.Maximum = new decimal(new int[] {
      8,
      0,
      0,
      0});
      this.udCollate.Minimum = new decimal(new int[] {
      2,
      0,
      0,
      0});
      this.udCollate.Name = "udCollate";
      this.udCollate.Value = new decimal(new int[] {
      4,
      0,
      0,
      0});
      // 
      // ElimBoutPrintingOptionsForm
      // 
      this.AcceptButton = this.butOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.butCancel;
      this.ControlBox = false;
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ElimBoutPrintingOptionsForm";
      this.ShowInTaskbar = false;
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udCollate)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Button butOk;
    private System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.CheckBox chkNoBarcodes;
    private System.Windows.Forms.CheckBox chkCollapse;
    private System.Windows.Forms.CheckBox chkOldStye;
    private System.Windows.Forms.CheckBox chkCollate;
    private System.Windows.Forms.CheckBox chkFillPage;
    private System.Windows.Forms.CheckBox chkSkipPrinted;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox chkPrintCountries;
    private System.Windows.Forms.CheckBox chkPrintDivs;
    private System.Windows.Forms.CheckBox chkPrintClubs;
    private System.Windows.Forms.CheckBox chkPrintRatings;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.NumericUpDown udCollate;
    private System.Windows.Forms.Label label1;
  }
}
