using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Reminds the user that the licence ends soon or has ended. OK goes on to enter a new
    /// licence; Cancel declines.
    /// </summary>
    public partial class RenewReminderForm : Form
    {
        /// <summary>
        /// daysRemaining is the days left on the licence, or -1 when it has expired.
        /// </summary>
        public RenewReminderForm(int daysRemaining)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            lblMessage.Text = daysRemaining < 0 ? Strings.RenewReminderForm_Expired : Strings.RenewLicenseForm_NumDaysRemaining + " " + daysRemaining;
        }
    }
}
