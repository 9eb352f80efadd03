using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Prints the team tracking forms of a team event: one page for each team checked (all of
    /// them at first), in seeding order, or with nothing checked a blank form.
    /// </summary>
    public partial class PrintTeamTrackingForm : Form
    {
        private readonly TeamEvent m_event;

        public PrintTeamTrackingForm(TeamEvent ev)
        {
            m_event = ev;
            InitializeComponent();
            FontFixer.FixFonts(this);
            Text = Strings.TeamTrackingPrintDocument_TeamTrackingForm;
            lblEvent.Text = EventNameBuilder.Build(ev);
            foreach (Team t in SeedOrder.Sort(ev).OfType<Team>())
                lbTeams.Items.Add(t, true);
        }

        /// <summary>
        /// The teams checked, in the list's order; null (a blank form) when none is.
        /// </summary>
        private List<Team> CheckedTeams()
        {
            List<Team> teams = lbTeams.CheckedItems.Cast<Team>().ToList();
            return teams.Count == 0 ? null : teams;
        }

        private void lbTeams_Format(object sender, ListControlConvertEventArgs e)
        {
            Team t = e.ListItem as Team;
            if (t != null)
                e.Value = t.Name;
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            if (PrintUtil.PrintDocument(new TeamTrackingPrintDocument(m_event, CheckedTeams())))
                DialogResult = DialogResult.OK;
        }

        private void butPreview_Click(object sender, EventArgs e)
        {
            PrintUtil.PrintDocumentWithPreview(new TeamTrackingPrintDocument(m_event, CheckedTeams()));
        }
    }
}
