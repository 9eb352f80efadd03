/*
 * Lets the user choose a primary point list and an optional secondary one for fencers tied on the
 * first. Both start from the presenter's Data and are stored in butNext_Click. The secondary combo
 * always starts with a "(none)" string entry, followed by every list except the current primary.
 * For that reason it is rebuilt whenever the primary changes. Next is enabled only while a primary
 * list is selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Seeding wizard page for seeding by ranks only: the point list, and a second one (or none)
    /// for the fencers the first leaves tied.
    /// </summary>
    internal partial class SeedingWizard_RanksOnlyLists : WizardBaseForm
    {
        private readonly SeedingWizardPresenter m_pres;

        public SeedingWizard_RanksOnlyLists(SeedingWizardPresenter pres)
        {
            m_pres = pres;
            InitializeComponent();
            FontFixer.FixFonts(this);

            // The primary is filled and selected first because PopulateSecondary leaves out
            // whichever list is then selected as primary.
            PopulatePrimary();
            if (m_pres.Data.PrimaryPoints != null)
                cbPrimaryList.SelectedItem = m_pres.Data.PrimaryPoints;
            PopulateSecondary();
            if (m_pres.Data.SecondaryPoints != null)
                cbSecondaryList.SelectedItem = m_pres.Data.SecondaryPoints;
            butNext.Enabled = cbPrimaryList.SelectedIndex != -1;
        }

        private void PopulatePrimary()
        {
            PointList sel = cbPrimaryList.SelectedItem as PointList;
            cbPrimaryList.Items.Clear();
            cbPrimaryList.Items.AddRange(m_pres.GetPointLists().ToArray());
            if (sel != null)
                cbPrimaryList.SelectedItem = sel;
        }

        /// <summary>
        /// "(none)", then the lists other than the first one chosen.
        /// </summary>
        private void PopulateSecondary()
        {
            // This is kept as object because the current selection may be the "(none)" string
            // rather than a PointList.
            object sel = cbSecondaryList.SelectedItem;
            PointList primary = cbPrimaryList.SelectedItem as PointList;
            cbSecondaryList.Items.Clear();
            cbSecondaryList.Items.Add(Strings.General_NoneParens);
            cbSecondaryList.Items.AddRange(m_pres.GetPointLists().Where(pl => pl != primary).ToArray());
            // After Clear nothing is selected, so if sel is not among the new items the index
            // stays -1. It then falls back to 0, "(none)".
            cbSecondaryList.SelectedItem = sel;
            if (cbSecondaryList.SelectedIndex == -1)
                cbSecondaryList.SelectedIndex = 0;
        }

        /// <summary>
        /// Changing the primary rebuilds the secondary list. A secondary that matches the new
        /// primary is dropped to "(none)".
        /// </summary>
        private void cbPrimaryList_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateSecondary();
            butNext.Enabled = cbPrimaryList.SelectedIndex != -1;
        }

        private void butNewList1_Click(object sender, EventArgs e)
        {
            PointList list = m_pres.OnNewPointList();
            if (list != null)
            {
                PopulatePrimary();
                cbPrimaryList.SelectedItem = list;
            }
        }

        private void butNewList2_Click(object sender, EventArgs e)
        {
            PointList list = m_pres.OnNewPointList();
            if (list != null)
            {
                PopulateSecondary();
                cbSecondaryList.SelectedItem = list;
            }
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            m_pres.Data.PrimaryPoints = cbPrimaryList.SelectedItem as PointList;
            // "(none)" is a string, so the as cast yields null, which records that there is no
            // secondary list.
            m_pres.Data.SecondaryPoints = cbSecondaryList.SelectedItem as PointList;
        }
    }
}
