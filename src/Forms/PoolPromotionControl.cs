/*
 * Lets the user pick how many competitors to promote: all of them, a fixed number, or a percentage
 * of the field. Initialize must be called first, because it stores the competitor count and
 * chooses the radio button. Every radio or spinner change goes through UpdatePromotion, which
 * enables only the active spinner and shows a label converting that value into the other unit.
 * NumToPromote and PromotePercent then read the same three controls to report the choice.
 */
using System;
using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    public partial class PoolPromotionControl : UserControl
    {
        public PoolPromotionControl()
        {
            this.InitializeComponent();
            FontFixer.FixFonts(this);
        }

        public void Initialize(int numComps, int numToPromote, int displayAsPercent)
        {
            // This is stored before any Checked assignment below, because those assignments fire
            // the CheckedChanged handlers, and UpdatePromotion divides by this count.
            m_numComps = numComps;
            udNum.Maximum = numComps;

            if (numToPromote == numComps || displayAsPercent == 100)
            {
                //promote all
                rbAll.Checked = true;
                udNum.Value = numComps;
            }
            else if (displayAsPercent == 0)
            {
                //promote num
                rbNum.Checked = true;
                udNum.Value = numToPromote > 0 ? numToPromote : numComps;
            }
            else
            {
                //promote percent
                rbPercent.Checked = true;
                // The designer sets udPercent's minimum to 50, so the percent passed in must lie
                // within that spinner's range.
                udPercent.Value = displayAsPercent;
                // udNum is filled even when the percent option is chosen, so switching to the
                // number option later starts from the whole field.
                udNum.Value = numComps;
            }
            this.UpdatePromotion();
        }

        public int NumToPromote
        {
            get
            {
                if (rbNum.Checked)
                    return (int)udNum.Value;
                if (rbPercent.Checked)
                    return this.PercentToCount();
                return m_numComps;
            }
        }

        /// <summary>
        /// The percent chosen (100 for all), or 0 when a number is.
        /// </summary>
        public int PromotePercent
        {
            get { return rbAll.Checked ? 100 : rbPercent.Checked ? (int)udPercent.Value : 0; }
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePromotion();
        }

        private void rbPercent_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePromotion();
        }

        private void rbNum_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePromotion();
        }

        private void udPercent_ValueChanged(object sender, EventArgs e)
        {
            this.UpdatePromotion();
        }

        private void udNum_ValueChanged(object sender, EventArgs e)
        {
            this.UpdatePromotion();
        }

        private void UpdatePromotion()
        {
            lblNumFromPercent.Visible = rbPercent.Checked;
            lblPercentFromNum.Visible = rbNum.Checked;
            udPercent.Enabled = rbPercent.Checked;
            udNum.Enabled = rbNum.Checked;

            if (rbPercent.Checked)
            {
                int numFromPercent = this.PercentToCount();
                lblNumFromPercent.Text = String.Format(Strings.PoolPromotionControl_NumCompetitors, numFromPercent);
            }

            if (rbNum.Checked)
            {
                // The decimal quotient is truncated by the int cast. For example, 7 of 13 gives
                // 700 / 13 = 53.8, shown as "(53%)". A count of zero makes this division throw.
                int percentFromNum = (int)((udNum.Value * 100) / m_numComps);
                lblPercentFromNum.Text = String.Format("({0}%)", percentFromNum);
            }
        }

        /// <summary>
        /// Rounds up, so a fractional competitor still counts as one. For example, 60% of 13 is
        /// 7.8, which gives 8.
        /// </summary>
        private int PercentToCount()
        {
            return (int)Math.Ceiling((m_numComps * (int)udPercent.Value) / 100.0);
        }

        private int m_numComps;
    }
}
