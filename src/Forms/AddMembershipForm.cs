using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Asks for a new membership of a person: one of the authorities the person has none of, the
    /// member number and, when the box is checked, the date it expires.
    /// </summary>
    public partial class AddMembershipForm : Form
    {
        public AddMembershipForm(IEnumerable<Authority> availableAuths, Authority defaultAuth)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            cbAuthority.DisplayMember = "Abbreviation";
            foreach (Authority auth in availableAuths)
                cbAuthority.Items.Add(auth);
            if (defaultAuth != null && cbAuthority.Items.Contains(defaultAuth))
                cbAuthority.SelectedItem = defaultAuth;
            else if (cbAuthority.Items.Count > 0)
                cbAuthority.SelectedIndex = 0;

            dtExpiration.MinDate = DateTimeUtil.MinDate;
            dtExpiration.Value = new DateTime(DateTime.Today.Year, 12, 31);
            dtExpiration.Checked = false;
        }

        public Authority NewAuthority
        {
            get { return cbAuthority.SelectedItem as Authority; }
        }

        public string MemberNum
        {
            get { return txtMemberNum.Text.Trim(); }
        }

        /// <summary>
        /// The expiry date, or null when the box is unchecked (a membership that doesn't expire).
        /// </summary>
        public DateTime? ExpirationDate
        {
            get { return dtExpiration.Checked ? dtExpiration.Value.Date : (DateTime?)null; }
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            if (NewAuthority == null || MemberNum.Length == 0)
            {
                UIUtil.ShowWarning(lblInstructions.Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
