using System;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Edits a club's name, abbreviation, location, member number, division (for an authority
    /// with divisions) and country; id 0 makes a new club. OK saves the club on the caller's unit
    /// of work, and EditedClubID gives its id.
    /// </summary>
    public partial class EditClubForm : FTForm
    {
        private readonly EditClubPresenter m_pres;

        public EditClubForm(IUnitOfWork uow, long clubID, IAuthorityData authData)
        {
            m_pres = new EditClubPresenter(uow, clubID, authData);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            FencingClub club = m_pres.Club;
            txtName.Text = club.Name;
            txtAbbr.Text = club.Abbreviation;
            txtLocation.Text = club.Location;
            txtMemberNum.Text = club.MemberNum;

            // The blank first entries stand for no division and no country.
            cbDivision.Items.Add("");
            foreach (Division d in m_pres.Divisions)
                cbDivision.Items.Add(d);
            cbDivision.Enabled = cbDivision.Items.Count > 1;
            cbDivision.SelectedItem = club.Division != null && cbDivision.Items.Contains(club.Division) ? (object)club.Division : "";

            cbCountry.Items.Add("");
            foreach (Country c in m_pres.Countries)
                cbCountry.Items.Add(c);
            cbCountry.SelectedItem = club.Country != null && cbCountry.Items.Contains(club.Country) ? (object)club.Country : "";
        }

        /// <summary>
        /// The id of the club, once saved by OK.
        /// </summary>
        public long EditedClubID
        {
            get { return m_pres.Club.ID; }
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            try
            {
                m_pres.OnAcceptChanges(txtName.Text, txtAbbr.Text, txtLocation.Text, txtMemberNum.Text,
                                       cbDivision.SelectedItem as Division, cbCountry.SelectedItem as Country);
            }
            catch (FTValidationException ex)
            {
                UIUtil.ShowValidationError(ex);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
