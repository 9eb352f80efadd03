/*
 * Offers the same competitors in two drop-down lists and enables OK only once two different ones
 * are picked. After OK, a reminder is shown and CompsToSwap returns the pair in list order.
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
    /// Picks two competitors of the first table whose places in the draw are to be swapped;
    /// CompsToSwap holds them after OK, which reminds to reprint their sheets.
    /// </summary>
    internal partial class SwapElimCompsForm : Form
    {
        public SwapElimCompsForm(IEnumerable<Competitor> canSwap)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            Text = Strings.SwapElimCompsForm_SwapCompetitors;
            butOk.Text = Strings.General_OK;
            butCancel.Text = Strings.General_Cancel;
            List<ItemInList<Competitor>> items = canSwap.Select(c => new ItemInList<Competitor>(c, NameBuilder.BuildName(c, false))).ToList();
            foreach (ComboBox cb in new[] { cbComp1, cbComp2 })
            {
                cb.DisplayMember = "DisplayString";
                cb.ValueMember = "Value";
                // Each box gets its own copy of the list; two boxes bound to one list object would
                // share a binding position, so picking in one would move the other.
                cb.DataSource = new List<ItemInList<Competitor>>(items);
                // Binding selects the first item, so this clears it and both boxes start empty.
                cb.SelectedIndex = -1;
            }
            UpdateOk();
        }

        /// <summary>
        /// The two competitors chosen.
        /// </summary>
        public IEnumerable<Competitor> CompsToSwap
        {
            get { return new[] { (Competitor)cbComp1.SelectedValue, (Competitor)cbComp2.SelectedValue }; }
        }

        private void UpdateOk()
        {
            // SelectedValue is null with nothing picked, which fails the type test; the objects
            // are compared by reference, so picking one competitor twice keeps OK disabled.
            butOk.Enabled = cbComp1.SelectedValue is Competitor && cbComp2.SelectedValue is Competitor
                            && cbComp1.SelectedValue != cbComp2.SelectedValue;
        }

        private void cbComp_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, Strings.SwapElimCompsForm_ReprintReminder, Strings.SwapElimCompsForm_SwapCompetitors);
            // The OK button has no DialogResult of its own, so the modal dialog closes here, after
            // the reminder.
            DialogResult = DialogResult.OK;
        }
    }
}
