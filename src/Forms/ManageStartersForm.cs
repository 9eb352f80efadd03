using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Picks which members of a school team's roster fence for it (the starters); the others stay
    /// on the roster. The starters are given in Starters once the form closed with OK.
    /// </summary>
    public partial class ManageStartersForm : Form
    {
        private readonly Team m_team;
        private readonly List<EventFencer> m_starters = new List<EventFencer>();

        public ManageStartersForm(Team t)
        {
            m_team = t;
            InitializeComponent();
            FontFixer.FixFonts(this);
            lblTeam.Text = t.Name;
            foreach (EventFencer ef in t.TeamMembers)
                lbMembers.Items.Add(ef, ef.IsStarter);
        }

        /// <summary>
        /// The members checked as starters.
        /// </summary>
        public IEnumerable<EventFencer> Starters
        {
            get { return m_starters; }
        }

        private void lbMembers_Format(object sender, ListControlConvertEventArgs e)
        {
            EventFencer ef = e.ListItem as EventFencer;
            if (ef != null)
                e.Value = NameBuilder.MakeLongName(ef.Fencer);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            if (lbMembers.CheckedItems.Count == 0)
            {
                UIUtil.ShowWarning(Strings.AddFencerForm_NoneChecked);
                return;
            }
            m_starters.Clear();
            m_starters.AddRange(lbMembers.CheckedItems.Cast<EventFencer>());
            DialogResult = DialogResult.OK;
        }
    }
}
