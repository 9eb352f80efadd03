/*
 * Shows the outcome of a pool round from a PoolPromoter in a read-only, unsortable grid. Promoted
 * competitors come first, then eliminated ones shaded light coral, then withdrawn, excluded or
 * absent ones shaded light gray. The grid is built on Load and rebuilt by UpdateForm whenever the
 * promotion count is changed through ChangePromotionForm. The form implements ICompetitorVisitor
 * so that the name cell of an excluded or absent competitor shows individual or team wording.
 * Print and Save both send the current grid out under the same report header.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    internal partial class PoolRoundResultsForm : Form, ICompetitorVisitor
    {
        public PoolRoundResultsForm(PoolPromoter promoter)
        {
            m_promoter = promoter;
            InitializeComponent();
            FontFixer.FixFonts(this);
        }

        private void PoolRoundResultsForm_Load(object sender, EventArgs e)
        {
            // The grid manager is created here rather than in the constructor, so until Load runs
            // m_gridMgr is null and UpdateForm does nothing.
            m_gridMgr = new GridManager();
            m_gridMgr.InitialzeGrid(gridSeeding, false, false, GridManager.GridFontSize.Small);
            m_gridMgr.AddTextColumn(GridColumnID.Seed, Strings.GridColumnHeader_Seed, "");
            m_gridMgr.AddTextColumn(GridColumnID.FullName, Strings.GridColumnHeader_Name, "");
            m_gridMgr.AddTextColumn(GridColumnID.PoolVictories, "V", "");
            m_gridMgr.AddTextColumn(GridColumnID.PoolPercentage, "V / M", "");
            m_gridMgr.AddTextColumn(GridColumnID.PoolTS, "TS", "");
            m_gridMgr.AddTextColumn(GridColumnID.PoolTR, "TR", "");
            m_gridMgr.AddTextColumn(GridColumnID.PoolInd, "Ind", "");
            m_gridMgr.AddTextColumn(GridColumnID.PoolStatus, Strings.GridColumnHeader_Status, "");

            m_gridMgr.SetColumnAlignment(GridColumnID.PoolPercentage, DataGridViewContentAlignment.MiddleRight);
            m_gridMgr.SetColumnAlignment(GridColumnID.PoolTS, DataGridViewContentAlignment.MiddleRight);
            m_gridMgr.SetColumnAlignment(GridColumnID.PoolTR, DataGridViewContentAlignment.MiddleRight);
            m_gridMgr.SetColumnAlignment(GridColumnID.PoolInd, DataGridViewContentAlignment.MiddleRight);
            m_gridMgr.SetColumnAlignment(GridColumnID.PoolStatus, DataGridViewContentAlignment.MiddleRight);

            m_gridMgr.SetColumnRequired(GridColumnID.Seed);
            m_gridMgr.SetColumnRequired(GridColumnID.FullName);
            m_gridMgr.SetColumnRequired(GridColumnID.PoolVictories);
            m_gridMgr.SetColumnRequired(GridColumnID.PoolPercentage);
            m_gridMgr.SetColumnRequired(GridColumnID.PoolTS);
            m_gridMgr.SetColumnRequired(GridColumnID.PoolTR);
            m_gridMgr.SetColumnRequired(GridColumnID.PoolInd);
            m_gridMgr.SetColumnRequired(GridColumnID.PoolStatus);

            m_gridMgr.SetGridUnsortable();

            this.UpdateForm();
        }

        private void UpdateForm()
        {
            if (m_gridMgr == null)
                return;

            // The label shows how many competitors advance, taken from the same Promoted sequence
            // that fills the first block of rows.
            lblPromote.Text = m_promoter.Promoted.Count().ToString();
            this.RefreshLists();
        }

        private void RefreshLists()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();

            foreach (TempPoolResult res in m_promoter.Promoted)
            {
                DataGridViewRow row = m_gridMgr.CreateRow(res);
                this.UpdateRow(row, res);
                m_gridMgr.SetCellValue(row, GridColumnID.PoolStatus, Strings.PoolRoundResultsForm_Advance);
                rows.Add(row);
            }

            foreach (TempPoolResult res in m_promoter.Eliminated)
            {
                DataGridViewRow row = m_gridMgr.CreateRow(res);
                this.UpdateRow(row, res);
                m_gridMgr.SetCellValue(row, GridColumnID.PoolStatus, Strings.PoolRoundResultsForm_Eliminated);
                rows.Add(row);
                this.SetRowColor(row, Color.LightCoral);
            }

            foreach (TempPoolResult res in m_promoter.WDXCompetitors)
            {
                DataGridViewRow row = m_gridMgr.CreateRow(res);
                this.UpdateWDXRow(row, res);
                rows.Add(row);
                this.SetRowColor(row, Color.LightGray);
            }

            // The scroll position is captured before the rows are cleared, so the view stays in
            // place after a rebuild. The value is -1 when no row is displayed, and in that case it
            // is not restored.
            int currTopRow = gridSeeding.FirstDisplayedScrollingRowIndex;
            gridSeeding.Rows.Clear();
            gridSeeding.Rows.AddRange(rows.ToArray());
            if (currTopRow != -1)
                gridSeeding.FirstDisplayedScrollingRowIndex = currTopRow;

            m_gridMgr.ResizeColumnsToContents();
        }

        private void UpdateRow(DataGridViewRow row, TempPoolResult res)
        {
            Competitor c = ((PoolResult)res).Competitor;
            // The seed shown excludes byes. For example, SeedOut 5 with 2 byes displays as 3, and
            // a tie flag is kept. A competitor who did not finish shows "DNF" in place of a
            // number.
            Seed seed = new Seed(res.SeedOut.Value - m_promoter.NumByes, res.SeedOut.Tie);
            if (res.SeedOut.DidNotFinish)
                seed = new Seed("DNF");
            m_gridMgr.SetCellValue(row, GridColumnID.Seed, seed.ToString());
            m_gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.BuildName(c, false));
            m_gridMgr.SetCellValue(row, GridColumnID.PoolVictories, ((PoolResult)res).Victories.ToString());
            m_gridMgr.SetCellValue(row, GridColumnID.PoolPercentage, ((PoolResult)res).WinPercentage.ToString("0.00"));
            m_gridMgr.SetCellValue(row, GridColumnID.PoolTS, ((PoolResult)res).TouchesScored.ToString());
            m_gridMgr.SetCellValue(row, GridColumnID.PoolTR, ((PoolResult)res).TouchesReceived.ToString());
            // This format puts an explicit sign on the indicator, so +5, -3 and 0 display as "+5",
            // "-3" and "0".
            m_gridMgr.SetCellValue(row, GridColumnID.PoolInd, ((PoolResult)res).Indicator.ToString("+#;-#;0"));
        }

        private void UpdateWDXRow(DataGridViewRow row, TempPoolResult res)
        {
            Competitor c = ((PoolResult)res).Competitor;

            // Every competitor in WDXCompetitors must have a reason recorded in the pool round.
            // Otherwise the whole refresh stops with this exception.
            WDXReason? reason = m_promoter.PoolRound.GetWDXReason(((PoolResult)res).Competitor);
            if (reason == null)
                throw new Exception("WDXReason is null for WDX competitor!");

            Seed seed = new Seed(res.SeedOut.Value - m_promoter.NumByes, res.SeedOut.Tie);
            if (res.SeedOut.DidNotFinish)
                seed = new Seed("DNF");
            m_gridMgr.SetCellValue(row, GridColumnID.Seed, seed.ToString());
            m_gridMgr.SetCellValue(row, GridColumnID.PoolVictories, "");
            m_gridMgr.SetCellValue(row, GridColumnID.PoolPercentage, "");
            m_gridMgr.SetCellValue(row, GridColumnID.PoolTS, "");
            m_gridMgr.SetCellValue(row, GridColumnID.PoolTR, "");
            m_gridMgr.SetCellValue(row, GridColumnID.PoolInd, "");
            if (reason.Value == WDXReason.Withdrawn)
            {
                m_gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.BuildName(c, false));
            }
            else
            {
                // For a reason other than Withdrawn, the competitor's name is replaced with fixed
                // text from VisitIndividual or VisitTeam, and the reason is passed as the first
                // visitor argument.
                m_gridMgr.SetCellValue(row, GridColumnID.FullName, c.AcceptVisitor(this, reason.Value) as string);
            }

            // Any reason other than Withdrawn or Excluded is reported as a failure to appear.
            if (reason.Value == WDXReason.Withdrawn)
                m_gridMgr.SetCellValue(row, GridColumnID.PoolStatus, Strings.PoolRoundResultsForm_Withdrew);
            else if (reason.Value == WDXReason.Excluded)
                m_gridMgr.SetCellValue(row, GridColumnID.PoolStatus, Strings.PoolRoundResultsForm_Excluded);
            else
                m_gridMgr.SetCellValue(row, GridColumnID.PoolStatus, Strings.PoolRoundResultsForm_FailedToAppear);
        }

        #region ICompetitorVisitor Members

        /// <summary>
        /// args[0] must be a WDXReason, because UpdateWDXRow passes it as the only argument.
        /// Reasons other than Excluded produce the scratched wording.
        /// </summary>
        public object VisitIndividual(Individual ind, params object[] args)
        {
            if ((WDXReason)args[0] == WDXReason.Excluded)
                return Strings.General_FencerExcluded;
            return Strings.General_FencerScratched;
        }

        public object VisitTeam(Team t, params object[] args)
        {
            if ((WDXReason)args[0] == WDXReason.Excluded)
                return Strings.General_TeamExcluded;
            return Strings.General_TeamScratched;
        }

        #endregion

        private void SetRowColor(DataGridViewRow row, Color c)
        {
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.Seed, c);
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.FullName, c);
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolVictories, c);
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolPercentage, c);
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolTS, c);
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolTR, c);
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolInd, c);
            m_gridMgr.SetCellBackgroundColor(row, GridColumnID.PoolStatus, c);
        }

        private void butChange_Click(object sender, EventArgs e)
        {
            // The dialog opens with the total competitor count and the number currently promoted.
            // Cancelling leaves the promoter unchanged, and the using block disposes the dialog
            // either way.
            using (ChangePromotionForm dlg = new ChangePromotionForm(m_promoter.NumCompetitors, m_promoter.Promoted.Count()))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The new count is applied to the promoter before the rebuild, so the label
                    // and the row split both reflect the change.
                    m_promoter.PromoteNumber(dlg.NumToPromote);
                    this.UpdateForm();
                }
            }
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            // Print and Save build an identical header, so the printed and saved reports carry the
            // same title and event details.
            ReportHeader header = Report.GetEventReportHeader(Strings.PoolRoundResultsForm_PoolRoundResults, "FE_FIE_0008", m_promoter.PoolRound.ParentEvent);

            m_gridMgr.Print(header, 1, DefaultPrintSettings.Seeding);
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            ReportHeader header = Report.GetEventReportHeader(Strings.PoolRoundResultsForm_PoolRoundResults, "FE_FIE_0008", m_promoter.PoolRound.ParentEvent);
            m_gridMgr.Save(header);
        }

        /// <summary>
        /// This promoter is set once in the constructor and is read by every refresh, the change
        /// dialog and the report header.
        /// </summary>
        PoolPromoter m_promoter;
        GridManager m_gridMgr;
    }
}
