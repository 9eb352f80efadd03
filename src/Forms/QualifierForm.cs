using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Shows who qualifies from a finished qualifying event: each placed fencer with his place,
    /// marked as qualified or with the reason he is passed over. The number of qualification
    /// places can be changed. OK accepts the qualifiers, Cancel stops the finish.
    /// </summary>
    public partial class QualifierForm : Form
    {
        private readonly QualificationAwarder m_awarder;

        public QualifierForm(QualificationAwarder awarder)
        {
            m_awarder = awarder;
            InitializeComponent();
            FontFixer.FixFonts(this);

            lblRule.Text = "Qualification: " + awarder.Rule.Name;
            numPlaces.Maximum = Math.Max(1, awarder.Places.Count());
            numPlaces.Value = Math.Min(numPlaces.Maximum, awarder.NumToQualify);
            UpdateList();
        }

        private void UpdateList()
        {
            HashSet<Individual> qualifiers = new HashSet<Individual>(m_awarder.GetQualifiers());
            lbFencers.Items.Clear();
            foreach (Tuple<Individual, int> p in m_awarder.Places)
            {
                string reason = m_awarder.GetPassedOverReason(p.Item1);
                string note = qualifiers.Contains(p.Item1) ? Strings.FinalResultsReport_Qualified : (reason ?? "");
                lbFencers.Items.Add(string.Format("{0}. {1}{2}", p.Item2, NameBuilder.BuildName(p.Item1, true),
                                                  note.Length == 0 ? "" : " - " + note));
            }
            lblCount.Text = string.Format(Strings.QualifierForm_NumQualify, qualifiers.Count);
        }

        private void numPlaces_ValueChanged(object sender, EventArgs e)
        {
            m_awarder.NumToQualify = (int)numPlaces.Value;
            UpdateList();
        }
    }
}
