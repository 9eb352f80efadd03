/*
 * Wizard page that lists the seeding rules for the tournament's authority in a combo box and shows
 * a description of the selected rule. Next stores the selected rule in the presenter's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
	internal partial class SeedingWizard_StandardRule : WizardBaseForm
	{
		private SeedingWizardPresenter m_pres;

		public SeedingWizard_StandardRule( SeedingWizardPresenter pres )
		{
			m_pres = pres;

			InitializeComponent();

			FontFixer.FixFonts( this );

			var rules = ValneTix.Model.Core.SeedingRules.GetRules( m_pres.Tournament.Authority );

			cbEvents.Items.AddRange( rules.ToArray() );
			// Setting index 0 raises SelectedIndexChanged, which fills the description on load.
			// This line throws if the authority has no rules.
			cbEvents.SelectedIndex = 0;
		}

		private void cbEvents_SelectedIndexChanged( object sender, EventArgs e )
		{
			var rule = cbEvents.SelectedItem as ValneTix.Model.Core.SeedingRule;
			// With nothing selected the description is cleared.
			if( rule == null )
			{
				lblRuleDesc.Text = "";
				return;
			}

			lblRuleDesc.Text = SeedStrategyDescription.Build( m_pres.Tournament, rule );
		}

		private void butNext_Click( object sender, EventArgs e )
		{
			m_pres.Data.Rule = (ValneTix.Model.Core.SeedingRule) cbEvents.SelectedItem;
		}
	}
}
