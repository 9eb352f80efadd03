/*
 * Builds the list from the pool's bout order: each order entry's two competitor numbers pick
 * competitors from the pool's active competitors, and only pairs for which the pool has a bout are
 * listed. Open and a double-click share one handler, which hands the selected bout's team match
 * and its list text to TeamMatchSetupForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Lists a relay team pool's bouts and opens the chosen one's team match (set up, or its
    /// scores once the round is finished).
    /// </summary>
    public partial class TeamMatchSelectionForm : Form
    {
        private readonly IUnitOfWork m_uow;
        private readonly PoolData m_pool;

        public TeamMatchSelectionForm(IUnitOfWork uow, PoolData pd)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            m_uow = uow;
            m_pool = pd;
            Text = string.Format(Strings.PoolControl_PoolNum, pd.PoolNum);
            butOpen.Text = pd.ParentRound.Finished ? Strings.TeamMatchSelectionForm_ViewScores : Strings.PoolControl_SetupTeamMatch;
            foreach (PoolBoutPair p in pd.BoutOrder.Bouts)
            {
                // Competitor numbers count from 1, so number 3 is ElementAt(2), the third active
                // competitor; a number beyond the count makes ElementAt throw.
                Competitor c1 = pd.ActiveCompetitors.ElementAt(p.CompetitorNum1 - 1);
                Competitor c2 = pd.ActiveCompetitors.ElementAt(p.CompetitorNum2 - 1);
                PoolBout b = pd.GetBout(c1, c2);
                // Pairs with no bout in the pool are left out of the list.
                if (b != null)
                    lbMatches.Items.Add(new ItemInList<PoolBout>(b, string.Format(Strings.TeamMatchSelectionForm_PoolBoutXvsY, NameBuilder.BuildName(c1, false), NameBuilder.BuildName(c2, false))));
            }
            // Selecting the first entry lets Open act at once; with an empty list Open does
            // nothing.
            if (lbMatches.Items.Count > 0)
                lbMatches.SelectedIndex = 0;
            butOpen.Click += butOpen_Click;
            lbMatches.DoubleClick += butOpen_Click;
        }

        private void butOpen_Click(object sender, EventArgs e)
        {
            var item = lbMatches.SelectedItem as ItemInList<PoolBout>;
            if (item == null)
                return;
            PoolBout b = item.Value;
            // A bout with no team match yet gets a new one built on it, to pass to the setup form.
            TeamMatch match = b.TeamMatch ?? new TeamMatch(b);
            using (var f = new TeamMatchSetupForm(m_uow, match, item.DisplayString, m_pool.ParentRound.Finished))
                f.ShowDialog(this);
        }
    }
}
