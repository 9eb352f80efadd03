/*
 * A dialog for choosing which pools of a round to print, and how, which then hands a
 * PoolPrintDocument to PrintUtil. Its checkboxes start from static fields tagged with
 * FTPreference, so the choices carry over between instances of the dialog. On Print, SavePrefs
 * copies the current control states back into those statics before the document is built. The pool
 * list box and m_pools are filled in the same order, so a checked index in the box maps straight
 * to a pool. ApplyFIESettings rewrites several of the statics and affects only dialogs opened
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Common;
using ValneTix.UI.Printing;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    internal partial class PrintPoolsForm : Form
    {
        private PoolRound m_poolRound;
        /// <summary>
        /// Kept index-aligned with lbPools.Items; butPrint_Click looks pools up by list box index.
        /// </summary>
        private List<PoolData> m_pools;

        public PrintPoolsForm(PoolRound poolRound, PoolData singlePool, bool bHasDivs, bool bHasRatings)
        {
            m_poolRound = poolRound;

            InitializeComponent();
            FontFixer.FixFonts(this);
            m_pools = new List<PoolData>();
            // With a single pool given, only that pool is listed and the round's other pools are
            // ignored.
            if (singlePool != null)
            {
                m_pools.Add(singlePool);
                lbPools.Items.Add(String.Format(Strings.General_PoolNum, singlePool.PoolNum));
                lbPools.SelectAll();
            }
            else
            {
                foreach (PoolData pd in poolRound.Pools)
                {
                    m_pools.Add(pd);
                    lbPools.Items.Add(String.Format(Strings.General_PoolNum, pd.PoolNum));
                }
                lbPools.SelectAll();
            }

            // The "Omit" boxes are inverted views of the stored flags: s_bPrintTotalsCols = true
            // leaves chkOmitTotals unchecked.
            rbLandscape.Checked = s_bPrintLandscape;
            rbPortrait.Checked = !s_bPrintLandscape;
            chkShowRatings.Checked = s_bPrintRatings;
            chkOmitTotals.Checked = !s_bPrintTotalsCols;
            chkOmitBouts.Checked = !s_bPrintBouts;
            chkPrintClubs.Checked = s_bPrintClubs;
            chkPrintDivs.Checked = s_bPrintDivisions;
            chkPrintCountries.Checked = s_bPrintCountries;
            
            // This runs after the saved preferences are applied, so a saved true can't show for an
            // event without divisions or ratings. SavePrefs later stores the cleared value.
            if (!bHasDivs)
            {
                chkPrintDivs.Enabled = false;
                chkPrintDivs.Checked = false;
            }
            if (!bHasRatings)
            {
                chkShowRatings.Enabled = false;
                chkShowRatings.Checked = false;
            }
        }

        private void butSelAll_Click(object sender, EventArgs e)
        {
            lbPools.SelectAll();
        }

        private void butSelNone_Click(object sender, EventArgs e)
        {
            lbPools.SelectNone();
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            // With nothing checked, a message is shown and DialogResult stays unset, so the dialog
            // remains open.
            if (lbPools.CheckedItems.Count == 0)
            {
                MessageBox.Show(Strings.PrintPoolsForm_SelectPool, Strings.PrintPoolsForm_PrintPools);
                return;
            }

            List<PoolData> selectedPools = new List<PoolData>();

            // Example: with four pools listed and entries 1 and 3 checked, m_pools[1] and
            // m_pools[3] are printed.
            foreach (int i in lbPools.CheckedIndices)
            {
                PoolData pd = m_pools[i];
                selectedPools.Add(pd);
            }

            // The preferences are stored before printing so that the next dialog opens with these
            // choices.
            SavePrefs();

	        // The header text comes from the event: the tournament name, the built event name, the
	        // short date and the event code.
	        PrintUtil.PrintDocument(new PoolPrintDocument(selectedPools, m_poolRound.ParentEvent.ParentTournament.Name,
		        EventNameBuilder.Build(m_poolRound.ParentEvent), m_poolRound.ParentEvent.DateAndTime.ToShortDateString(),
		        EventNameBuilder.BuildEventCode(m_poolRound.ParentEvent, true))
	        {
		        PrintLandscape = rbLandscape.Checked,
		        PrintRatings = chkShowRatings.Checked,
		        PrintTotalsCols = !chkOmitTotals.Checked,
		        PrintBouts = !chkOmitBouts.Checked,
		        PrintClubs = chkPrintClubs.Checked,
		        PrintCountries = chkPrintCountries.Checked,
		        PrintDivisions = chkPrintDivs.Checked,
	        });
	        // Setting DialogResult closes the form when it is shown with ShowDialog.
	        DialogResult = DialogResult.OK;
        }

        private void SavePrefs()
        {
            s_bPrintLandscape = rbLandscape.Checked;
            s_bPrintRatings = chkShowRatings.Checked;
            s_bPrintTotalsCols = !chkOmitTotals.Checked;
            s_bPrintBouts = !chkOmitBouts.Checked;
            s_bPrintClubs = chkPrintClubs.Checked;
            s_bPrintDivisions = chkPrintDivs.Checked;
            s_bPrintCountries = chkPrintCountries.Checked;
        }
        /// <summary>
        /// Changes only the statics; landscape and bout printing keep their current values.
        /// </summary>
        public static void ApplyFIESettings()
        {
            s_bPrintRatings = false;
            s_bPrintTotalsCols = false;
            s_bPrintClubs = false;
            s_bPrintDivisions = false;
            s_bPrintCountries = true;
        }
        /// <summary>
        /// Defaults: portrait; ratings, clubs, divisions and countries off; totals columns and
        /// bouts on. The bouts flag is stored under the key "PrintBoutOrder".
        /// </summary>
        [FTPreference("PoolPrinting", "PrintRatings")]
        private static bool s_bPrintRatings = false;
        [FTPreference("PoolPrinting", "PrintLandscape")]
        private static bool s_bPrintLandscape = false;
        [FTPreference("PoolPrinting", "PrintTotalsCols")]
        private static bool s_bPrintTotalsCols = true;
        [FTPreference("PoolPrinting", "PrintBoutOrder")]
        private static bool s_bPrintBouts = true;
        [FTPreference("PoolPrinting", "PrintClubs")]
        private static bool s_bPrintClubs = false;
        [FTPreference("PoolPrinting", "PrintDivisions")]
        private static bool s_bPrintDivisions = false;
        [FTPreference("PoolPrinting", "PrintCountries")]
        private static bool s_bPrintCountries = false;
    }
}
