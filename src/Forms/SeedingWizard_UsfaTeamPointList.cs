/*
 * Wizard page for choosing a point list from the presenter. Next stays disabled until a list is
 * selected. The new-list button asks the presenter to create a list, then reloads the combo box
 * and selects the new list. Next saves the selection to PrimaryPoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Presenters;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
	internal partial class SeedingWizard_UsfaTeamPointList : WizardBaseForm
	{
		private SeedingWizardPresenter m_pres;

		public SeedingWizard_UsfaTeamPointList( SeedingWizardPresenter pres )
		{
			m_pres = pres;

			InitializeComponent();

			FontFixer.FixFonts( this );

			PopulateListCombos();

			// Restores an earlier choice when the page is shown again.
			if( pres.Data.PrimaryPoints != null )
				cbPrimaryList.SelectedItem = pres.Data.PrimaryPoints;

			// Enabled state is set here once and then again on each selection change.
			butNext.Enabled = ( cbPrimaryList.SelectedIndex != -1 );
		}

		private void PopulateListCombos()
		{
			// The current selection is saved first because clearing the items resets it, and it is
			// restored after the reload.
			var primary = cbPrimaryList.SelectedItem as PointList;

			cbPrimaryList.Items.Clear();

			var lists = m_pres.GetPointLists();
			cbPrimaryList.Items.AddRange( lists.ToArray() );

			if( primary != null )
				cbPrimaryList.SelectedItem = primary;
		}

		private void cbPrimaryList_SelectedIndexChanged( object sender, EventArgs e )
		{
			butNext.Enabled = ( cbPrimaryList.SelectedIndex != -1 );
		}

		private void butNewList1_Click( object sender, EventArgs e )
		{
			PointList list = m_pres.OnNewPointList();
			// Null means no list was created, so the combo box is left as it was.
			if( list != null )
			{
				PopulateListCombos();
				cbPrimaryList.SelectedItem = list;
			}
		}

		private void butNext_Click( object sender, EventArgs e )
		{
			// save off the selected lists
			m_pres.Data.PrimaryPoints = cbPrimaryList.SelectedItem as PointList;
		}
	}
}
