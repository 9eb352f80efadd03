namespace ValneTix.UI.Forms
{
  partial class ElimBoutPrintingForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElimBoutPrintingForm));
      this.lbBouts = new System.Windows.Forms.ListBox();
      this.lblNumBouts = new System.Windows.Forms.Label();
      this.butPrint = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.rbBothKnown = new System.Windows.Forms.RadioButton();
      this.rbOneKnown = new System.Windows.Forms.RadioButton();
      this.rbAllBouts = new System.Windows.Forms.RadioButton();
      this.rbBoutsInTable = new System.Windows.Forms.RadioButton();
      this.butOptions = new System.Windows.Forms.Button();
      this.cbTable = new System.Windows.Forms.ComboBox();
      this.chkAlreadyPrinted = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // lbBouts
      // 
      resources.ApplyResources(this.lbBouts, "lbBouts");
      this.lbBouts.Name = "lbBouts";
      this.lbBouts.SelectionMode = System.Windows.Forms.SelectionMode.None;
      // 
      // lblNumBouts
      // 
      resources.ApplyResources(this.lblNumBouts, "lblNumBouts");
      this.lblNumBouts.Name = "lblNumBouts";
      // 
      // butPrint
      // 
      resources.ApplyResources(this.butPrint, "butPrint");
      this.butPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.butPrint.Name = "butPrint";
      this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Name = "butCancel";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // rbBothKnown
      // 
      resources.ApplyResources(this.rbBothKnown, "rbBothKnown");
      this.rbBothKnown.Name = "rbBothKnown";
      this.rbBothKnown.TabStop = true;
      this.rbBothKnown.UseVisualStyleBackColor = true;
      this.rbBothKnown.CheckedChanged += new System.EventHandler(this.OnPrintSelectionChanged);
      // 
      // rbOneKnown
      // 
      resources.ApplyResources(this.rbOneKnown, "rbOneKnown");
      this.rbOneKnown.Name = "rbOneKnown";
      this.rbOneKnown.TabStop = true;
      this.rbOneKnown.UseVisualStyleBackColor = true;
      this.rbOneKnown.CheckedChanged += new System.EventHandler(this.OnPrintSelectionChanged);
      // 
      // rbAllBouts
      // 
      resources.ApplyResources(this.rbAllBouts, "rbAllBouts");
      this.rbAllBouts.Name = "rbAllBouts";
      this.rbAllBouts.TabStop = true;
      this.rbAllBouts.UseVisualStyleBackColor = true;
      this.rbAllBouts.CheckedChanged += new System.EventHandler(this.OnPrintSelectionChanged);
      // 
      // rbBoutsInTable
      // 
      resources.ApplyResources(this.rbBoutsInTable, "rbBoutsInTable");
      this.rbBoutsInTable.Name = "rbBoutsInTable";
      this.rbBoutsInTable.TabStop = true;
      this.rbBoutsInTable.UseVisualStyleBackColor = true;
      this.rbBoutsInTable.CheckedChanged += new System.EventHandler(this.OnPrintSelectionChanged);
      // 
      // butOptions
      // 
      resources.ApplyResources(this.butOptions, "butOptions");
      this.butOptions.Name = "butOptions";
      this.butOptions.UseVisualStyleBackColor = true;
      this.butOptions.Click += new System.EventHandler(this.butOptions_Click);
      // 
      // cbTable
      // 
      resources.ApplyResources(this.cbTable, "cbTable");
      this.cbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTable.FormattingEnabled = true;
      this.cbTable.Name = "cbTable";
      this.cbTable.SelectedIndexChanged += new System.EventHandler(this.OnPrintSelectionChanged);
      // 
      // chkAlreadyPrinted
      // 
      resources.ApplyResources(this.chkAlreadyPrinted, "chkAlreadyPrinted");
      this.chkAlreadyPrinted.Name = "chkAlreadyPrinted";
      this.chkAlreadyPrinted.UseVisualStyleBackColor = true;
      this.chkAlreadyPrinted.CheckedChanged += new System.EventHandler(this.chkAlreadyPrinted_CheckedChanged);
      // 
      // ElimBoutPrintingForm
      // 
      this.AcceptButton = this.butPrint;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.butCancel;
      this.ControlBox = false;
      this.Controls.Add(this.chkAlreadyPrinted);
      this.Controls.Add(this.cbTable);
      this.Controls.Add(this.butOptions);
      this.Controls.Add(this.rbBoutsInTable);
      this.Controls.Add(this.rbAllBouts);
      this.Controls.Add(this.rbOneKnown);
      this.Controls.Add(this.rbBothKnown);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butPrint);
      this.Controls.Add(this.lblNumBouts);
      this.Controls.Add(this.lbBouts);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ElimBoutPrintingForm";
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblNumBouts;
    private System.Windows.Forms.Button butPrint;
    private System.Windows.Forms.ListBox lbBouts;
    private System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.RadioButton rbBothKnown;
    private System.Windows.Forms.RadioButton rbOneKnown;
    private System.Windows.Forms.RadioButton rbAllBouts;
    private System.Windows.Forms.RadioButton rbBoutsInTable;
    private System.Windows.Forms.Button butOptions;
    private System.Windows.Forms.ComboBox cbTable;
    private System.Windows.Forms.CheckBox chkAlreadyPrinted;
  }
}
