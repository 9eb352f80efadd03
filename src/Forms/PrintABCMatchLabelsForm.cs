using System;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// How the ABC bout labels print: the label stock (0: 3.5 x 1 inch, 1: 3.5 x 2.5 inch), the pages
    /// of labels and the top margin; the choices stay for the next print.
    /// </summary>
    public partial class PrintABCMatchLabelsForm : Form
    {
        public static int LabelType;
        public static int LabelNumPages = 1;
        public static int LabelMargin;

        public PrintABCMatchLabelsForm()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            cbLabelType.Items.Add("3.5 x 1 in");
            cbLabelType.Items.Add("3.5 x 2.5 in");
            cbLabelType.SelectedIndex = Math.Min(Math.Max(LabelType, 0), 1);
            udPages.Value = Math.Max(udPages.Minimum, Math.Min(udPages.Maximum, LabelNumPages));
            udMargin.Value = Math.Max(udMargin.Minimum, Math.Min(udMargin.Maximum, LabelMargin));
            butOk.Click += butOk_Click;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            LabelType = cbLabelType.SelectedIndex;
            LabelNumPages = (int)udPages.Value;
            LabelMargin = (int)udMargin.Value;
        }
    }
}
