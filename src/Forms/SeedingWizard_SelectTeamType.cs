/*
 * Shows the presenter's Data.TeamStrategy as one of three radio buttons on entry and maps the
 * choice back when Next is clicked.
 */
using System;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Seeding wizard page of a team event: seed the teams by points, by rank, or by the USFA team
    /// formula.
    /// </summary>
    internal partial class SeedingWizard_SelectTeamType : WizardBaseForm
    {
        private readonly SeedingWizardPresenter m_pres;

        public SeedingWizard_SelectTeamType(SeedingWizardPresenter pres)
        {
            m_pres = pres;
            InitializeComponent();
            FontFixer.FixFonts(this);

            // If TeamStrategy is none of these three values, no button starts checked.
            rbTeamPoints.Checked = m_pres.Data.TeamStrategy == SeedStrategyType.Team;
            rbTeamRank.Checked = m_pres.Data.TeamStrategy == SeedStrategyType.TeamRank;
            rbUsfaFormula.Checked = m_pres.Data.TeamStrategy == SeedStrategyType.TeamUSFAFormula;
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            // When no button is checked, the else branch stores Team, so team points is the
            // fallback.
            if (rbTeamRank.Checked)
                m_pres.Data.TeamStrategy = SeedStrategyType.TeamRank;
            else if (rbUsfaFormula.Checked)
                m_pres.Data.TeamStrategy = SeedStrategyType.TeamUSFAFormula;
            else
                m_pres.Data.TeamStrategy = SeedStrategyType.Team;
        }
    }
}
