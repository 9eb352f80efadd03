using System;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// What the pool score summary prints besides the scores: referees, clubs, divisions (where
    /// the authority has them) and countries; the choices stay for the next print.
    /// </summary>
    public partial class PoolSummaryPrintOptionsForm : Form
    {
        public static bool PrintReferees = true;
        public static bool PrintClubs = true;
        public static bool PrintDivisions;
        public static bool PrintCountries;

        public PoolSummaryPrintOptionsForm(bool hasDivs)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            chkReferees.Checked = PrintReferees;
            chkClubs.Checked = PrintClubs;
            chkDivisions.Checked = hasDivs && PrintDivisions;
            chkDivisions.Enabled = hasDivs;
            chkCountries.Checked = PrintCountries;
            butOk.Click += butOk_Click;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            PrintReferees = chkReferees.Checked;
            PrintClubs = chkClubs.Checked;
            PrintDivisions = chkDivisions.Checked;
            PrintCountries = chkCountries.Checked;
        }
    }
}
