using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
//--------------------------------------------------------------------------------------
    /// <summary>
    /// Treatment of a data item during synchronization.
    /// </summary>
    public class SyncItemControl : UserControl
    {
    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        public SyncItemControl()
        {
            // Designer setup runs first so that the child controls exist before the fonts and
            // texts below are applied to them.
            InitializeComponent();
	        FontFixer.FixFonts(this);
            // This is the default placeholder for empty values. A parent form's designer code runs
            // after this constructor and may replace it for each instance.
            this.MissingText = Strings.SyncItemControl_UnknownOrNone;
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Width of the label on the left.
        /// </summary>
        public int LabelWidth
        {
            // The left panel holds the label, so the label area is resized by resizing the panel.
            get { return panelLeft.Width; }
            set { panelLeft.Width = value; }
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Text of the label on the left.
        /// </summary>
        public string LabelText
        {
            get { return lblLabel.Text; }
            set { lblLabel.Text = value; }
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Text to display when there is no item to display.
        /// </summary>
        public string MissingText { get; set; }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Indicates whether the item on the right was selected (false = FT data item selected).
        /// </summary>
        public bool ExternalSelected
        {
            // Index 0 is the external value because SetItemsToSync adds it first. After
            // SetItemNoSync the list is hidden, which means no choice was offered, so this returns
            // false.
            get { return lbSelect.Visible && lbSelect.SelectedIndex == 0; }
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Object corresponding to the external value (i.e. on the right).
        /// </summary>
        /// <remarks>
        /// Used by the parent form to retrieve some externally-defined object that cannot easily
        /// be obtained (e.g. a country authority or composed rating object).
        /// </remarks>
        public object ExternalObj
        {
            // This is null unless SetItemsToSync was given an object. The parent reads it with
            // "as", so a null here clears the target field when the external side is chosen.
            get { return m_extObj; }
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the display when there are no items to sync (only an FT data item to display).
        /// </summary>
        /// <param name="ftObj">FT data item. Null = none.</param>
        public void SetItemNoSync(string ftObj)
        {
            // Null and empty input both show MissingText.
            this.txtSetting.Text = string.IsNullOrEmpty(ftObj) ? MissingText : ftObj;
            // With the list hidden, ExternalSelected stays false, so the parent never overwrites
            // this field.
            this.lbSelect.Visible = false;

            // Resize the control to fit the text
            this.Height = txtSetting.Height + 2;
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the display when there are items to choose from.
        /// </summary>
        /// <param name="extObjStr">External data item for display. Null = none.</param>
        /// <param name="ftObjStr">FT data item for display. Null = none.</param>
        /// <param name="extObj">Object corresponding to the external value</param>
        public void SetItemsToSync(string extObjStr, string ftObjStr, object extObj = null)
        {
            // The object is stored whichever side the operator later picks. The parent only reads
            // it when the external side is selected.
            m_extObj = extObj;

            // List the external first (so that it is default)
            this.lbSelect.Items.Add(string.IsNullOrEmpty(extObjStr) ? MissingText : extObjStr);
            // The FT value becomes index 1. Items are appended without clearing the list first.
            this.lbSelect.Items.Add(string.IsNullOrEmpty(ftObjStr) ? MissingText : ftObjStr);
            // Preselecting index 0 makes the external value the default, so pressing OK without
            // changes takes it.
            this.lbSelect.SelectedIndex = 0;

            // Only the list is shown from here on, and the control keeps its designer height.
            this.txtSetting.Visible = false;
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Dispose of resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    #region Component Designer generated code
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncItemControl));
            this.txtSetting = new System.Windows.Forms.Label();
            this.lblLabel = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lbSelect = new System.Windows.Forms.ListBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSetting
            // 
            resources.ApplyResources(this.txtSetting, "txtSetting");
            this.txtSetting.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtSetting.Name = "txtSetting";
            // 
            // lblLabel
            // 
            resources.ApplyResources(this.lblLabel, "lblLabel");
            this.lblLabel.Name = "lblLabel";
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.lbSelect);
            this.panelRight.Controls.Add(this.txtSetting);
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            // 
            // lbSelect
            // 
            resources.ApplyResources(this.lbSelect, "lbSelect");
            this.lbSelect.Name = "lbSelect";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.lblLabel);
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // SyncItemControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Name = "SyncItemControl";
            this.panelRight.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.Label txtSetting;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ListBox lbSelect;
        private object m_extObj = null;
    }
}
