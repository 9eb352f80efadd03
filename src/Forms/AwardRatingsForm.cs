/*
 * Shows the ratings a RatingAwarder proposes for an event and lets the user change the event class
 * or mark the event as not rated. The constructor copies the awarder's settings into the controls.
 * Each change to the class combo box or the not-rated box is written straight back to the shared
 * awarder, and UpdateAwardList then asks it again for proposed ratings and rebuilds the list. The
 * awarder is changed in place, so the caller sees the last settings chosen whichever button closes
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using ValneTix;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.UI.Forms
{
    partial class AwardRatingsForm : Form
    {
        private IUnitOfWork m_uow;
        
        private RatingAwarder m_awarder;

        public AwardRatingsForm(IUnitOfWork uow, RatingAwarder awarder)
        {
            m_uow = uow;
            m_awarder = awarder;
            InitializeComponent();
            FontFixer.FixFonts(this);

            // populate the combo box
            foreach (string s in EventClassificationChart.GetGroupNames())
            {
                cbClass.Items.Add(s);
            }
            // Setting these controls after InitializeComponent can raise their change handlers,
            // which write the same values back and refresh the list. The explicit UpdateAwardList
            // call below covers the case where neither value actually changes.
            cbClass.SelectedItem = awarder.EventClass;
            lblClass.Text = awarder.EventClass;
            chkNotRated.Checked = awarder.Unsanctioned;
            // Class choice stays disabled for unrated events, the same rule
            // chkNotRated_CheckedChanged applies later.
            cbClass.Enabled = !awarder.Unsanctioned;

            UpdateAwardList();
        }

        private void UpdateAwardList()
        {
            lbAwards.Items.Clear();
            Dictionary<Individual, WeaponRating> awards = m_awarder.GetProposedRatings(m_uow);

            // An empty result still gives the list one line, so the box never looks blank.
            if (awards.Count == 0)
            {
                lbAwards.Items.Add("No classifications awarded or renewed.");
            }
            else
            {
                ValueSortedDictionary<Individual, WeaponRating> dict = new ValueSortedDictionary<Individual, WeaponRating>();
                dict.Ascending = true;
                foreach (KeyValuePair<Individual, WeaponRating> pair in awards)
                {
                    dict.Add(pair.Key, pair.Value);
                }

                // Enumerating dict yields the fencers in its ascending sorted order. Each fencer's
                // awarded rating is then read back from awards by key.
                foreach (Individual fencer in dict)
                {
                    WeaponRating fencerClass = fencer.RatingInEvent;
                    WeaponRating awardedClass = awards[fencer];
                    string awardText;
                    // A fencer whose current rating has the same rank as the award "renews" it. A
                    // fencer with no current rating, or a different rank, "earns" it, so a null
                    // RatingInEvent always gives "earns".
                    if (fencerClass != null && fencerClass.Rank == awardedClass.Rank)
                    {
                        awardText = @"renews";
                    }
                    else
                    {
                        awardText = @"earns";
                    }

                    string line = string.Format(@"{0} {1} {2}", NameBuilder.BuildName(fencer, false), awardText, awardedClass);
                    lbAwards.Items.Add(line);
                }
            }
        }

        private void chkNotRated_CheckedChanged(object sender, EventArgs e)
        {
            m_awarder.Unsanctioned = chkNotRated.Checked;
            cbClass.Enabled = !chkNotRated.Checked;
            UpdateAwardList();
        }

        private void cbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because only strings from GetGroupNames are added to the combo box.
            m_awarder.EventClass = (string) cbClass.SelectedItem;
            UpdateAwardList();
        }

        private void butRatingsChart_Click(object sender, EventArgs e)
        {
            try
            {
                // The chart XML is turned into an HTML file in the temp folder, overwriting any
                // earlier copy, and that file is opened through Process.Start.
                string chartPath = PathManager.LocateDataFile("EventClassificationChart.xml");
                string tempPath = Path.Combine(Path.GetTempPath(), "EventClassChart.html");
                XslTransformer.Transform(chartPath, tempPath, "ClassChartToHtml.xslt");
                Process p = Process.Start(tempPath);
            }
            catch
            {
                // A failure in any step, whether locating, transforming or opening, ends here with
                // the same message.
                UIUtil.ShowError("Unable to find the USFA Event Classification chart.", "ClassChart");
            }
        }
    }
}
