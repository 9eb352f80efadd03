/*
 * Prints a round's pool scores as a portrait document, one block per pool, each with a header
 * strip (pool number, strip and time, referees) above a score grid of names, affiliations, the
 * bout matrix and result totals. The constructor snapshots the pools and builds the report header.
 * OnBeginPrint resets the paging state, and each OnPrintPage call draws as many whole pools as
 * fit. m_curPool carries the next undrawn pool from one page to the next. RenderPoolHeader and
 * RenderPoolGrid draw one pool at a position supplied by OnPrintPage.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using ValneTix;
using ValneTix.Model.Core;
using ValneTix.UI.Reports;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing
{
    /// <summary>
    /// Document for printing pool sheets
    /// </summary>
    internal class PoolSummaryPrintDoc : PrintDocument
    {
        /// <summary>
        /// Array copy of the round's pools taken once at construction, so paging indexes a fixed
        /// sequence.
        /// </summary>
        private PoolData[] m_pools;
        private ReportHeader m_header;
        /// <summary>
        /// Set on every OnBeginPrint from the print action and passed to PrintUtil when computing
        /// the page rectangle.
        /// </summary>
        private bool m_bPreview;

        private bool m_bShowRef;
        private bool m_bShowClubs;
        private bool m_bShowDivs;
        private bool m_bShowCountries;
        /// <summary>
        /// Zero-based count of pages already printed in the current job; zero selects the full
        /// header and the footer.
        /// </summary>
        private int m_pageNum;
        /// <summary>
        /// Index of the next pool to draw; it persists between OnPrintPage calls so a pool that did
        /// not fit is drawn first on the following page.
        /// </summary>
        private int m_curPool;

        /// <summary>
        /// Create a pool summary document
        /// </summary>
        /// <param name="pr"></param>
        public PoolSummaryPrintDoc(PoolRound pr, bool bShowRef, bool bShowClubs, bool bShowDivs, bool bShowCountries)
        {
            // Snapshot of the pools, so pools added to the round afterwards are not printed by
            // this document.
            m_pools = pr.Pools.ToArray();

            m_bShowRef = bShowRef;
            m_bShowClubs = bShowClubs;
            m_bShowDivs = bShowDivs;
            m_bShowCountries = bShowCountries;

            // The header supplies the title, reused as the document name, and the document number
            // printed in the first-page footer.
            m_header = Report.GetEventReportHeader(Strings.PoolSummaryPrintDoc_PoolScores, "FE_FIE_0007", pr.ParentEvent);
            this.DocumentName = m_header.Title;
        }

        /// <summary>
        /// OnBeginPrint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // The preview flag is recomputed per job, because the same document can be previewed
            // and then printed.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                m_bPreview = true;
            }
            else
            {
                m_bPreview = false;
            }

            // Both counters must be reset here; otherwise a second job on this object would start
            // at the last pool and print no pools.
            m_pageNum = 0;
            m_curPool = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev)
        {
            // Forced on every page, since the layout uses fixed portrait widths.
            ev.PageSettings.Landscape = false;
            base.OnQueryPageSettings(ev);
        }

        /// <summary>
        /// Static and shared by every instance; fills matrix cells where GetBout returns null for
        /// the pair.
        /// </summary>
        private static Brush s_withdrawBrush = new HatchBrush(HatchStyle.DiagonalCross, Color.Gray, Color.LightGray);

        /// <summary>
        /// OnPrintPage
        /// </summary>
        /// <param name="ppea"></param>
        protected override void OnPrintPage(PrintPageEventArgs ppea)
        {
            // All positions below are measured from this rectangle's left and top edges.
            RectangleF rcPage = PrintUtil.GetPageRectanglePortrait(ppea, m_bPreview);
            float left = rcPage.Left;
            float yPos = rcPage.Top;

            // The first page gets the full document header, which returns the new y position;
            // later pages get a one-line header whose height is added.
            if (m_pageNum == 0)
            {
                yPos = PrintUtil.PrintDocumentHeader(ppea.Graphics, m_header, left, yPos, rcPage.Right);
            }
            else
            {
                // m_pageNum is zero-based, so the header shows the one-based page number, e.g. 2
                // on the second call.
                yPos += PrintUtil.PrintOneLineHeader(ppea.Graphics, m_header, m_pageNum + 1, rcPage);
            }

            while (m_curPool < m_pools.Length)
            {
                PoolData pd = m_pools[m_curPool];

                // kHeaderHeight + name line + 1 line per pool mate
                float gridHeight = kHeaderHeight + 2 + (2 + pd.ActiveCompetitors.Count()) * kGridRowHeight;
                // Example: a pool of 6 active competitors needs 50 + 2 + 8 * 25 = 252 units; if
                // that passes the page bottom, the pool moves to the next page whole.
                if (yPos + gridHeight > rcPage.Bottom)
                {
                    // m_curPool is not advanced, so the next page starts with this same pool.
                    ppea.HasMorePages = true;
                    break;
                }

                RenderPoolHeader(ppea.Graphics, left, yPos, pd);

                // Two units of gap sit between the header strip and the grid; gridHeight already
                // includes them.
                yPos += 2;
                RenderPoolGrid(ppea.Graphics, left, yPos + kHeaderHeight, rcPage.Width, pd);

                // Advances by the full reserved height, leaving spare space below the grid before
                // the next pool.
                yPos += gridHeight;
                m_curPool++;
            }
            
            // only print footer on the first page
            if (m_pageNum == 0)
            {
                PrintUtil.PrintPageFooter(ppea.Graphics, 1, m_header.FIEDocumentNum, rcPage);
            }

            // Incremented after drawing, so the next call sees a non-zero value and prints the
            // short header.
            m_pageNum++;
        }

        /// <summary>
        /// Render the pool header cell
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="pd"></param>
        private void RenderPoolHeader(Graphics gfx, float xPos, float yPos, PoolData pd)
        {
            // Pool-number box is 60 by 50 (1.2 times kHeaderHeight by kHeaderHeight).
            RectangleF rcPool = new RectangleF(xPos, yPos, kHeaderHeight * 1.2f, kHeaderHeight);

            // pool number
            gfx.DrawRectangle(FTPens.ThinBlackPen, rcPool.X, rcPool.Y, rcPool.Width, rcPool.Height);

            // Text is shifted two units down inside the box; the box outline has already been
            // drawn at the unshifted position.
            rcPool.Offset(0, 2);
            PrintUtil.DrawStringInRect(gfx, false, pd.PoolNum.ToString(), rcPool, kFontSize * 3, true, false, FTStringAlign.CenterXY);

            // strip / time
            bool bHasTime = pd.ScheduledTime.HasValue;
            // With a scheduled time the 100-wide box is split into two halves of 25 (strip above,
            // time below); without one it spans the full 50.
            RectangleF rcStrip = new RectangleF(xPos + kHeaderHeight * 1.2f, yPos, 100, kHeaderHeight / (bHasTime ? 2f : 1f));
            gfx.DrawRectangle(FTPens.ThinBlackPen, rcStrip.X, rcStrip.Y, rcStrip.Width, bHasTime ? rcStrip.Height : kHeaderHeight);

            // An empty or null strip leaves the box outlined but empty.
            string strStrip = String.IsNullOrEmpty(pd.StripNum) ? "" : String.Format(Strings.PoolSummaryPrintDoc_StripNum, pd.StripNum);
            if (!String.IsNullOrEmpty(strStrip))
            {
                // Strip text is drawn at 14 when it shares the box with the time, and at 42 when
                // it fills the whole box.
                PrintUtil.DrawStringInRect(gfx, false, strStrip, rcStrip, (int)(kFontSize * (bHasTime ? 1f : 3f)), false, false, FTStringAlign.CenterXY);
            }

            if (bHasTime)
            {
                // Moves down by kGridRowHeight, which equals half of kHeaderHeight, so the time
                // box sits exactly below the strip box.
                rcStrip.Offset(0, kGridRowHeight);
                gfx.DrawRectangle(FTPens.ThinBlackPen, rcStrip.X, rcStrip.Y, rcStrip.Width, rcStrip.Height);

                PrintUtil.DrawStringInRect(gfx, false, !pd.ScheduledTime.HasValue ? String.Empty : pd.ScheduledTime.Value.ToShortTimeString(), rcStrip, kFontSize, false, false, FTStringAlign.CenterXY);
            }

            // referees
            float refLeft = xPos + kHeaderHeight * 1.2f + 100;
            // Referee box starts at xPos + 160 (60 + 100) and is always outlined, even when
            // referees are hidden.
            float refWidth = 240f;
            gfx.DrawRectangle(FTPens.ThinBlackPen, refLeft, yPos, refWidth, kHeaderHeight);

            if (m_bShowRef)
            {
                Font fntRef = FTFonts.GetSansSerifFont(10);
                gfx.DrawString(Strings.PoolSummaryPrintDoc_Referees, fntRef, Brushes.Black, refLeft + 2, yPos + 2);

                // Each referee string is the name followed by the affiliation text.
                if (pd.Referee1 != null || pd.Referee2 != null)
                {
                    string referee1 = (pd.Referee1 == null) ? null : NameBuilder.BuildName(pd.Referee1, false) + AffiliationBuilder.Build(pd.Referee1, true);
                    string referee2 = (pd.Referee2 == null) ? null : NameBuilder.BuildName(pd.Referee2, false) + AffiliationBuilder.Build(pd.Referee2, true);

                    // If only the second referee is set, it is shifted into the first slot so a
                    // lone name is always drawn in the single-name layout.
                    if (string.IsNullOrEmpty(referee1))
                    {
                        referee1 = referee2;
                        referee2 = null;
                    }

                    RectangleF rcRef = new RectangleF(refLeft, yPos + fntRef.Height, refWidth, kHeaderHeight - fntRef.Height);
                    // One referee is drawn at double font size in the area below the label; two
                    // are stacked on separate lines at normal size.
                    if (String.IsNullOrEmpty(referee2))
                    {
                        PrintUtil.DrawStringInRect(gfx, false, referee1, rcRef, kFontSize * 2, false, false, FTStringAlign.CenterXY);
                    }
                    else
                    {
                        PrintUtil.DrawStringInRect(gfx, false, referee1 + Environment.NewLine + referee2, rcRef, kFontSize, false, false, FTStringAlign.CenterXY);
                    }
                }
            }
        }

        /// <summary>
        /// Render the pool grid
        /// </summary>
        /// <param name="gfx"></param>
        /// <param name="xPos"></param>
        /// <param name="yPos"></param>
        /// <param name="xWidth"></param>
        /// <param name="pd"></param>
        private void RenderPoolGrid(Graphics gfx, float xPos, float yPos, float xWidth, PoolData pd)
        {
            // At least one column, so the matrix width division never divides by zero for an empty
            // pool.
            int numRows = Math.Max(1, pd.ActiveCompetitors.Count());

            float left = xPos;

            // the title columns
            RectangleF rcName = new RectangleF(left, yPos, 185, kGridRowHeight);
            left += 185;

            RectangleF rcAffiliation = new RectangleF(left, yPos, 100, kGridRowHeight);
            left += 100;

            RectangleF rcIndex = new RectangleF(left, yPos, 15, kGridRowHeight);
            left += 15;

            // the toughie columns
            float matrixLeft = left;
            float touchiesWidth = 290f / numRows;        // Note the subtlety here, usually the width of the touchies is fixed
            // in this grid we need to fit apart the grid horizontally to the space available.

            RectangleF rcTouchie = new RectangleF(left, yPos, touchiesWidth, kGridRowHeight);

            // Fixed widths are 185 + 100 + 15 + 290 + 15 + 145 = 750 units, whatever the pool
            // size; only the per-cell width varies.
            left += 290;

            RectangleF rcSep = new RectangleF(left, yPos, 15, kGridRowHeight);
            left += 15;

            float summingLeft = left;
            string[] columnLabels = { "V", "V/M", "TS", "TR", "Ind" };
            // Five summary columns share 145 units, 29 each.
            float summingWidth = 145f / columnLabels.Length;
            RectangleF rcResult = new RectangleF(left, yPos, summingWidth, kGridRowHeight);

            // title row
            gfx.FillRectangle(Brushes.LightGray, rcName);
            PrintUtil.DrawStringInRect(gfx, false, Strings.PoolSummaryPrintDoc_Name, rcName, kFontSize, true, false, FTStringAlign.CenterY);

            gfx.FillRectangle(Brushes.LightGray, rcAffiliation);
            PrintUtil.DrawStringInRect(gfx, false, Strings.PoolSummaryPrintDoc_Affiliation, rcAffiliation, kFontSize, true, false, FTStringAlign.CenterY);

            gfx.FillRectangle(Brushes.LightGray, rcIndex);
            PrintUtil.DrawStringInRect(gfx, false, "#", rcIndex, kFontSize, true, false, FTStringAlign.CenterXY);

            // column header
            for (int ii = 0; ii < numRows; ++ii)
            {
                gfx.FillRectangle(Brushes.LightGray, rcTouchie);
                PrintUtil.DrawStringInRect(gfx, false, (ii + 1).ToString(), rcTouchie, kFontSize, true, false, FTStringAlign.CenterXY);
                rcTouchie.Offset(touchiesWidth, 0);
            }

            gfx.FillRectangle(Brushes.LightGray, rcSep);

            for (int ii = 0; ii < columnLabels.Length; ++ii)
            {
                gfx.FillRectangle(Brushes.LightGray, rcResult);
                PrintUtil.DrawStringInRect(gfx, false, columnLabels[ii], rcResult, kFontSize, true, false, FTStringAlign.CenterXY);
                rcResult.Offset(summingWidth, 0);
            }

            // overall rectangle
            gfx.DrawRectangle(Pens.Black, xPos, yPos, xWidth, kGridRowHeight);

            // now write the rows
            // Lets move further down
            rcName.Offset(0, 26);
            rcAffiliation.Offset(0, 26);
            rcIndex.Offset(0, 26);
            // The header loop left rcTouchie past the last column; this returns it to the matrix
            // start and moves it to the first data row, 26 below the title row.
            rcTouchie.Offset(-numRows*touchiesWidth, 26);
            rcSep.Offset(0, 26);
            // Returns the result cell to the first summary column on the first data row.
            rcResult.Offset(-(columnLabels.Length * summingWidth), 26);

            // Top of the first data row, used later as the start of the vertical grid lines.
            var linesTop = rcName.Y;
            Competitor[] pa = pd.ActiveCompetitors.ToArray();

            for (int row = 0; row < pa.Length; ++row)
            {
                // Looked up on the parent round per competitor; a reason appends a label to the
                // name.
                Nullable<WDXReason> wdx = pd.ParentRound.GetWDXReason(pa[row]);
                string name = NameBuilder.BuildName(pa[row], true) + " " + GetWDXString(wdx);

                // Trim drops the trailing space added when there is no withdrawal label; whether a
                // reason exists is passed to DrawStringInRect as a flag.
                PrintUtil.DrawStringInRect(gfx, false, name.Trim(), rcName, kFontSize, false, wdx.HasValue, FTStringAlign.CenterY);

                // Each hidden part is passed as null, so the affiliation text contains only the
                // parts enabled in the constructor.
                string strAffil = AffiliationBuilder.Build(
                    m_bShowClubs ? pa[row].Club1 : null,
                    m_bShowClubs ? pa[row].Club2 : null,
                    m_bShowDivs  ? pa[row].Division : null,
                    m_bShowCountries ? pa[row].Country : null,
                    false);

                PrintUtil.DrawStringInRect(gfx, false, strAffil, rcAffiliation, kFontSize, false, false, FTStringAlign.CenterY);

                // Row numbers are one-based and match the column header numbers, so row i meets
                // column i on the diagonal.
                gfx.FillRectangle(Brushes.LightGray, rcIndex);
                PrintUtil.DrawStringInRect(gfx, false, (row + 1).ToString(), rcIndex, kFontSize, true, false, FTStringAlign.CenterXY);

                for (int col = 0; col < numRows; ++col)
                {
                    // A competitor does not fence themselves, so the diagonal cell is filled gray
                    // with no score.
                    if (col == row)
                    {
                        gfx.FillRectangle(Brushes.Gray, rcTouchie);
                    }
                    else
                    {
                        Bout bout = pd.GetBout(pa[row], pa[col]);
                        // No bout for the pair gives a hatched cell instead of a score.
                        if (bout == null)
                        {
                            // the individual is not bouting
                            // so this person is exempted or a no-remplacant
                            gfx.FillRectangle(ValneTix.UI.Printing.PoolSummaryPrintDoc.s_withdrawBrush, rcTouchie);
                        }
                        else
                        {
                            // Shows the row competitor's own score for the bout; a null score
                            // leaves the cell blank.
                            BoutScore bs = bout.GetScore(pa[row]);
                            if (bs != null)
                            {
                                PrintUtil.DrawStringInRect(gfx, false, bs.VDScore, rcTouchie, kFontSize, true, false, FTStringAlign.CenterXY);
                            }
                        }
                    }

                    rcTouchie.Offset(rcTouchie.Width, 0);
                }

                // Rewinds across all numRows cells advanced in the column loop, ready for the next
                // row.
                rcTouchie.Offset(-(numRows * touchiesWidth), 0);
                gfx.FillRectangle(Brushes.LightGray, rcSep);

                // Totals are drawn only for a non-null, valid result; otherwise the five summary
                // cells stay blank and rcResult does not move.
                PoolResult pr = pd.GetResult(pa[row]);

                // the results part
                if (pr != null && pr.Valid)
                {
                    PrintUtil.DrawStringInRect(gfx, false, pr.Victories.ToString(), rcResult, kFontSize, true, false, FTStringAlign.CenterXY);
                    rcResult.Offset(rcResult.Width, 0);

                    PrintUtil.DrawStringInRect(gfx, false, pr.WinPercentage.ToString("0.00"), rcResult, kFontSize, true, false, FTStringAlign.CenterXY);
                    rcResult.Offset(rcResult.Width, 0);

                    PrintUtil.DrawStringInRect(gfx, false, pr.TouchesScored.ToString(), rcResult, kFontSize, true, false, FTStringAlign.CenterXY);
                    rcResult.Offset(rcResult.Width, 0);

                    PrintUtil.DrawStringInRect(gfx, false, pr.TouchesReceived.ToString(), rcResult, kFontSize, true, false, FTStringAlign.CenterXY);
                    rcResult.Offset(rcResult.Width, 0);

                    PrintUtil.DrawStringInRect(gfx, false, pr.Indicator.ToString(), rcResult, kFontSize, true, false, FTStringAlign.CenterXY);
                    // Undoes the four advances above, so rcResult is back at the first summary
                    // column; adding or removing a column means changing this count too.
                    rcResult.Offset(-4 * rcResult.Width, 0);
                }

                // A light separator across the full grid width under each data row.
                gfx.DrawLine(Pens.LightGray, xPos, rcName.Bottom, xPos + xWidth, rcName.Bottom);
                rcName.Offset(0, kGridRowHeight);
                rcAffiliation.Offset(0, kGridRowHeight);
                rcIndex.Offset(0, kGridRowHeight);
                rcTouchie.Offset(0, kGridRowHeight);
                rcSep.Offset(0, kGridRowHeight);
                rcResult.Offset(0, kGridRowHeight);
            }

            // do the vertical streaks of the grid.
            // doing the middle one, then the second last
            left = matrixLeft + touchiesWidth;
            // numRows - 1 interior lines, one between each pair of matrix columns, e.g. 6 lines
            // for 7 competitors.
            for (int ii = 0; ii < numRows - 1; ++ii)
            {
                gfx.DrawLine(Pens.LightGray, left, linesTop, left, linesTop + numRows * kGridRowHeight);
                left += touchiesWidth;
            }

            // beginning of pointsLeft
            left = summingLeft + summingWidth;
            // Four interior lines separate the five summary columns.
            for (int ii = 0; ii < columnLabels.Length - 1; ++ii)
            {
                gfx.DrawLine(Pens.LightGray, left, linesTop, left, linesTop + numRows * kGridRowHeight);
                left += summingWidth;
            }
        }

        /// <summary>
        /// Maps a withdrawal reason to its localized label; no reason, or any other reason value,
        /// gives an empty string.
        /// </summary>
        private static string GetWDXString(Nullable<WDXReason> wdx)
        {
            if (wdx.HasValue)
            {
                if (wdx.Value == WDXReason.Withdrawn)
                {
                    return Strings.PoolSummaryPrintDoc_Withdrawn;
                }

                if (wdx.Value == WDXReason.Excluded)
                {
                    return Strings.PoolSummaryPrintDoc_Excluded;
                }

                if (wdx.Value == WDXReason.NoShow)
                {
                    return Strings.PoolSummaryPrintDoc_NoShow;
                }
            }

            return "";
        }
        
        // The width of the header block above the totals
        private const int kFontSize = 14;
        private const float kHeaderWidth = 400;
        /// <summary>
        /// Height of each pool's header strip; the pool-number box width and grid row height are
        /// derived from it.
        /// </summary>
        private const float kHeaderHeight = 50;
        /// <summary>
        /// 25 units, half the header height, which lets the strip and time boxes each take one row
        /// height.
        /// </summary>
        private const float kGridRowHeight = ( kHeaderHeight / 2f );
    }
}
