using System;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Asks how many of the event's pool rounds, counting back from the last, have their results
    /// combined for the next round's seeding.
    /// </summary>
    public partial class CombinePoolsForm : Form
    {
        public CombinePoolsForm(int numPoolRounds, int defNumCombine)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            udNumRounds.Minimum = 1;
            udNumRounds.Maximum = Math.Max(1, numPoolRounds);
            udNumRounds.Value = Math.Max(1, Math.Min(defNumCombine, numPoolRounds));
        }

        public int NumRoudsToCombine
        {
            get { return (int)udNumRounds.Value; }
        }
    }
}
