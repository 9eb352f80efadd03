/*
 * Final wizard page that shows a description of the seeding rule stored in the presenter's data.
 */
using System.Windows.Forms;

using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
	internal partial class SeedingWizard_Summary : WizardBaseForm
	{
		public SeedingWizard_Summary( SeedingWizardPresenter pres )
		{
			InitializeComponent();

			FontFixer.FixFonts( this );

			lblRule.Text = SeedStrategyDescription.Build( pres.Tournament, pres.Data.Rule );
		}
	}
}
