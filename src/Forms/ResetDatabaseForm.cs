/*
 * Confirmation dialog whose OK button, which returns DialogResult.OK, is enabled only while the
 * typed text matches the reset phrase from the string resources.
 */
using System;
using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    internal partial class ResetDatabaseForm : Form
    {
        public ResetDatabaseForm()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            butOk.Enabled = false;
            label3.Text = string.Format(Strings.ResetDatabaseForm_TypeResetDatabase, Strings.ResetDatabaseForm_ResetDatabase);
        }

        private void txtVerify_TextChanged(object sender, EventArgs e)
        {
            // Leading and trailing spaces are ignored and case is compared under the current
            // culture; any other text disables OK again.
            if (0 == string.Compare(txtVerify.Text.Trim(), Strings.ResetDatabaseForm_ResetDatabase, StringComparison.CurrentCultureIgnoreCase))
            {
                butOk.Enabled = true;
            }
            else
            {
                butOk.Enabled = false;
            }
        }
    }
}
