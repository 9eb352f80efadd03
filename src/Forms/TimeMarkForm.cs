using System;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The event's marked times, oldest first; Mark Time notes the time now with the text typed
    /// (the caller saves).
    /// </summary>
    internal partial class TimeMarkForm : Form
    {
        private readonly FencingEvent m_event;

        public TimeMarkForm(FencingEvent ev)
        {
            m_event = ev;
            InitializeComponent();
            FontFixer.FixFonts(this);
            FillList();
        }

        private void FillList()
        {
            lvMarks.Items.Clear();
            foreach (TimeMark tm in m_event.TimeMarks)
                lvMarks.Items.Add(new ListViewItem(new[] { tm.Time.ToString("g"), tm.Text }));
        }

        private void butMarkTime_Click(object sender, EventArgs e)
        {
            m_event.AddTimeMark(txtMark.Text.Trim());
            txtMark.Clear();
            FillList();
        }
    }
}
