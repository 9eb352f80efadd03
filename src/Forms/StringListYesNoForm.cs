/*
 * Prompt showing a caption, title, read-only lines and footer, closed by buttons that set
 * DialogResult to Yes, No or Cancel. The full constructor can disable Cancel and sets topmost and
 * word wrap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    internal partial class StringListYesNoForm : Form
    {
        /// <summary>
        /// Only builds the controls; the content and the FontFixer call are left to the other
        /// constructor.
        /// </summary>
        public StringListYesNoForm()
        {
            InitializeComponent();
        }

        public StringListYesNoForm(string caption,
                                   string title,
                                   IEnumerable<string> strs,
                                   string footer,
                                   bool bAllowCancel,
                                   bool bTopmost,
                                   bool bWordwrap)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            Text = caption;
            lblTitle.Text = title;
            txtStrings.Lines = strs.ToArray();
            txtFooter.Text = footer;
            txtStrings.WordWrap = bWordwrap;
            butCancel.Enabled = bAllowCancel;
            TopMost = bTopmost;
            txtStrings.Select(0, 0);
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            // The window caption becomes the printed header title, with null for the header's
            // second argument.
            PrintUtil.PrintDocument(new StringListPrintDocument(new ReportHeader(Text, null), txtStrings.Lines, true));
        }
    }
}
