using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The window shown while the program starts.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
