using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// A hidden-in-practice form shown once at start to measure the screen's DPI.
    /// </summary>
    public partial class DpiTestForm : Form
    {
        public DpiTestForm()
        {
            InitializeComponent();
        }

        private void DpiTestForm_Load(object sender, EventArgs e)
        {
            using (Graphics gfx = CreateGraphics())
                FontFixer.ScreenDPI = gfx.DpiX;
        }
    }
}
