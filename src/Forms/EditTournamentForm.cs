/*
 * Edits a tournament's basic details in a dialog and writes them back only on OK. The constructor
 * lists every authority from the repository and copies the tournament's values into the controls.
 * Moving the start date past the end date pulls the end date along. OK refuses a blank name or
 * missing authority; Cancel leaves the tournament unchanged.
 */
using System;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Edits a tournament's name, location, dates, authority and registration fee; the values go
    /// into the tournament only on OK.
    /// </summary>
    public partial class EditTournamentForm : Form
    {
        private readonly Tournament m_tourn;

        public EditTournamentForm(IUnitOfWork uow, Tournament t)
        {
            m_tourn = t;
            InitializeComponent();
            FontFixer.FixFonts(this);

            foreach (Authority auth in IoC.Resolve<IAuthorityRepository>().GetAll(uow))
                cbAuthority.Items.Add(auth);
            cbAuthority.DisplayMember = "Abbreviation";
            // If the tournament's authority is not one of the listed items, nothing is selected
            // and OK will refuse until one is picked.
            cbAuthority.SelectedItem = t.Authority;

            txtName.Text = t.Name;
            txtLocation.Text = t.Location;
            // This fires dtStart_ValueChanged against dtEnd's default value; the next line then
            // sets the real end date.
            dtStart.Value = t.StartDate;
            dtEnd.Value = t.EndDate;
            numRegFee.Value = t.RegFee;
        }

        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            // The end date follows a start date moved past it.
            if (dtEnd.Value < dtStart.Value)
                dtEnd.Value = dtStart.Value;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            Authority auth = cbAuthority.SelectedItem as Authority;
            // A name of only spaces counts as blank.
            if (txtName.Text.Trim().Length == 0 || auth == null)
            {
                UIUtil.ShowWarning(Strings.EditTournamentForm_Instructions);
                return;
            }

            m_tourn.Name = txtName.Text.Trim();
            m_tourn.Location = txtLocation.Text.Trim();
            m_tourn.StartDate = dtStart.Value.Date;
            // Times are dropped, and an end date before the start is saved as the start date.
            m_tourn.EndDate = dtEnd.Value.Date < dtStart.Value.Date ? dtStart.Value.Date : dtEnd.Value.Date;
            m_tourn.Authority = auth;
            m_tourn.RegFee = numRegFee.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
