/*
 * Shows a modal choice of destination pool for one competitor. The constructor fills a drop-down
 * with every pool except the source, ordered by pool number, and preselects the first entry. The
 * OK handler stores the chosen pool, and DestPoolNum reads its number afterwards. Callers should
 * read DestPoolNum only after the dialog closes with OK, because the stored pool is set nowhere
 * else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// A simple dialog which lets the user select which pool to move a competitor to.
    /// </summary>
    internal class LayoutMoveToPoolForm : Form
    {
        LayoutPoolControl   m_destPool;

        private IContainer components = null;
        private Label lblTitle;
        private ComboBox cbPools;
        private Button butOk;
        private Button butCancel;

        public LayoutMoveToPoolForm(IEnumerable<LayoutPoolControl> pools, LayoutPoolControl srcPool,
                                    LayoutPoolCompetitorViewModel compToMove)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            this.lblTitle.Text = String.Format(UI.Properties.Strings.LayoutMoveToPoolForm_MoveTo, compToMove.Name);

            // The items are the pool controls themselves, and cbPools_Format supplies their
            // display text. Reference comparison drops only the exact source control.
            foreach (LayoutPoolControl pool in pools.OrderBy(p => p.PoolNum).ToList())
                if(pool != srcPool)
                    cbPools.Items.Add(pool);

            // At least one pool other than the source is needed; with an empty list, setting index
            // 0 throws ArgumentOutOfRangeException.
            this.cbPools.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the pool number of the pool to which the competitor should be moved
        /// </summary>
        public int DestPoolNum
        {
            get { return m_destPool.PoolNum; }
        }

        /// <summary>
        /// Display text is built from each pool's current number and competitor count, without
        /// changing the stored item, so SelectedItem still casts back to a pool control.
        /// </summary>
        private void cbPools_Format(object sender, ListControlConvertEventArgs e)
        {
            LayoutPoolControl pool = e.ListItem as LayoutPoolControl;
            if(pool != null)
                e.Value = String.Format(UI.Properties.Strings.MoveBetweenPoolsForm_PoolAndSize, pool.PoolNum, pool.NumCompetitors);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            m_destPool = (LayoutPoolControl)cbPools.SelectedItem;
            this.DialogResult = DialogResult.OK;
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LayoutMoveToPoolForm));
            this.lblTitle = new Label();
            this.cbPools = new ComboBox();
            this.butOk = new Button();
            this.butCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // cbPools
            // 
            resources.ApplyResources(this.cbPools, "cbPools");
            this.cbPools.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPools.FormattingEnabled = true;
            this.cbPools.Name = "cbPools";
            this.cbPools.Format += new ListControlConvertEventHandler(this.cbPools_Format);
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // LayoutMoveToPoolForm
            // 
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.cbPools);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LayoutMoveToPoolForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
