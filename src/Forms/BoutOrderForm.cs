/*
 * Previews the bout order for the pool's active competitors under each of three radio choices and,
 * on OK, stores the choice in the pool's two order flags. The radios are set from the flags before
 * their handlers are attached, so the constructor builds the list only once. After that, each
 * change of radio rebuilds the list from Chosen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Shows a pool's bout order and switches it between the standard, teammate and wheelchair
    /// orders; OK means the pool's order changed (the caller saves).
    /// </summary>
    public partial class BoutOrderForm : Form
    {
        private readonly PoolData m_pool;

        public BoutOrderForm(IUnitOfWork uow, PoolData pd)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            m_pool = pd;
            Text = Strings.BoutOrderForm_OrderItem;
            rbStandard.Text = Strings.BoutOrderForm_StandardOrder;
            rbTeammate.Text = Strings.BoutOrderForm_TeammateOrder;
            rbWheelchair.Text = Strings.BoutOrderForm_WheellchairOrder;
            rbWheelchair.Checked = pd.UseWheelchairOrder;
            rbTeammate.Checked = !pd.UseWheelchairOrder && pd.UseTeammateOrder;
            rbStandard.Checked = !pd.UseWheelchairOrder && !pd.UseTeammateOrder;
            rbStandard.CheckedChanged += (s, e) => ShowOrder();
            rbTeammate.CheckedChanged += (s, e) => ShowOrder();
            rbWheelchair.CheckedChanged += (s, e) => ShowOrder();
            butOk.Click += butOk_Click;
            ShowOrder();
        }

        private BoutOrder Chosen()
        {
            // n counts only active competitors; the teammate order also receives each competitor's
            // affiliation key for the round's teammate type.
            int n = m_pool.ActiveCompetitors.Count();
            if (rbWheelchair.Checked)
                return PoolBoutOrders.GetWheelchairBoutOrder(n);
            if (rbTeammate.Checked)
                return PoolBoutOrders.GetTeammateBoutOrder(n, m_pool.ActiveCompetitors.Select(c => AffiliationCounter.Key(c, m_pool.ParentRound.Options.TeammateType)).ToList());
            return PoolBoutOrders.GetStandardBoutOrder(n);
        }

        private void ShowOrder()
        {
            lbBouts.Items.Clear();
            int i = 0;
            foreach (PoolBoutPair p in Chosen().Bouts)
                lbBouts.Items.Add(string.Format("{0}.  {1} - {2}", ++i, p.CompetitorNum1, p.CompetitorNum2));
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // Checked only when teammate order is newly chosen. If no two competitors share a
            // non-null affiliation key (keys A, B, C rather than A, B, A), the user is told and
            // the dialog stays open, as it also does when the confirmation is declined.
            if (rbTeammate.Checked && !m_pool.UseTeammateOrder)
            {
                var keys = m_pool.ActiveCompetitors.Select(c => AffiliationCounter.Key(c, m_pool.ParentRound.Options.TeammateType)).Where(k => k != null).ToList();
                if (keys.Count == keys.Distinct().Count())
                {
                    MessageBox.Show(Strings.BoutOrderForm_NoTeammateOrderFound, Strings.BoutOrderForm_ConfirmTeammateOrderTitle);
                    // None overrides the OK set by the button, so the dialog does not close.
                    DialogResult = DialogResult.None;
                    return;
                }
                if (!UIUtil.ShowYesNoPrompt(Strings.BoutOrderForm_ConfirmTeammateOrder, Strings.BoutOrderForm_ConfirmTeammateOrderTitle, false))
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            bool bChanged = m_pool.UseTeammateOrder != rbTeammate.Checked || m_pool.UseWheelchairOrder != rbWheelchair.Checked;
            m_pool.UseTeammateOrder = rbTeammate.Checked;
            m_pool.UseWheelchairOrder = rbWheelchair.Checked;
            // Returning Cancel when neither flag changed tells the caller there is nothing to
            // save.
            if (!bChanged)
                DialogResult = DialogResult.Cancel;
        }
    }
}
