namespace ValneTix.UI.Forms
{
    partial class AssignPoolRefsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignPoolRefsForm));
            this.gridPoolRefs = new System.Windows.Forms.DataGridView();
            this.butOk = new System.Windows.Forms.Button();
            this.butClearAll = new System.Windows.Forms.Button();
            this.butPrintPools = new System.Windows.Forms.Button();
            this.lblRoundRefs = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.butAddRefs = new System.Windows.Forms.Button();
            this.butAssign = new System.Windows.Forms.Button();
            this.gridRoundRefs = new System.Windows.Forms.DataGridView();
            this.butSelectAll = new System.Windows.Forms.Button();
            this.butSelectNone = new System.Windows.Forms.Button();
            this.chkShowAssigned = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkShowUnassigned = new System.Windows.Forms.CheckBox();
            this.butPrintRoundRefs = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.bmpDuplicate = new System.Windows.Forms.PictureBox();
            this.panelDuplicates = new System.Windows.Forms.Panel();
            this.butCancel = new System.Windows.Forms.Button();
            this.lblNumSel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbAssignTime = new System.Windows.Forms.ComboBox();
            this.chkByTime = new System.Windows.Forms.CheckBox();
            this.chkAssignRef2 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkDivision = new System.Windows.Forms.CheckBox();
            this.chkCountry = new System.Windows.Forms.CheckBox();
            this.chkClub = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoolRefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoundRefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpDuplicate)).BeginInit();
            this.panelDuplicates.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridPoolRefs
            // 
            resources.ApplyResources(this.gridPoolRefs, "gridPoolRefs");
            this.gridPoolRefs.Name = "gridPoolRefs";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butClearAll
            // 
            resources.ApplyResources(this.butClearAll, "butClearAll");
            this.butClearAll.BackColor = System.Drawing.Color.LightSalmon;
            this.butClearAll.Name = "butClearAll";
            this.butClearAll.UseVisualStyleBackColor = false;
            this.butClearAll.Click += new System.EventHandler(this.butClearAll_Click);
            // 
            // butPrintPools
            // 
            resources.ApplyResources(this.butPrintPools, "butPrintPools");
            this.butPrintPools.Name = "butPrintPools";
            this.butPrintPools.UseVisualStyleBackColor = true;
            this.butPrintPools.Click += new System.EventHandler(this.butPrintPools_Click);
            // 
            // lblRoundRefs
            // 
            resources.ApplyResources(this.lblRoundRefs, "lblRoundRefs");
            this.lblRoundRefs.Name = "lblRoundRefs";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // butAddRefs
            // 
            resources.ApplyResources(this.butAddRefs, "butAddRefs");
            this.butAddRefs.Name = "butAddRefs";
            this.butAddRefs.UseVisualStyleBackColor = true;
            this.butAddRefs.Click += new System.EventHandler(this.butAddRefs_Click);
            // 
            // butAssign
            // 
            resources.ApplyResources(this.butAssign, "butAssign");
            this.butAssign.BackColor = System.Drawing.Color.LightGreen;
            this.butAssign.Name = "butAssign";
            this.butAssign.UseVisualStyleBackColor = false;
            this.butAssign.Click += new System.EventHandler(this.butAssign_Click);
            // 
            // gridRoundRefs
            // 
            resources.ApplyResources(this.gridRoundRefs, "gridRoundRefs");
            this.gridRoundRefs.Name = "gridRoundRefs";
            // 
            // butSelectAll
            // 
            resources.ApplyResources(this.butSelectAll, "butSelectAll");
            this.butSelectAll.Name = "butSelectAll";
            this.butSelectAll.UseVisualStyleBackColor = true;
            this.butSelectAll.Click += new System.EventHandler(this.butSelectAll_Click);
            // 
            // butSelectNone
            // 
            resources.ApplyResources(this.butSelectNone, "butSelectNone");
            this.butSelectNone.Name = "butSelectNone";
            this.butSelectNone.UseVisualStyleBackColor = true;
            this.butSelectNone.Click += new System.EventHandler(this.butSelectNone_Click);
            // 
            // chkShowAssigned
            // 
            resources.ApplyResources(this.chkShowAssigned, "chkShowAssigned");
            this.chkShowAssigned.Name = "chkShowAssigned";
            this.chkShowAssigned.UseVisualStyleBackColor = true;
            this.chkShowAssigned.CheckedChanged += new System.EventHandler(this.chkShowAssigned_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkShowUnassigned
            // 
            resources.ApplyResources(this.chkShowUnassigned, "chkShowUnassigned");
            this.chkShowUnassigned.Name = "chkShowUnassigned";
            this.chkShowUnassigned.UseVisualStyleBackColor = true;
            this.chkShowUnassigned.CheckedChanged += new System.EventHandler(this.chkShowUnassigned_CheckedChanged);
            // 
            // butPrintRoundRefs
            // 
            resources.ApplyResources(this.butPrintRoundRefs, "butPrintRoundRefs");
            this.butPrintRoundRefs.Name = "butPrintRoundRefs";
            this.butPrintRoundRefs.UseVisualStyleBackColor = true;
            this.butPrintRoundRefs.Click += new System.EventHandler(this.butPrintRoundRefs_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Name = "label7";
            // 
            // bmpDuplicate
            // 
            resources.ApplyResources(this.bmpDuplicate, "bmpDuplicate");
            this.bmpDuplicate.Image = global::ValneTix.UI.Properties.Graphics.Warning;
            this.bmpDuplicate.Name = "bmpDuplicate";
            this.bmpDuplicate.TabStop = false;
            // 
            // panelDuplicates
            // 
            resources.ApplyResources(this.panelDuplicates, "panelDuplicates");
            this.panelDuplicates.Controls.Add(this.bmpDuplicate);
            this.panelDuplicates.Controls.Add(this.label7);
            this.panelDuplicates.Name = "panelDuplicates";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // lblNumSel
            // 
            resources.ApplyResources(this.lblNumSel, "lblNumSel");
            this.lblNumSel.Name = "lblNumSel";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cbAssignTime);
            this.groupBox2.Controls.Add(this.chkByTime);
            this.groupBox2.Controls.Add(this.chkAssignRef2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.chkDivision);
            this.groupBox2.Controls.Add(this.chkCountry);
            this.groupBox2.Controls.Add(this.chkClub);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbAssignTime
            // 
            resources.ApplyResources(this.cbAssignTime, "cbAssignTime");
            this.cbAssignTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAssignTime.FormattingEnabled = true;
            this.cbAssignTime.Name = "cbAssignTime";
            this.cbAssignTime.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbAssignTime_Format);
            // 
            // chkByTime
            // 
            resources.ApplyResources(this.chkByTime, "chkByTime");
            this.chkByTime.Name = "chkByTime";
            this.chkByTime.UseVisualStyleBackColor = true;
            this.chkByTime.CheckedChanged += new System.EventHandler(this.chkByTime_CheckedChanged);
            // 
            // chkAssignRef2
            // 
            resources.ApplyResources(this.chkAssignRef2, "chkAssignRef2");
            this.chkAssignRef2.Name = "chkAssignRef2";
            this.chkAssignRef2.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkDivision
            // 
            resources.ApplyResources(this.chkDivision, "chkDivision");
            this.chkDivision.Name = "chkDivision";
            this.chkDivision.UseVisualStyleBackColor = true;
            this.chkDivision.CheckedChanged += new System.EventHandler(this.ConflictCheckboxChanged);
            // 
            // chkCountry
            // 
            resources.ApplyResources(this.chkCountry, "chkCountry");
            this.chkCountry.Name = "chkCountry";
            this.chkCountry.UseVisualStyleBackColor = true;
            this.chkCountry.CheckedChanged += new System.EventHandler(this.ConflictCheckboxChanged);
            // 
            // chkClub
            // 
            resources.ApplyResources(this.chkClub, "chkClub");
            this.chkClub.Name = "chkClub";
            this.chkClub.UseVisualStyleBackColor = true;
            this.chkClub.CheckedChanged += new System.EventHandler(this.ConflictCheckboxChanged);
            // 
            // AssignPoolRefsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblNumSel);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.panelDuplicates);
            this.Controls.Add(this.butPrintRoundRefs);
            this.Controls.Add(this.chkShowUnassigned);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkShowAssigned);
            this.Controls.Add(this.butSelectNone);
            this.Controls.Add(this.butSelectAll);
            this.Controls.Add(this.gridRoundRefs);
            this.Controls.Add(this.butAssign);
            this.Controls.Add(this.butAddRefs);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblRoundRefs);
            this.Controls.Add(this.butPrintPools);
            this.Controls.Add(this.butClearAll);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.gridPoolRefs);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssignPoolRefsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssignPoolRefsForm_FormClosing);
            this.Load += new System.EventHandler(this.AssignPoolRefsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridPoolRefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoundRefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpDuplicate)).EndInit();
            this.panelDuplicates.ResumeLayout(false);
            this.panelDuplicates.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView gridPoolRefs;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butClearAll;
        private System.Windows.Forms.Button butPrintPools;
        private System.Windows.Forms.Label lblRoundRefs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button butAddRefs;
        private System.Windows.Forms.Button butAssign;
        private System.Windows.Forms.DataGridView gridRoundRefs;
        private System.Windows.Forms.Button butSelectAll;
        private System.Windows.Forms.Button butSelectNone;
        private System.Windows.Forms.CheckBox chkShowAssigned;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkShowUnassigned;
        private System.Windows.Forms.Button butPrintRoundRefs;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox bmpDuplicate;
        private System.Windows.Forms.Panel panelDuplicates;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label lblNumSel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbAssignTime;
        private System.Windows.Forms.CheckBox chkByTime;
        private System.Windows.Forms.CheckBox chkAssignRef2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkDivision;
        private System.Windows.Forms.CheckBox chkCountry;
        private System.Windows.Forms.CheckBox chkClub;
    }
}
