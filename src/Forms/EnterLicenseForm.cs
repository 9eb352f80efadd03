using System;
using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Asks for the licensee's name and licence key and hands them to the licence manager.
    /// </summary>
    public partial class EnterLicenseForm : Form
    {
        private readonly bool m_atStartup;

        /// <summary>
        /// licenseeName fills the name box; atStartup makes Cancel read as going on without a key.
        /// </summary>
        public EnterLicenseForm(string licenseeName, bool atStartup)
        {
            m_atStartup = atStartup;
            InitializeComponent();
            FontFixer.FixFonts(this);
            txtName.Text = licenseeName ?? "";
            if (m_atStartup)
                butCancel.Text = Strings.EnterLicenseForm_Continue;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            if (ClientLicenseManager.Instance.InstallLicense(txtName.Text.Trim(), txtKey.Text.Trim()))
            {
                MessageBox.Show(Strings.EnterLicenseForm_LicenseAccepted, Strings.EnterLicenseForm_ValidLicense);
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show(Strings.EnterLicenseForm_InvalidLicense1 + Environment.NewLine + Strings.EnterLicenseForm_InvalidLicense2,
                Strings.EnterLicenseForm_InvalidLicenseCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtKey.SelectAll();
            txtKey.Focus();
        }
    }
}
