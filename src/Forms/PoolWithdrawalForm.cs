/*
 * Fills a list with the given competitors, selecting the first, and defaults to a plain
 * withdrawal. On OK it builds a WithdrawParams from the checked radio button and asks the matching
 * yes/no question. It sets the property only after a yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Takes a competitor out of its pool: withdrawn, excluded, scratched, or (while the pool
    /// has no scored bout) removed as entered in error. WithdrawParams is null when cancelled.
    /// </summary>
    public partial class PoolWithdrawalForm : Form
    {
        public PoolWithdrawalForm(IEnumerable<Competitor> comps, bool bAllowIncorrectlyEntered)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            foreach (Competitor c in comps)
                lbCompetitors.Items.Add(new ItemInList<Competitor>(c, NameBuilder.BuildName(c, true)));
            // Setting SelectedIndex on an empty list would throw, so with no competitors nothing
            // is selected and OK then does nothing.
            if (lbCompetitors.Items.Count > 0)
                lbCompetitors.SelectedIndex = 0;
            rbWithdraw.Checked = true;
            // The caller decides whether removal as entered in error is offered at all.
            rbRemove.Enabled = bAllowIncorrectlyEntered;
            butOk.Click += butOk_Click;
        }

        public WithdrawParams WithdrawParams { get; private set; }

        private void butOk_Click(object sender, EventArgs e)
        {
            var item = lbCompetitors.SelectedItem as ItemInList<Competitor>;
            if (item == null)
            {
                // Resetting DialogResult to None undoes any result set by the button, so the form
                // stays open.
                DialogResult = DialogResult.None;
                return;
            }
            string question = Strings.PoolWithdrawalForm_WithdrawQuestion, caption = Strings.PoolWithdrawalForm_WithdrawCaption;
            // Withdrawn is the default, so the rbWithdraw case needs no branch of its own.
            var wp = new WithdrawParams { Competitor = item.Value, Reason = WDXReason.Withdrawn };
            if (rbExclude.Checked)
            {
                wp.Reason = WDXReason.Excluded;
                question = Strings.PoolWithdrawalForm_ExcludeQuestion;
                caption = Strings.PoolWithdrawalForm_ExcludeCaption;
            }
            else if (rbScratch.Checked)
            {
                wp.Reason = WDXReason.NoShow;
                question = Strings.PoolWithdrawalForm_ScratchQuestion;
                caption = Strings.PoolWithdrawalForm_ScratchCaption;
            }
            else if (rbRemove.Checked)
            {
                // Removal keeps Reason as Withdrawn and only sets EnteredInError.
                wp.EnteredInError = true;
                question = Strings.PoolWithdrawalForm_RemoveQuestion;
                caption = Strings.PoolWithdrawalForm_RemoveCaption;
            }
            if (!UIUtil.ShowYesNoPrompt(question, caption, true))
            {
                DialogResult = DialogResult.None;
                return;
            }
            WithdrawParams = wp;
        }
    }
}
