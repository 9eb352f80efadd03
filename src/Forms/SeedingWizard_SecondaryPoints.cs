/*
 * Offers an optional second point list for ordering fencers tied on the first, reading from and
 * writing to the presenter's Data. The combo holds every list except whatever Data.PrimaryPoints
 * holds when it is filled. The checkbox decides whether the combo's choice is used at all.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Seeding wizard page that adds a second point list, ordering the fencers the first list
    /// leaves tied before their ratings do.
    /// </summary>
    internal partial class SeedingWizard_SecondaryPoints : WizardBaseForm
    {
        private readonly SeedingWizardPresenter m_pres;

        public SeedingWizard_SecondaryPoints(SeedingWizardPresenter pres)
        {
            m_pres = pres;
            InitializeComponent();
            FontFixer.FixFonts(this);

            PopulateLists();
            // The checkbox is ticked only when a secondary list was saved earlier.
            chkUseSecond.Checked = m_pres.Data.SecondaryPoints != null;
            if (m_pres.Data.SecondaryPoints != null)
                cbSecondaryList.SelectedItem = m_pres.Data.SecondaryPoints;
            UpdateControls();
        }

        /// <summary>
        /// The tournament's lists other than the first one chosen.
        /// </summary>
        private void PopulateLists()
        {
            PointList sel = cbSecondaryList.SelectedItem as PointList;
            cbSecondaryList.Items.Clear();
            cbSecondaryList.Items.AddRange(m_pres.GetPointLists().Where(pl => pl != m_pres.Data.PrimaryPoints).ToArray());
            if (sel != null)
                cbSecondaryList.SelectedItem = sel;
        }

        private void UpdateControls()
        {
            cbSecondaryList.Enabled = chkUseSecond.Checked;
            butNewList.Enabled = chkUseSecond.Checked;
            // Next is allowed when no second list is wanted or when one is chosen. With the box
            // checked and nothing selected, Next is disabled.
            butNext.Enabled = !chkUseSecond.Checked || cbSecondaryList.SelectedIndex != -1;
        }

        private void Control_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void butNewList_Click(object sender, EventArgs e)
        {
            PointList list = m_pres.OnNewPointList();
            if (list != null)
            {
                PopulateLists();
                cbSecondaryList.SelectedItem = list;
            }
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            // When unchecked, null is stored even if a list is still selected in the combo.
            m_pres.Data.SecondaryPoints = chkUseSecond.Checked ? cbSecondaryList.SelectedItem as PointList : null;
        }
    }
}
