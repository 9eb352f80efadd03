using System;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    partial class ViewPointRanksForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPointRanksForm));
            this.butOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLists = new System.Windows.Forms.ComboBox();
            this.gridFencers = new System.Windows.Forms.DataGridView();
            this.butImport = new System.Windows.Forms.Button();
            this.cbWeapon = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.butNewList = new System.Windows.Forms.Button();
            this.butExport = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridFencers)).BeginInit();
            this.SuspendLayout();
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbLists
            // 
            resources.ApplyResources(this.cbLists, "cbLists");
            this.cbLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLists.FormattingEnabled = true;
            this.cbLists.Name = "cbLists";
            this.cbLists.SelectedIndexChanged += new System.EventHandler(this.cbLists_SelectedIndexChanged);
            // 
            // gridFencers
            // 
            resources.ApplyResources(this.gridFencers, "gridFencers");
            this.gridFencers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFencers.Name = "gridFencers";
            // 
            // butImport
            // 
            resources.ApplyResources(this.butImport, "butImport");
            this.butImport.Name = "butImport";
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // cbWeapon
            // 
            resources.ApplyResources(this.cbWeapon, "cbWeapon");
            this.cbWeapon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeapon.FormattingEnabled = true;
            this.cbWeapon.Name = "cbWeapon";
            this.cbWeapon.SelectedIndexChanged += new System.EventHandler(this.cbWeapon_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // butNewList
            // 
            resources.ApplyResources(this.butNewList, "butNewList");
            this.butNewList.Name = "butNewList";
            this.butNewList.UseVisualStyleBackColor = true;
            this.butNewList.Click += new System.EventHandler(this.butNewList_Click);
            // 
            // butExport
            // 
            resources.ApplyResources(this.butExport, "butExport");
            this.butExport.Name = "butExport";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butAdd
            // 
            resources.ApplyResources(this.butAdd, "butAdd");
            this.butAdd.Name = "butAdd";
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // ViewPointRanksForm
            // 
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butExport);
            this.Controls.Add(this.butNewList);
            this.Controls.Add(this.cbWeapon);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.butImport);
            this.Controls.Add(this.gridFencers);
            this.Controls.Add(this.cbLists);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butOk);
            this.Name = "ViewPointRanksForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridFencers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbLists;
        private System.Windows.Forms.DataGridView gridFencers;
        private System.Windows.Forms.Button butImport;
        private System.Windows.Forms.ComboBox cbWeapon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butNewList;
        private System.Windows.Forms.Button butExport;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.Button butAdd;
    }
}
