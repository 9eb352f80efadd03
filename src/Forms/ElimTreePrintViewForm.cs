/*
 * Shows a dialog for choosing which elimination tree view set to print, the page size preset and
 * which details to draw. The checkbox choices live in static fields tagged with preference keys,
 * so they carry over from one instance of the dialog to the next. The constructor loads these
 * fields into the controls and the OK handler writes them back. After the dialog closes, the
 * caller reads PrintViewSetIndex and RenderParams from the controls and GetOptions from the static
 * fields. ApplyFIESettings changes four of the static fields without needing a dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.UI.Printing;

namespace ValneTix.UI.Forms
{
    internal class ElimTreePrintViewForm : Form
    {
        /// <summary>
        /// Index into the three size presets added in the constructor: 0 is Small, 1 Medium and 2
        /// Large. The default of 1 picks Medium.
        /// </summary>
        [FTPreference("EliminationPrinting", "TableauSizeIndex")]
        static int s_sizeIndex = 1;

        [FTPreference("EliminationPrinting", "PrintRatings")]
        static bool s_printRatings = false;

        [FTPreference("EliminationPrinting", "PrintClubNames")]
        static bool s_printClubNames = false;

        [FTPreference("EliminationPrinting", "PrintDivisions")]
        static bool s_printDivisions = false;

        [FTPreference("EliminationPrinting", "PrintCountries")]
        static bool s_printCountries = false;

        [FTPreference("EliminationPrinting", "PrintBoutIDs")]
        static bool s_printBoutIDs = false;

        [FTPreference("EliminationPrinting", "PrintBoutNums")]
        static bool s_printBoutNums = false;

        [FTPreference("EliminationPrinting", "PrintBoutStripNums")]
        static bool s_printBoutStripNums = false;

        [FTPreference("EliminationPrinting", "PrintReferees")]
        static bool s_printReferees = false;

        [FTPreference("EliminationPrinting", "PrintBoutTimes")]
        static bool s_printBoutTimes = false;

        public ElimTreePrintViewForm(Authority auth, IEnumerable<ElimTreeViewSet> views, bool bTeam)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            foreach (var view in views)
                lbTable.Items.Add(view);
            // The first view set is preselected. An empty views sequence leaves the list empty,
            // and this assignment then throws.
            lbTable.SelectedIndex = 0;

            cbSize.Items.Add(new ElimTreePrinterRenderParamsSmall());
            cbSize.Items.Add(new ElimTreePrinterRenderParamsMedium());
            cbSize.Items.Add(new ElimTreePrinterRenderParamsLarge());
            // Works only while s_sizeIndex is 0, 1 or 2, which matches the order of the three
            // Items.Add calls above.
            cbSize.SelectedIndex = s_sizeIndex;

            var authData = AuthDataFactory.GetAuthData(auth);
            // Ratings are offered only when the authority has a rating factory and the event is
            // not a team one. Otherwise the box is unchecked and disabled, so pressing OK saves
            // false for it.
            chkDrawRatings.Checked = (authData.WeaponRatingFactory != null) && s_printRatings && !bTeam;
            chkDrawRatings.Enabled = (authData.WeaponRatingFactory != null) && !bTeam;

            chkDrawClubs.Checked = s_printClubNames;

            // Divisions follow the same pattern, driven by authData.HasDivisions.
            chkDrawDivs.Checked = authData.HasDivisions && s_printDivisions;
            chkDrawDivs.Enabled = authData.HasDivisions;

            chkDrawCountries.Checked = s_printCountries;

            chkDrawRefeees.Checked = s_printReferees;

            chkDrawBoutNums.Checked = s_printBoutNums;
            chkDrawBoutIDs.Checked = s_printBoutIDs;
            chkDrawBoutStrips.Checked = s_printBoutStripNums;
            chkDrawBoutTimes.Checked = s_printBoutTimes;
        }

        //Remember our settings

        #region Event Handlers

        #region Control Event Handlers

        private void butOk_Click(object sender, EventArgs e)
        {
            // Runs only for OK, which also closes the dialog through its DialogResult. Cancel has
            // no handler and leaves the stored settings as they were.
            s_sizeIndex = cbSize.SelectedIndex;
            s_printRatings = chkDrawRatings.Checked;
            s_printClubNames = chkDrawClubs.Checked;
            s_printDivisions = chkDrawDivs.Checked;
            s_printCountries = chkDrawCountries.Checked;
            s_printReferees = chkDrawRefeees.Checked;
            s_printBoutNums = chkDrawBoutNums.Checked;
            s_printBoutIDs = chkDrawBoutIDs.Checked;
            s_printBoutStripNums = chkDrawBoutStrips.Checked;
            s_printBoutTimes = chkDrawBoutTimes.Checked;
        }

        #endregion

        #endregion

        #region Exposed Values

        public int PrintViewSetIndex
        {
            // Position of the chosen view set, in the order the views sequence was enumerated.
            get { return lbTable.SelectedIndex; }
        }

        public ElimTreePrinterRenderParams RenderParams
        {
            // SelectedItem is one of the three preset objects added in the constructor, so the
            // cast holds for each entry.
            get { return (ElimTreePrinterRenderParams)cbSize.SelectedItem; }
        }

        public ElimTreePrintOptions GetOptions()
        {
            // Built from the static fields rather than the checkboxes, so a choice counts only
            // after OK has stored it.
            return new ElimTreePrintOptions
            {
                BoutIDs = s_printBoutIDs,
                BoutNums = s_printBoutNums,
                ClubNames = s_printClubNames,
                Divisions = s_printDivisions,
                Countries = s_printCountries,
                Ratings = s_printRatings,
                Referees = s_printReferees,
                BoutStripNums = s_printBoutStripNums,
                BoutTimes = s_printBoutTimes
            };
        }

        #endregion

        #region Global Service Handlers

        /// <summary>
        /// Turns ratings, club names and divisions off and countries on; the other fields keep
        /// their values. A dialog already open is not updated, because its checkboxes were filled
        /// at construction.
        /// </summary>
        public static void ApplyFIESettings()
        {
            s_printRatings = false;
            s_printClubNames = false;
            s_printDivisions = false;
            s_printCountries = true;
        }

        #endregion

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
        /// Ok and Cancel carry DialogResult values and are the form's accept and cancel buttons, so
        /// Enter and Escape close the dialog in the same way.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElimTreePrintViewForm));
            this.label3 = new System.Windows.Forms.Label();
            this.lbTable = new System.Windows.Forms.ListBox();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDrawDivs = new System.Windows.Forms.CheckBox();
            this.chkDrawBoutIDs = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDrawBoutStrips = new System.Windows.Forms.CheckBox();
            this.chkDrawCountries = new System.Windows.Forms.CheckBox();
            this.chkDrawBoutTimes = new System.Windows.Forms.CheckBox();
            this.chkDrawRefeees = new System.Windows.Forms.CheckBox();
            this.chkDrawClubs = new System.Windows.Forms.CheckBox();
            this.chkDrawRatings = new System.Windows.Forms.CheckBox();
            this.chkDrawBoutNums = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbTable
            // 
            resources.ApplyResources(this.lbTable, "lbTable");
            this.lbTable.Name = "lbTable";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Name = "butOk";
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            // 
            // cbSize
            // 
            resources.ApplyResources(this.cbSize, "cbSize");
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.Name = "cbSize";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkDrawDivs
            // 
            resources.ApplyResources(this.chkDrawDivs, "chkDrawDivs");
            this.chkDrawDivs.Name = "chkDrawDivs";
            this.chkDrawDivs.UseVisualStyleBackColor = true;
            // 
            // chkDrawBoutIDs
            // 
            resources.ApplyResources(this.chkDrawBoutIDs, "chkDrawBoutIDs");
            this.chkDrawBoutIDs.Name = "chkDrawBoutIDs";
            this.chkDrawBoutIDs.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkDrawBoutStrips);
            this.groupBox1.Controls.Add(this.chkDrawCountries);
            this.groupBox1.Controls.Add(this.chkDrawBoutTimes);
            this.groupBox1.Controls.Add(this.chkDrawRefeees);
            this.groupBox1.Controls.Add(this.chkDrawClubs);
            this.groupBox1.Controls.Add(this.chkDrawRatings);
            this.groupBox1.Controls.Add(this.chkDrawBoutNums);
            this.groupBox1.Controls.Add(this.chkDrawBoutIDs);
            this.groupBox1.Controls.Add(this.chkDrawDivs);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkDrawBoutStrips
            // 
            resources.ApplyResources(this.chkDrawBoutStrips, "chkDrawBoutStrips");
            this.chkDrawBoutStrips.Name = "chkDrawBoutStrips";
            this.chkDrawBoutStrips.UseVisualStyleBackColor = true;
            // 
            // chkDrawCountries
            // 
            resources.ApplyResources(this.chkDrawCountries, "chkDrawCountries");
            this.chkDrawCountries.Name = "chkDrawCountries";
            this.chkDrawCountries.UseVisualStyleBackColor = true;
            // 
            // chkDrawBoutTimes
            // 
            resources.ApplyResources(this.chkDrawBoutTimes, "chkDrawBoutTimes");
            this.chkDrawBoutTimes.Name = "chkDrawBoutTimes";
            this.chkDrawBoutTimes.UseVisualStyleBackColor = true;
            // 
            // chkDrawRefeees
            // 
            resources.ApplyResources(this.chkDrawRefeees, "chkDrawRefeees");
            this.chkDrawRefeees.Name = "chkDrawRefeees";
            this.chkDrawRefeees.UseVisualStyleBackColor = true;
            // 
            // chkDrawClubs
            // 
            resources.ApplyResources(this.chkDrawClubs, "chkDrawClubs");
            this.chkDrawClubs.Name = "chkDrawClubs";
            this.chkDrawClubs.UseVisualStyleBackColor = true;
            // 
            // chkDrawRatings
            // 
            resources.ApplyResources(this.chkDrawRatings, "chkDrawRatings");
            this.chkDrawRatings.Name = "chkDrawRatings";
            this.chkDrawRatings.UseVisualStyleBackColor = true;
            // 
            // chkDrawBoutNums
            // 
            resources.ApplyResources(this.chkDrawBoutNums, "chkDrawBoutNums");
            this.chkDrawBoutNums.Name = "chkDrawBoutNums";
            this.chkDrawBoutNums.UseVisualStyleBackColor = true;
            // 
            // ElimTreePrintViewForm
            // 
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSize);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.lbTable);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElimTreePrintViewForm";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.ListBox lbTable;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkDrawDivs;
        private System.Windows.Forms.CheckBox chkDrawBoutIDs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDrawClubs;
        private System.Windows.Forms.CheckBox chkDrawRatings;
        private System.Windows.Forms.CheckBox chkDrawBoutNums;
        private System.Windows.Forms.CheckBox chkDrawRefeees;
        private System.Windows.Forms.CheckBox chkDrawBoutTimes;
        private System.Windows.Forms.CheckBox chkDrawCountries;
        private System.Windows.Forms.CheckBox chkDrawBoutStrips;
        private IContainer components;
    }
}
