/*
 * Wizard page that asks whether seeding is standard or custom. The constructor loads the
 * presenter's CustomSeeding flag into the two radio buttons, and Next writes the choice back.
 */
using System;
using System.Windows.Forms;

using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
	internal partial class SeedingWizard_SelectType : WizardBaseForm
	{
		private SeedingWizardPresenter m_pres;

		public SeedingWizard_SelectType( SeedingWizardPresenter pres )
		{
			m_pres = pres;

			InitializeComponent();

			FontFixer.FixFonts( this );

			// Both buttons are set from the same flag, so exactly one of them starts checked.
			rbCustom.Checked = m_pres.Data.CustomSeeding;
			rbStandard.Checked = ! m_pres.Data.CustomSeeding;

			lblQuestion.Text = string.Format(
				Properties.Strings.SeedingWizard_SelectType_StandardOrCustom,
				pres.Tournament.Authority.Abbreviation );
			rbStandard.Text = string.Format(
				Properties.Strings.SeedingWizard_SelectType_Standard,
				pres.Tournament.Authority.Abbreviation );
		}

		private void butNext_Click( object sender, EventArgs e )
		{
			// Only rbCustom is read, because the two buttons are exclusive and an unchecked custom
			// button means standard.
			m_pres.Data.CustomSeeding = rbCustom.Checked;
		}
	}
}
