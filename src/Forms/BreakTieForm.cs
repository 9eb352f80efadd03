using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Asks who won a bout whose two scores are equal: Yes means the first competitor won, No
    /// the second, Cancel leaves the score unentered.
    /// </summary>
    public partial class BreakTieForm : Form
    {
        public BreakTieForm(string name1, string name2, int score)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            Text = Strings.BreakTieForm_Tie;
            lblQuestion.Text = string.Format(Strings.BreakTieForm_Question, name1, name2, score);
            butFirst.Text = name1;
            butSecond.Text = name2;
        }
    }
}
