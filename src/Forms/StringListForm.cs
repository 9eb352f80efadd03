/*
 * Shows a read-only list of lines under a report header and lets the user print it or export it to
 * a text file. The header supplies the window title on load, and the title and label/value lines
 * for both print and file output. The lines that are printed or saved are read back from the text
 * box, not from the original sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    internal partial class StringListForm : Form
    {
        private readonly ReportHeader m_header;

        public StringListForm(ReportHeader header, IEnumerable<string> strs)
        {
            m_header = header;
            InitializeComponent();
            FontFixer.FixFonts(this);
            txtStrings.Lines = strs.ToArray();
            txtStrings.Select(0, 0);
        }

        private void StringListForm_Load(object sender, EventArgs e)
        {
            Text = m_header.Title;
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            PrintUtil.PrintDocument(new StringListPrintDocument(m_header, txtStrings.Lines, true));
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();

            using (dlg)
            {
                dlg.DefaultExt = "txt";
                dlg.Filter = ValneTix.UI.Properties.Strings.StringListForm_TextFiles + " (*.txt)|*.txt";
                dlg.RestoreDirectory = true;
                dlg.Title = ValneTix.UI.Properties.Strings.StringListForm_SaveTitle;
                dlg.FileName = "";

                // Only Cancel aborts, and a name that is blank after trimming is also ignored. Any
                // other name is written by SaveTextFile, and File.CreateText overwrites an
                // existing file.
                if (DialogResult.Cancel == dlg.ShowDialog())
                    return;

                var strFile = dlg.FileName.Trim();
                if (strFile == "")
                    return;

                SaveTextFile(strFile);
            }
        }

        /// <summary>
        /// Write-only; it passes straight through to the text box's wrapping.
        /// </summary>
        public bool WordWrap
        {
            set
            {
                txtStrings.WordWrap = value;
            }
        }

        /// <summary>
        /// Writes the title and a blank line, then the header lines with each label padded to the
        /// longest label and two spaces before its value, another blank line, and then every
        /// displayed line. For labels Round and Name the format is {0,-5}  {1}, so Name gets one
        /// pad space before the two. When the header has no lines, that block and its blank line
        /// are skipped. Any exception is shown through UIUtil.ShowError with its message instead of
        /// being thrown.
        /// </summary>
        private void SaveTextFile(string filename)
        {
            try
            {
                using (var writer = File.CreateText(filename))
                {
                    writer.WriteLine(m_header.Title);
                    writer.WriteLine();

                    int longestLabel = 0;

                    for (int i = 0; i < m_header.NumLines; i++)
                    {
                        var label = m_header.GetLabel(i);
                        if (label.Length > longestLabel)
                            longestLabel = label.Length;
                    }

                    if (m_header.NumLines > 0)
                    {
                        for (int i = 0; i < m_header.NumLines; i++)
                        {
                            var label = m_header.GetLabel(i);
                            var value = m_header.GetValue(i);

                            var format = string.Format("{{0,-{0}}}  {{1}}", longestLabel);
                            writer.WriteLine(format, label, value);
                        }

                        writer.WriteLine();
                    }

                    foreach (var str in txtStrings.Lines)
                    {
                        writer.WriteLine(str);
                    }
                }
            }
            catch (Exception ef)
            {
                UIUtil.ShowError(ValneTix.UI.Properties.Strings.StringListForm_Error + " " + ef.Message, "SaveReport");
            }
        }
    }
}
