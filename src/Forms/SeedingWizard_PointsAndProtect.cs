/*
 * Lets the user pick the point list to seed by, choose whether rating or rank comes first and,
 * with rating first, how many rated fencers to protect. The page reads its starting values from
 * the presenter's shared Data and writes them back only in butNext_Click. The constructor fills
 * the combo box, restores the saved choices, then calls UpdateControls so the enabled states match
 * them.
 */
using System;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Seeding wizard page for seeding by ranks and ratings: the point list, whether rank or
    /// rating comes first, and, rating first, how many rated fencers keep their rating order.
    /// </summary>
    internal partial class SeedingWizard_PointsAndProtect : WizardBaseForm
    {
        private readonly SeedingWizardPresenter m_pres;

        public SeedingWizard_PointsAndProtect(SeedingWizardPresenter pres)
        {
            m_pres = pres;
            InitializeComponent();
            FontFixer.FixFonts(this);

            PopulateLists();
            // A list is restored only if one was saved; otherwise the combo stays unselected and
            // UpdateControls leaves Next disabled.
            if (m_pres.Data.PrimaryPoints != null)
                cbPrimaryList.SelectedItem = m_pres.Data.PrimaryPoints;

            rbRatingFirst.Checked = m_pres.Data.RatingFirst;
            rbRankFirst.Checked = !m_pres.Data.RatingFirst;
            int numProt = m_pres.Data.NumToProtect;
            // NumToProtect maps to exactly one radio state: at or above kProtectAll means all,
            // zero or below means none, anything between means the top N.
            rbProtectAll.Checked = numProt >= SeedStrategy.kProtectAll;
            rbProtectNone.Checked = numProt <= 0;
            rbProtectTop.Checked = numProt > 0 && numProt < SeedStrategy.kProtectAll;
            if (rbProtectTop.Checked)
                nudProtect.Value = Math.Min(numProt, (int)nudProtect.Maximum);
            UpdateControls();
        }

        private void PopulateLists()
        {
            // Items.Clear drops the selection, so it is saved here and reselected after the
            // refill.
            PointList sel = cbPrimaryList.SelectedItem as PointList;
            cbPrimaryList.Items.Clear();
            cbPrimaryList.Items.AddRange(m_pres.GetPointLists().ToArray());
            if (sel != null)
                cbPrimaryList.SelectedItem = sel;
        }

        private void UpdateControls()
        {
            // The protect count matters only when rating comes first.
            grpProtect.Enabled = rbRatingFirst.Checked;
            nudProtect.Enabled = rbProtectTop.Checked;
            butNext.Enabled = cbPrimaryList.SelectedIndex != -1;
        }

        private void Control_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void butNewList_Click(object sender, EventArgs e)
        {
            PointList list = m_pres.OnNewPointList();
            // A null result leaves the list and selection unchanged.
            if (list != null)
            {
                PopulateLists();
                cbPrimaryList.SelectedItem = list;
            }
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            m_pres.Data.PrimaryPoints = cbPrimaryList.SelectedItem as PointList;
            m_pres.Data.RatingFirst = rbRatingFirst.Checked;
            // This reverses the constructor's mapping: protect all stores kProtectAll, protect top
            // stores the spinner value, and protect none stores 0.
            if (rbProtectAll.Checked)
                m_pres.Data.NumToProtect = SeedStrategy.kProtectAll;
            else if (rbProtectTop.Checked)
                m_pres.Data.NumToProtect = (int)nudProtect.Value;
            else
                m_pres.Data.NumToProtect = 0;
        }
    }
}
