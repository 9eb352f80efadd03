/*
 * A dialog that lists a pool's competitors and lets the user move the selected one up or down;
 * ReorderedCompetitors reads back the resulting order. UpdateButtons treats the first m_numActive
 * entries as one group and the rest as another. It enables an arrow only when the move stays
 * within the selected entry's group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    internal partial class ReorderPoolCompsForm : Form
    {
        public ReorderPoolCompsForm(PoolData pd)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            foreach (Competitor c in pd.AllCompetitors)
            {
                // The display text is the name plus the affiliation; the wrapper keeps the
                // Competitor so that ReorderedCompetitors can recover it.
                string name = NameBuilder.BuildName(c, false) + " " + AffiliationBuilder.Build(c, true);
                lbCompetitors.Items.Add(new ItemInList<Competitor>(c, name));
            }
            m_numActive = pd.ActiveCompetitors.Count();
            
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            if (lbCompetitors.SelectedItem == null)
            {
                butUp.Enabled = false;
                butDown.Enabled = false;
                return;
            }

            // Example: with 5 entries and 3 active, index 3 gives a range of 3..4, so Up is off
            // and Down is on. Index 2 gives 0..2, so Down is off.
            int minIndex = lbCompetitors.SelectedIndex < m_numActive ? 0 : m_numActive;
            int maxIndex = lbCompetitors.SelectedIndex < m_numActive ? m_numActive - 1 : lbCompetitors.Items.Count-1;
            
            butUp.Enabled = (lbCompetitors.SelectedIndex > minIndex);
            butDown.Enabled = (lbCompetitors.SelectedIndex < maxIndex);

        }

        private void lbCompetitors_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void butUp_Click(object sender, EventArgs e)
        {
            // The handlers check only the list bounds; the group limit comes from the button
            // enabling alone.
            if (lbCompetitors.SelectedIndex == -1)
                return;

            int index = lbCompetitors.SelectedIndex;

            if (index == 0)
                return;

            object o = lbCompetitors.SelectedItem;

            // Removing the item clears the selection, so the item is reinserted one place higher
            // and reselected.
            lbCompetitors.Items.Remove(o);
            lbCompetitors.Items.Insert(index - 1, o);

            lbCompetitors.SelectedIndex = index - 1;
            UpdateButtons();
        }

        private void butDown_Click(object sender, EventArgs e)
        {
            if (lbCompetitors.SelectedIndex == -1)
                return;

            int index = lbCompetitors.SelectedIndex;

            if (index == lbCompetitors.Items.Count - 1)
                return;

            object o = lbCompetitors.SelectedItem;

            lbCompetitors.Items.Remove(o);
            lbCompetitors.Items.Insert(index + 1, o);

            lbCompetitors.SelectedIndex = index+1;

            UpdateButtons();
        }

        public IEnumerable<Competitor> ReorderedCompetitors
        {
            get
            {
                // A fresh list is built from the current display order on every get.
                List<Competitor> reordered = new List<Competitor>();
                foreach (ItemInList<Competitor> c in lbCompetitors.Items)
                {
                    reordered.Add(c.Value);
                }
                return reordered;
            }
        }

        /// <summary>
        /// Counted once, at construction; moves never cross the group boundary, so it stays valid.
        /// </summary>
        private int m_numActive;
    }
}
