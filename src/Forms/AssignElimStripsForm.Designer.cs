namespace ValneTix.UI.Forms
{
    partial class AssignElimStripsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignElimStripsForm));
            this.gridBouts = new System.Windows.Forms.DataGridView();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStrips = new System.Windows.Forms.TextBox();
            this.butApplyStrips = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbTable = new System.Windows.Forms.ComboBox();
            this.cbNumPartsByBout = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDelayMins = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkCascade = new System.Windows.Forms.CheckBox();
            this.butStripColors = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageByBout = new System.Windows.Forms.TabPage();
            this.rbCycleTime = new System.Windows.Forms.RadioButton();
            this.rbCycleStrip = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageByPart = new System.Windows.Forms.TabPage();
            this.panelPods = new System.Windows.Forms.FlowLayoutPanel();
            this.podStripControl1 = new PodStripControl();
            this.podStripControl2 = new PodStripControl();
            this.podStripControl3 = new PodStripControl();
            this.podStripControl4 = new PodStripControl();
            this.podStripControl5 = new PodStripControl();
            this.podStripControl6 = new PodStripControl();
            this.podStripControl7 = new PodStripControl();
            this.podStripControl8 = new PodStripControl();
            this.label9 = new System.Windows.Forms.Label();
            this.cbNumPartsByPart = new System.Windows.Forms.ComboBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridBouts)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageByBout.SuspendLayout();
            this.tabPageByPart.SuspendLayout();
            this.panelPods.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridBouts
            // 
            resources.ApplyResources(this.gridBouts, "gridBouts");
            this.gridBouts.Name = "gridBouts";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtStrips
            // 
            resources.ApplyResources(this.txtStrips, "txtStrips");
            this.txtStrips.Name = "txtStrips";
            this.txtStrips.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStrips_KeyPress);
            // 
            // butApplyStrips
            // 
            resources.ApplyResources(this.butApplyStrips, "butApplyStrips");
            this.butApplyStrips.BackColor = System.Drawing.Color.LightGreen;
            this.butApplyStrips.Name = "butApplyStrips";
            this.butApplyStrips.UseVisualStyleBackColor = false;
            this.butApplyStrips.Click += new System.EventHandler(this.butApplyStrips_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtStartTime
            // 
            resources.ApplyResources(this.txtStartTime, "txtStartTime");
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Leave += new System.EventHandler(this.FormatStartTime);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cbTable
            // 
            resources.ApplyResources(this.cbTable, "cbTable");
            this.cbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTable.FormattingEnabled = true;
            this.cbTable.Name = "cbTable";
            this.cbTable.SelectedIndexChanged += new System.EventHandler(this.cbTable_SelectedIndexChanged);
            this.cbTable.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbTable_Format);
            // 
            // cbNumPartsByBout
            // 
            resources.ApplyResources(this.cbNumPartsByBout, "cbNumPartsByBout");
            this.cbNumPartsByBout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumPartsByBout.FormattingEnabled = true;
            this.cbNumPartsByBout.Name = "cbNumPartsByBout";
            this.cbNumPartsByBout.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbNumPartsByBout_Format);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtDelayMins
            // 
            resources.ApplyResources(this.txtDelayMins, "txtDelayMins");
            this.txtDelayMins.Name = "txtDelayMins";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // chkCascade
            // 
            resources.ApplyResources(this.chkCascade, "chkCascade");
            this.chkCascade.Checked = true;
            this.chkCascade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCascade.Name = "chkCascade";
            this.chkCascade.UseVisualStyleBackColor = true;
            // 
            // butStripColors
            // 
            resources.ApplyResources(this.butStripColors, "butStripColors");
            this.butStripColors.Image = global::ValneTix.UI.Properties.Graphics.StripColors;
            this.butStripColors.Name = "butStripColors";
            this.butStripColors.UseVisualStyleBackColor = true;
            this.butStripColors.Click += new System.EventHandler(this.butStripColors_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageByBout);
            this.tabControl.Controls.Add(this.tabPageByPart);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageByBout
            // 
            resources.ApplyResources(this.tabPageByBout, "tabPageByBout");
            this.tabPageByBout.Controls.Add(this.rbCycleTime);
            this.tabPageByBout.Controls.Add(this.rbCycleStrip);
            this.tabPageByBout.Controls.Add(this.label7);
            this.tabPageByBout.Controls.Add(this.butStripColors);
            this.tabPageByBout.Controls.Add(this.txtStrips);
            this.tabPageByBout.Controls.Add(this.label3);
            this.tabPageByBout.Controls.Add(this.txtDelayMins);
            this.tabPageByBout.Controls.Add(this.txtStartTime);
            this.tabPageByBout.Controls.Add(this.label8);
            this.tabPageByBout.Controls.Add(this.label6);
            this.tabPageByBout.Controls.Add(this.label4);
            this.tabPageByBout.Controls.Add(this.cbNumPartsByBout);
            this.tabPageByBout.Name = "tabPageByBout";
            this.tabPageByBout.UseVisualStyleBackColor = true;
            // 
            // rbCycleTime
            // 
            resources.ApplyResources(this.rbCycleTime, "rbCycleTime");
            this.rbCycleTime.Name = "rbCycleTime";
            this.rbCycleTime.TabStop = true;
            this.rbCycleTime.UseVisualStyleBackColor = true;
            // 
            // rbCycleStrip
            // 
            resources.ApplyResources(this.rbCycleStrip, "rbCycleStrip");
            this.rbCycleStrip.Name = "rbCycleStrip";
            this.rbCycleStrip.TabStop = true;
            this.rbCycleStrip.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPageByPart
            // 
            resources.ApplyResources(this.tabPageByPart, "tabPageByPart");
            this.tabPageByPart.Controls.Add(this.chkCascade);
            this.tabPageByPart.Controls.Add(this.panelPods);
            this.tabPageByPart.Controls.Add(this.label9);
            this.tabPageByPart.Controls.Add(this.cbNumPartsByPart);
            this.tabPageByPart.Name = "tabPageByPart";
            this.tabPageByPart.UseVisualStyleBackColor = true;
            // 
            // panelPods
            // 
            resources.ApplyResources(this.panelPods, "panelPods");
            this.panelPods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPods.Controls.Add(this.podStripControl1);
            this.panelPods.Controls.Add(this.podStripControl2);
            this.panelPods.Controls.Add(this.podStripControl3);
            this.panelPods.Controls.Add(this.podStripControl4);
            this.panelPods.Controls.Add(this.podStripControl5);
            this.panelPods.Controls.Add(this.podStripControl6);
            this.panelPods.Controls.Add(this.podStripControl7);
            this.panelPods.Controls.Add(this.podStripControl8);
            this.panelPods.Name = "panelPods";
            // 
            // podStripControl1
            // 
            resources.ApplyResources(this.podStripControl1, "podStripControl1");
            this.podStripControl1.Name = "podStripControl1";
            this.podStripControl1.PodNum = 1;
            this.podStripControl1.StripNum = "";
            // 
            // podStripControl2
            // 
            resources.ApplyResources(this.podStripControl2, "podStripControl2");
            this.podStripControl2.Name = "podStripControl2";
            this.podStripControl2.PodNum = 2;
            this.podStripControl2.StripNum = "";
            // 
            // podStripControl3
            // 
            resources.ApplyResources(this.podStripControl3, "podStripControl3");
            this.podStripControl3.Name = "podStripControl3";
            this.podStripControl3.PodNum = 3;
            this.podStripControl3.StripNum = "";
            // 
            // podStripControl4
            // 
            resources.ApplyResources(this.podStripControl4, "podStripControl4");
            this.podStripControl4.Name = "podStripControl4";
            this.podStripControl4.PodNum = 4;
            this.podStripControl4.StripNum = "";
            // 
            // podStripControl5
            // 
            resources.ApplyResources(this.podStripControl5, "podStripControl5");
            this.podStripControl5.Name = "podStripControl5";
            this.podStripControl5.PodNum = 5;
            this.podStripControl5.StripNum = "";
            // 
            // podStripControl6
            // 
            resources.ApplyResources(this.podStripControl6, "podStripControl6");
            this.podStripControl6.Name = "podStripControl6";
            this.podStripControl6.PodNum = 6;
            this.podStripControl6.StripNum = "";
            // 
            // podStripControl7
            // 
            resources.ApplyResources(this.podStripControl7, "podStripControl7");
            this.podStripControl7.Name = "podStripControl7";
            this.podStripControl7.PodNum = 7;
            this.podStripControl7.StripNum = "";
            // 
            // podStripControl8
            // 
            resources.ApplyResources(this.podStripControl8, "podStripControl8");
            this.podStripControl8.Name = "podStripControl8";
            this.podStripControl8.PodNum = 8;
            this.podStripControl8.StripNum = "";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cbNumPartsByPart
            // 
            resources.ApplyResources(this.cbNumPartsByPart, "cbNumPartsByPart");
            this.cbNumPartsByPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumPartsByPart.FormattingEnabled = true;
            this.cbNumPartsByPart.Name = "cbNumPartsByPart";
            this.cbNumPartsByPart.SelectedIndexChanged += new System.EventHandler(this.cbNumPartsByPart_SelectedIndexChanged);
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.butCancel);
            this.panelBottom.Controls.Add(this.butOk);
            this.panelBottom.Name = "panelBottom";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // AssignElimStripsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridBouts);
            this.Controls.Add(this.butApplyStrips);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.cbTable);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AssignElimStripsForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridBouts)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageByBout.ResumeLayout(false);
            this.tabPageByBout.PerformLayout();
            this.tabPageByPart.ResumeLayout(false);
            this.tabPageByPart.PerformLayout();
            this.panelPods.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gridBouts;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStrips;
        private System.Windows.Forms.Button butApplyStrips;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStartTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbTable;
        private System.Windows.Forms.ComboBox cbNumPartsByBout;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDelayMins;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkCascade;
        private System.Windows.Forms.Button butStripColors;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageByBout;
        private System.Windows.Forms.TabPage tabPageByPart;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.FlowLayoutPanel panelPods;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbNumPartsByPart;
        private PodStripControl podStripControl1;
        private PodStripControl podStripControl2;
        private PodStripControl podStripControl3;
        private PodStripControl podStripControl4;
        private PodStripControl podStripControl5;
        private PodStripControl podStripControl6;
        private PodStripControl podStripControl7;
        private PodStripControl podStripControl8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rbCycleTime;
        private System.Windows.Forms.RadioButton rbCycleStrip;
        private System.Windows.Forms.Label label7;
    }
}
