/*
 * Lets the user pick one of the offered pool size sets and the promotion settings before a pool
 * round is made. The constructor fills the list, selects its first set and seeds the promotion
 * control, while the layout button opens a dialog on the same PoolOptions object. On OK, the
 * chosen set is moved to the front of the caller's list in place and the promotion values are
 * written into that PoolOptions. The caller therefore reads the results from the objects it passed
 * in, not from the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Sets up a new pool round: the pool sizes (the chosen set goes first in the list the caller
    /// gave), how many are promoted, and the layout options (the bout length among them).
    /// </summary>
    public partial class PoolRoundSetupForm : Form
    {
        private readonly PoolOptions m_po;
        private readonly IList<PoolSizeSet> m_sizeSets;
        private readonly FencingEvent m_ev;

        /// <summary>
        /// sizeSets is kept by reference and reordered on OK, so it must be a list that allows
        /// Remove and Insert.
        /// </summary>
        public PoolRoundSetupForm(PoolOptions po, IList<PoolSizeSet> sizeSets, int numComps, int promotePercent, FencingEvent ev)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            m_po = po;
            m_sizeSets = sizeSets;
            m_ev = ev;

            lblNumComps.Text = Strings.PoolSizeForm_NumCompetitors + " " + numComps;
            lblSizes.Text = Strings.PoolSizeForm_NumPools;
            foreach (PoolSizeSet s in sizeSets)
                lbSizeSets.Items.Add(Describe(s));
            if (lbSizeSets.Items.Count > 0)
                lbSizeSets.SelectedIndex = 0;

            promotionControl.Initialize(numComps, PoolPromoter.CountToPromote(numComps, promotePercent, numComps), promotePercent);
            butOptions.Click += butOptions_Click;
            butOk.Click += butOk_Click;
        }

        /// <summary>
        /// "One pool of size 7 and one pool of size 6", "2 pools of size 4".
        /// </summary>
        internal static string Describe(PoolSizeSet s)
        {
            // A single pool is described by its size in brackets, whatever the two counts hold.
            if (s.NumPools == 1)
                return Strings.PoolSizeForm_OnePool + " (" + s.PoolSize1 + ")";
            string text = Part(s.NumPoolSize1, s.PoolSize1);
            if (s.NumPoolSize2 > 0)
                text += " " + Strings.PoolSizeForm_And + " " + Part(s.NumPoolSize2, s.PoolSize2);
            // For two pools of size 4 and none of a second size, only one Part is used. Its first
            // character is then upper-cased so the phrase starts like a sentence.
            return char.ToUpper(text[0]) + text.Substring(1);
        }

        private static string Part(int num, int size)
        {
            return num == 1 ? Strings.PoolSizeForm_OnePoolOfSize + " " + size : num + " " + Strings.PoolSizeForm__NumPoolsOfSize + " " + size;
        }

        private void butOptions_Click(object sender, EventArgs e)
        {
            using (var f = new LayoutPoolOptionsForm(m_po, m_ev.Type == EventType.Team, m_ev.Authority))
                f.ShowDialog(this);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            if (lbSizeSets.SelectedIndex < 0)
            {
                // The designer gives OK DialogResult.OK; resetting it to None here keeps the
                // dialog open when no set is selected.
                DialogResult = DialogResult.None;
                return;
            }
            PoolSizeSet chosen = m_sizeSets[lbSizeSets.SelectedIndex];
            // Remove followed by Insert at 0 moves the chosen set to the front and keeps the other
            // sets in their order.
            m_sizeSets.Remove(chosen);
            m_sizeSets.Insert(0, chosen);
            m_po.NumToPromote = promotionControl.NumToPromote;
            m_po.PromotePercent = promotionControl.PromotePercent;
        }
    }
}
