using System;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Gives the event a name of the user's; left empty, the event keeps the name built from its
    /// weapon, gender and age. OK sets it on the event (the caller saves).
    /// </summary>
    internal partial class EventNameForm : Form
    {
        private readonly FencingEvent m_event;

        public EventNameForm(FencingEvent ev)
        {
            m_event = ev;
            InitializeComponent();
            FontFixer.FixFonts(this);
            txtName.Text = ev.AltName;
            string alt = ev.AltName;
            ev.AltName = "";
            lblBuiltName.Text = EventNameBuilder.Build(ev);
            ev.AltName = alt;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            m_event.AltName = txtName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
