using System;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// SeedingWizard state for users to choose if a Custom seed strategy.
    /// </summary>
    partial class SeedingWizard_CustomRule : WizardBaseForm
    {
        /// <summary>
        /// The radio buttons are set after InitializeComponent because that call creates them.
        /// </summary>
        public SeedingWizard_CustomRule(SeedingWizardPresenter pres)
        {
            m_pres = pres;
            InitializeComponent();
            FontFixer.FixFonts(this);

            // init radio buttons
            rbBoth.Checked = m_pres.Data.UseRank && m_pres.Data.UseRating;
            // If neither UseRank nor UseRating is set, no radio button starts checked.
            rbRanks.Checked = (m_pres.Data.UseRank && !m_pres.Data.UseRating);
            rbRatings.Checked = (!m_pres.Data.UseRank && m_pres.Data.UseRating);
        }

        /// <summary>
        /// Copy state from the controls into the Data object passed to us by the presenter.
        /// We don't presenters knowing about controls, just setting state on a member struct.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butNext_Click(object sender, EventArgs e)
        {
            // The data is written only on Next. With no button checked, both flags become false.
            m_pres.Data.UseRank = (rbBoth.Checked || rbRanks.Checked);
            m_pres.Data.UseRating = (rbBoth.Checked || rbRatings.Checked);
        }

        private SeedingWizardPresenter m_pres;
    }
}
