/*
 * Looks up why each competitor left the round from the round's seeding, lists the given
 * competitors with the first selected, and on OK asks the confirmation that fits the selected
 * one's reason. Only a Yes answer records the choice and lets the OK result close the dialog.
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
    /// Brings back a competitor who left a round (withdrawn, excluded or scratched), after the
    /// confirmation its reason asks for. In a pool it gets its bouts again; in a DE the bout's
    /// winner stays. SelectedCompetitor is null when cancelled.
    /// </summary>
    public partial class UnwithdrawalForm : Form
    {
        private readonly Dictionary<Competitor, WDXReason?> m_reasons;

        public UnwithdrawalForm(Round round, IEnumerable<Competitor> wdx, bool bPool)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            // Only seeding entries with a reason are kept; grouping by competitor and taking the
            // first entry's reason keeps ToDictionary from throwing when a competitor appears more
            // than once.
            m_reasons = round.GetSeeding().Where(t => t.Item3 != null).GroupBy(t => t.Item1).ToDictionary(g => g.Key, g => g.First().Item3);
            lblSelect.Text = Strings.UnwithdrawalForm_SelectCompetitor;
            lblNote.Text = bPool ? Strings.UnwithdrawalForm_ReplacedInPool : Strings.UnwithdrawalForm_DEVictorUnchanged;
            foreach (Competitor c in wdx)
                lbCompetitors.Items.Add(new ItemInList<Competitor>(c, NameBuilder.BuildName(c, true)));
            if (lbCompetitors.Items.Count > 0)
                lbCompetitors.SelectedIndex = 0;
            butOk.Click += butOk_Click;
        }

        public Competitor SelectedCompetitor { get; private set; }

        private void butOk_Click(object sender, EventArgs e)
        {
            var item = lbCompetitors.SelectedItem as ItemInList<Competitor>;
            if (item == null)
            {
                // Setting None after the button has set the OK result keeps the dialog open.
                DialogResult = DialogResult.None;
                return;
            }
            WDXReason? reason;
            // A competitor with no recorded reason leaves reason null and gets the withdrawal
            // wording.
            m_reasons.TryGetValue(item.Value, out reason);
            string question = Strings.UnwithdrawalForm_UnwithdrawConfirm, caption = Strings.UnwithdrawalForm_ConfirmUnwithdrawal;
            if (reason == WDXReason.Excluded)
            {
                question = Strings.UnwithdrawalForm_UnexcludeConfirm;
                caption = Strings.UnwithdrawalForm_ConfirmUnexclusion;
            }
            else if (reason == WDXReason.NoShow)
            {
                question = Strings.UnwithdrawalForm_UnscratchConfirm;
                caption = Strings.UnwithdrawalForm_ConfirmUnscratch;
            }
            // On No the dialog stays open and SelectedCompetitor stays unset.
            if (!UIUtil.ShowYesNoPrompt(question, caption, true))
            {
                DialogResult = DialogResult.None;
                return;
            }
            SelectedCompetitor = item.Value;
        }
    }
}
