using System.Windows.Forms;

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
            if (daysRemaining < 0)
                lblMessage.Text = "Your ValneTix HS license has expired. Renew it and enter the new license key to go on.";
            else if (daysRemaining == 1)
                lblMessage.Text = "Your ValneTix HS license expires in 1 day. Would you like to enter a new license key now?";
            else
                lblMessage.Text = string.Format("Your ValneTix HS license expires in {0} days. Would you like to enter a new license key now?", daysRemaining);
        }
    }
}
