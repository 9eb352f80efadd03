using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Changes how many competitors a pool round promotes: all, a number, or a percent.
    /// </summary>
    public partial class ChangePromotionForm : Form
    {
        public ChangePromotionForm(int numComps, int numPromoted)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            promotionControl.Initialize(numComps, numPromoted, 0);
        }

        public int NumToPromote
        {
            get { return promotionControl.NumToPromote; }
        }
    }
}
