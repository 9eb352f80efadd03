using System;
using System.Windows.Forms;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The frame of a wizard page, shown as a dialog: a title band, and Back, Next and Cancel.
    /// Next closes the page with OK (after the page's own Next handler has stored its answers),
    /// Cancel with Cancel, and Back with Retry after telling WizardNavigation.
    /// </summary>
    internal partial class WizardBaseForm : Form
    {
        public WizardBaseForm()
        {
            InitializeComponent();
        }

        public void EnableBackButton(bool bEnable)
        {
            butBack.Enabled = bEnable;
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            WizardNavigation.RequestBack();
            DialogResult = DialogResult.Retry;
        }
    }
}
