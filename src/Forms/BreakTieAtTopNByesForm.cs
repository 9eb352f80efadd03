/*
 * Lets the user choose which tied competitors get the top-round byes. The list shows every
 * candidate in comps, with the current byes already checked. OK is accepted only when exactly the
 * required number are checked, and the selection is then written back into the caller's byes list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
	class BreakTieAtTopNByesForm : Form
	{
		private int m_numToPromote;
		/// <summary>
		/// This is the caller's own list, held by reference. It is cleared and refilled in place on
		/// OK, so the caller sees the result without reading any property.
		/// </summary>
		private List<Competitor> m_byes;

		private IContainer components;
		private Button butOk;
		private Button butCancel;
		private Label label3;
		private CheckedListBox lbComps;
		private CheckBox chkManual;

		public BreakTieAtTopNByesForm(List<Competitor> comps, List<Competitor> byes, int topN, int numToPromote, bool bBarrage)
		{
			m_numToPromote = numToPromote;
			m_byes         = byes;

			InitializeComponent();

			FontFixer.FixFonts(this);

			this.Text = string.Format(Strings.BreakTieAtTopNByesForm_TopRoundByes, topN);

			lbComps.Items.AddRange(comps.ToArray());

			// Each bye must be present in comps. Its index in comps equals its row in the list
			// because the items were added in the same order.
			foreach (Competitor c in byes)
			{
				int i = comps.IndexOf(c);

				lbComps.SetItemChecked(i, true);
			}

			// In barrage mode the list can always be edited, and the manual toggle is locked so it
			// cannot disable the list again.
			if (bBarrage)
			{
				label3.Text = string.Format(Strings.BreakTieAtTopNByesForm_Barrage, comps.Count, numToPromote);
				chkManual.Enabled = false;
				lbComps.Enabled = true;
			}
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			if (lbComps.CheckedItems.Count != m_numToPromote)
			{
				string warning = (m_numToPromote > 1) ? string.Format(Strings.BreakTieAtTopNByesForm_SelectMultiple, m_numToPromote) : Strings.BreakTieAtTopNByesForm_SelectOne;

				UIUtil.ShowWarning(warning);

				return;
			}

			m_byes.Clear();

			foreach (Competitor c in lbComps.CheckedItems)
			{
				m_byes.Add(c);
			}

			DialogResult = DialogResult.OK;
		}

		private void chkManual_CheckedChanged(object sender, EventArgs e)
		{
			lbComps.Enabled = chkManual.Checked;
		}

		private void lbComps_Format(object sender, ListControlConvertEventArgs e)
		{
			Competitor c = e.ListItem as Competitor;

			if (c != null)
			{
				e.Value = NameBuilder.BuildName(c, true);
			}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BreakTieAtTopNByesForm));
			this.butOk = new Button();
			this.butCancel = new Button();
			this.label3 = new Label();
			this.lbComps = new CheckedListBox();
			this.chkManual = new CheckBox();
			this.SuspendLayout();

			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.UseVisualStyleBackColor = true;
			this.butOk.Click += new EventHandler(this.butOk_Click);

			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = DialogResult.Cancel;
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";

			resources.ApplyResources(this.lbComps, "lbComps");
			this.lbComps.CheckOnClick = true;
			this.lbComps.FormattingEnabled = true;
			this.lbComps.Name = "lbComps";
			this.lbComps.Format += new ListControlConvertEventHandler(this.lbComps_Format);

			resources.ApplyResources(this.chkManual, "chkManual");
			this.chkManual.Name = "chkManual";
			this.chkManual.UseVisualStyleBackColor = true;
			this.chkManual.CheckedChanged += new EventHandler(this.chkManual_CheckedChanged);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.ControlBox = false;
			this.Controls.Add(this.chkManual);
			this.Controls.Add(this.lbComps);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "BreakTieAtTopNByesForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
