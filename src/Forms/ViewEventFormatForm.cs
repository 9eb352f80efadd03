/*
 * Sets the title from the event name plus its template's name, then fills a read-only text box
 * with each round's heading and that round's indented description lines.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The event's format worked out for its competitors: under each round's number, the lines
    /// that describe it.
    /// </summary>
    internal partial class ViewEventFormatForm : Form
    {
        public ViewEventFormatForm(FencingEvent ev, IEnumerable<RoundFormat> roundFormats)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            EventTemplate et = EventTemplates.GetEventTemplate(ev.FormatID);
            Text = EventNameBuilder.Build(ev) + (et == null ? "" : " - " + et.Name);
            List<string> lines = new List<string>();
            foreach (RoundFormat rf in roundFormats)
            {
                // A blank line separates rounds, so two rounds give heading, lines, blank,
                // heading, lines.
                if (lines.Count > 0)
                    lines.Add("");
                lines.Add(Strings.ViewEventFormatForm_RoundNum + rf.RoundNum);
                foreach (string s in RoundFormatDescription.Get(rf))
                    lines.Add("    " + s);
            }
            txtFormat.Lines = lines.ToArray();
            // Puts the caret at the start with nothing selected.
            txtFormat.Select(0, 0);
        }
    }
}
