/*
 * Lets the user pick orientation, font size, gridlines and alternate-line shading before printing
 * or previewing a report. The choices live in static fields shared by every instance and are
 * loaded into the controls on construction. They are written back only when Print or Preview is
 * clicked, so Cancel leaves them untouched. Print closes the dialog with OK and Preview with Yes
 * through the buttons' DialogResult, and the caller then reads the four properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Common;
using ValneTix.UI.Printing;

namespace ValneTix.UI.Forms
{
    class ReportPrintOptionsForm : Form
    {
        [FTPreference("ReportPrinting", "PrintLandscape")]
        private static bool s_bLandscape = true;

        /// <summary>
        /// This is an index into the four-entry font size list, not a point size, and FontSize
        /// returns the same kind of index.
        /// </summary>
        [FTPreference("ReportPrinting", "FontSize")]
        private static int s_fontSize = ReportPrintSettings.kFontFitPage;

        [FTPreference("ReportPrinting", "Gridlines")]
        private static bool s_bGridlines = false;

        [FTPreference("ReportPrinting", "ShadeAlternateLines")]
        private static bool s_bShadeAltLines = true;

        private IContainer components;
        private Label label1;
        private RadioButton rbLandscape;
        private RadioButton rbPortrait;
        private Label label4;
        private ComboBox cbFontSize;
        private CheckBox chkGridlines;
        private Label label5;
        private Button butPrint;
        private Button butCancel;
        private CheckBox chkAltShading;
        private Button butPreview;

        public ReportPrintOptionsForm()
        {
            InitializeComponent();

            FontFixer.FixFonts(this);

            rbPortrait.Checked = !s_bLandscape;
            rbLandscape.Checked = s_bLandscape;

            cbFontSize.SelectedIndex = s_fontSize;

            chkGridlines.Checked = s_bGridlines;
            chkAltShading.Checked = s_bShadeAltLines;
        }

        /// <summary>
        /// Starts from the stored settings, then overrides only orientation and font size from rps,
        /// leaving gridlines and shading as stored. A null rps leaves every setting as stored.
        /// </summary>
        public ReportPrintOptionsForm(ReportPrintSettings rps)
            : this()
        {
            if (rps != null)
            {
                rbPortrait.Checked = !rps.Landscape;
                rbLandscape.Checked = rps.Landscape;
                cbFontSize.SelectedIndex = rps.FontSize;
            }
        }

        public bool Landscape
        {
            get { return rbLandscape.Checked; }
        }

        public int FontSize
        {
            get { return cbFontSize.SelectedIndex; }
        }

        public bool Gridlines
        {
            get { return chkGridlines.Checked; }
        }

        public bool ShadeAltLines
        {
            get { return chkAltShading.Checked; }
        }

        private void butPreview_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Called from the Click handlers, before the modal dialog returns, so the stored values
        /// match what the caller then reads from the properties.
        /// </summary>
        private void SaveSettings()
        {
            s_bLandscape   = rbLandscape.Checked;
            s_fontSize     = cbFontSize.SelectedIndex;
            s_bGridlines   = chkGridlines.Checked;
            s_bShadeAltLines = chkAltShading.Checked;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportPrintOptionsForm));
            this.label1 = new Label();
            this.rbPortrait = new RadioButton();
            this.rbLandscape = new RadioButton();
            this.label4 = new Label();
            this.cbFontSize = new ComboBox();
            this.chkGridlines = new CheckBox();
            this.label5 = new Label();
            this.butPrint = new Button();
            this.butCancel = new Button();
            this.chkAltShading = new CheckBox();
            this.butPreview = new Button();
            this.SuspendLayout();

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            resources.ApplyResources(this.rbPortrait, "rbPortrait");
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.TabStop = true;
            this.rbPortrait.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rbLandscape, "rbLandscape");
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.TabStop = true;
            this.rbLandscape.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            resources.ApplyResources(this.cbFontSize, "cbFontSize");
            this.cbFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFontSize.FormattingEnabled = true;
            this.cbFontSize.Items.AddRange(new object[] {
                resources.GetString("cbFontSize.Items"),
                resources.GetString("cbFontSize.Items1"),
                resources.GetString("cbFontSize.Items2"),
                resources.GetString("cbFontSize.Items3")});
            this.cbFontSize.Name = "cbFontSize";

            resources.ApplyResources(this.chkGridlines, "chkGridlines");
            this.chkGridlines.Name = "chkGridlines";
            this.chkGridlines.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";

            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.DialogResult = DialogResult.OK;
            this.butPrint.Name = "butPrint";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new EventHandler(this.butPrint_Click);

            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.chkAltShading, "chkAltShading");
            this.chkAltShading.Name = "chkAltShading";
            this.chkAltShading.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.butPreview, "butPreview");
            this.butPreview.DialogResult = DialogResult.Yes;
            this.butPreview.Name = "butPreview";
            this.butPreview.UseVisualStyleBackColor = true;
            this.butPreview.Click += new EventHandler(this.butPreview_Click);

            this.AcceptButton = this.butPrint;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.butPreview);
            this.Controls.Add(this.chkAltShading);
            this.Controls.Add(this.rbLandscape);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.rbPortrait);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkGridlines);
            this.Controls.Add(this.cbFontSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ReportPrintOptionsForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
