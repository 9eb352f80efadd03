using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing
{
    /// <summary>
    /// Print-pool-sheet renderer for 8.5" x 11" pages in portrait mode.
    /// </summary>
    internal class PrintPoolRendererPortrait : PrintPoolRendererBase, IPrintPoolRenderer
    {
        /// <summary>
        /// Constructs a new PrintPoolRendererPortrait.
        /// </summary>
        /// <param name="doc">The owning document.</param>
        /// <param name="ps">The page settings.</param>
        public PrintPoolRendererPortrait(PoolPrintDocument doc, PageSettings ps)
            : base(doc)
        {
            // Change page settings to portrait.
            ps.Landscape = false;
        }

        #region IPrintPoolRenderer Members

        /// <summary>
        /// Initializes the page rectangle.
        /// </summary>
        /// <param name="ppea">The PrintPageEventArgs.</param>
        /// <param name="bPreview">True if this print is for a print preview.</param>
        public void Initialize(PrintPageEventArgs ppea, bool bPreview)
        {
            // Store print page event arguments for standard subroutines.
            m_pageArgs = ppea;

            // Compute the page rectangle.
            m_pageRect = PrintUtil.GetPageRectanglePortrait(ppea, bPreview);
        }

        /// <summary>
        /// Renders the first page.
        /// </summary>
        /// <param name="pool">The pool to render.</param>
        /// <param name="tournName">The tournament name to print.</param>
        /// <param name="eventName">The event name to print.</param>
        /// <param name="eventDate">The date of the event to print.</param>
        /// <param name="eventCode">The code of the event to print.</param>
        public bool DrawFirstPage(PoolData pool, string tournName, string eventName, string eventDate, string eventCode)
        {
            // Start drawing at top of page rectangle.
            float y = m_pageRect.Y;

            // Draw the header area.
            RectangleF header = new RectangleF(m_pageRect.X, y, m_pageRect.Width, kHeaderHeight);
            // The header takes a fixed 75 units at the top. The score area follows with a fixed
            // 350, so the bout order gets whatever height remains.
            DrawHeader(m_pageArgs.Graphics, header, pool, tournName, eventName, eventDate, eventCode);
            y += header.Height;

            // Draw the score area.
            RectangleF area = new RectangleF(m_pageRect.X, y, m_pageRect.Width, kScoreAreaHeight);
            DrawScores(m_pageArgs.Graphics, area, pool);
            y += area.Height;

            // Skip past gap.
            y += kWarnBoutGap;

            // Draw the footer area.
            RectangleF footer = new RectangleF(m_pageRect.X, m_pageRect.Bottom - kBoutFooterGap, m_pageRect.Width, kBoutFooterGap);

            // Draw the bout order.
            float top = y;
            // Subtracting kBoutFooterGap again leaves a blank band between the last bout line and
            // the footer text.
            float bottom = footer.Top - kBoutFooterGap;
            RectangleF boutOrder = new RectangleF(m_pageRect.X, top, m_pageRect.Width, bottom - top);
            // The first page passes a start of 0, which makes DrawBoutOrder stop after
            // kMaxBoutsPerPage bouts. It returns true when bouts remain for a second page.
            bool morePages = DrawBoutOrder(m_pageArgs.Graphics, boutOrder, pool, 0);

            // Fill in page 1 footer if no overflow to page 2.
            if (!morePages)
            {
                // The referee and scorekeeper signature lines go only on the last printed page.
                // When the bout order overflows, DrawSecondPage draws them instead.
                DrawFooter(m_pageArgs.Graphics, footer);
            }

            // Return whether more pages should be printed.
            return morePages;
        }

        /// <summary>
        /// Renders the first page of a blank pool sheet.
        /// </summary>
        /// <param name="bpOpts">New pool sheet options.</param>
        public bool DrawBlankFirstPage(BlankPoolSheetOptions bpOpts)
        {
            // Temporarily store new blank pool options for use by other member functions.
            m_blankOpts = bpOpts;

            // Call ordinary DrawFirstPage but with null data.
            return DrawFirstPage(null, "", "", "", "");
        }
        /// <summary>
        /// Renders the second page.
        /// </summary>
        /// <param name="pool">The pool to render.</param>
        /// <param name="tournName">The tournament name to print.</param>
        /// <param name="eventName">The event name to print.</param>
        /// <param name="eventDate">The date of the event to print.</param>
        /// <param name="eventCode">The code of the event to print.</param>
        public void DrawSecondPage(PoolData pool, string tournName, string eventName, string eventDate, string eventCode)
        {
            // Start drawing at top of page rectangle.
            float y = m_pageRect.Y;

            // Create a page title.
            string title = string.Format(Strings.PrintPoolRendererPortrait_PageTitle,
                eventName, pool.PoolNum);

            // Print the title.
            y += PrintUtil.PrintOneLineHeader(m_pageArgs.Graphics, title, 2, null, m_pageRect);

            // Draw the bout order.
            RectangleF boutOrder = new RectangleF(m_pageRect.X, y, m_pageRect.Width, m_pageRect.Height);
            // The second page resumes at bout index kMaxBoutsPerPage with no upper limit, so every
            // remaining bout is expected to fit here. Starting past 0 also suppresses the bout
            // order heading line.
            DrawBoutOrder(m_pageArgs.Graphics, boutOrder, pool, kMaxBoutsPerPage);

            // Draw the footer area.
            RectangleF footer = new RectangleF(m_pageRect.X, m_pageRect.Bottom - kBoutFooterGap, m_pageRect.Width, kBoutFooterGap);
            DrawFooter(m_pageArgs.Graphics, footer);
        }

        /// <summary>
        /// Renders the second page of a blank pool sheet.
        /// </summary>
        /// <param name="bpOpts">New pool sheet options.</param>
        public void DrawBlankSecondPage(BlankPoolSheetOptions bpOpts)
        {
            // Temporarily store new blank pool options for use by other member functions.
            m_blankOpts = bpOpts;

            // Draw the bout order.
            DrawBoutOrder(m_pageArgs.Graphics, m_pageRect, null, kMaxBoutsPerPage);

            // Draw the footer area.
            RectangleF footer = new RectangleF(m_pageRect.X, m_pageRect.Bottom - kBoutFooterGap, m_pageRect.Width, kBoutFooterGap);
            DrawFooter(m_pageArgs.Graphics, footer);
        }

        #endregion

        #region Private Member Functions

        /// <summary>
        /// Draws the scorematrix.
        /// </summary>
        /// <param name="gfx">The graphics object to draw onto.</param>
        /// <param name="bounds">The area of the rectangle to draw into.</param>
        /// <param name="pool">The pool data.</param>
        private void DrawScores(Graphics gfx, RectangleF bounds, PoolData pool)
        {
            // Determine left and top of score area.
            float left = bounds.Left + kScoreNameWidth + kScoreNumberWidth;
            float top = bounds.Top + kScoreNumberHeight;

            // Compute the number of competitors in this pool.
            int nSize;
            // A null pool means a blank sheet. In that case the size comes from m_blankOpts, which
            // the blank entry points must set before drawing.
            if (pool != null)
            {
                // Real pool: subtract NotFencing competitors from pool size.
                // (PoolSize includes NotFencing competitors.)
                nSize = pool.PoolSize - pool.WDXCompetitors.Count();
            }
            else
            {
                // Blank pool
                nSize = m_blankOpts.PoolSize;
            }

            // Compute the size of each score box.
            float fScoreDim = (bounds.Bottom - top) / nSize;
            // Square cells fill the grid height below the numbers row. For example, (350 - 25) / 5
            // fencers gives 65 per cell, and the grid is 325 wide. fTotals and fBoxWidth both
            // equal that width, or equivalently that height.
            float fTotals = fScoreDim * nSize;
            float fBoxWidth = fScoreDim * nSize;

            // Calculate the width of the total area and compute the cell width.
            float fRightWidth = bounds.Right - (left + fTotals);
            // The space right of the grid is always split into five equal cells (V, TS, TR, Ind,
            // Pl). They are drawn even when a Signatures heading replaces the labels.
            float fCellWidth = fRightWidth / 5;

            // Create the fonts to use.
            float fScoreFont = Math.Min(28, fScoreDim * 0.4f);
            Font numberFont = FTFonts.GetSansSerifFont((int)fScoreFont, true);
            // Team match results print three to a cell, so they use a font two thirds the size of
            // the normal score font.
            Font superNumberFont = FTFonts.GetSansSerifFont((int)(fScoreFont / 1.5f), true);

            float x = left;
            float y = top;

            // Loop over competitors for creating the scorematrix rows.
            for (int i = 0; i < nSize; i++)
            {
                Competitor comp = null;

                // Look up the poolEntry.
                if (pool != null)
                {
                    // Row i shows the competitor at position i, so row numbers match the 1-based
                    // CompetitorNum values used by the bout order.
                    comp = pool.AllCompetitors.ElementAt(i);
                }

                x = bounds.Left;

                // On a blank sheet comp stays null, leaving the name cell empty while the number
                // and grid are still drawn.
                if (comp != null)
                {
                    // Draw the left hand column of boxes.
                    RectangleF nameRect = new RectangleF(x, y, kScoreNameWidth, fScoreDim);
                    PrintUtil.DrawStringInBox(gfx, GetName(comp), FTFonts.GetSansSerifFont(12, true, false, false),
                        nameRect, FTStringAlign.CenterY);
                    string sAffiliation = GetAffiliation(comp);
                    if (sAffiliation.Length > 0)
                    {
                        gfx.DrawString(sAffiliation, FTFonts.GetSansSerifFont(10), Brushes.Black, nameRect,
                        FTStringAlign.Bottom);
                    }
                }
                x += kScoreNameWidth;

                RectangleF numberRect = new RectangleF(x, y, kScoreNumberWidth, fScoreDim);
                PrintUtil.DrawStringInBox(gfx, (i + 1).ToString(), FTFonts.GetSansSerifFont(12, true),
                    numberRect, FTStringAlign.CenterXY);
                x += kScoreNumberWidth;

                // Draw the scoring box.
                RectangleF scoreBox = new RectangleF(x, y, fScoreDim, fScoreDim);

                // For each competitor...
                for (int j = 0; j < nSize; j++)
                {
                    if (i == j)
                    {
                        // Draw gray for diagonal cells.
                        gfx.FillRectangle(Brushes.Gray, scoreBox);
                    }
                    else if (pool != null)
                    {
                        Competitor comp2 = pool.AllCompetitors.ElementAt(j);

                        // Look for the bout.
                        PoolBout bout = pool.GetBout(comp, comp2);

                        if (bout.ABCTeamMatch != null)
                        {
                            // Draw all three results in a team match.
                            for (int k = 0; k < 3; k++)
                            {
                                BoutScore bs;
                                if (k == 0)
                                {
                                    // A team match holds three sub-results per cell, placed
                                    // diagonally at the quarter points of the cell. Which side's
                                    // scores are shown depends on whether the row competitor is
                                    // Competitor1 of the bout.
                                    bs = (comp == bout.Competitor1) ? bout.ABCTeamMatch.ScoreAC : bout.ABCTeamMatch.ScoreBC;
                                }
                                else if (k == 1)
                                {
                                    bs = (comp == bout.Competitor1) ? bout.ABCTeamMatch.ScoreAB : bout.ABCTeamMatch.ScoreBB;
                                }
                                else
                                {
                                    bs = (comp == bout.Competitor1) ? bout.ABCTeamMatch.ScoreAA : bout.ABCTeamMatch.ScoreBA;
                                }
                                gfx.DrawString(bs.VDScore,
                                    superNumberFont, Brushes.Black, x + (k + 1) * scoreBox.Width / 4,
                                    y + (k + 1) * scoreBox.Height / 4, FTStringAlign.CenterXY);
                            }
                        }
                        else
                        {
                            // Draw output score, if any.
                            BoutScore bs = bout.GetScore(comp);

                            // An undetermined score leaves the cell empty so it can be filled in
                            // by hand.
                            if (!bs.Undetermined)
                            {
                                PrintUtil.DrawStringInBox(gfx, bs.VDScore, numberFont, scoreBox, FTStringAlign.CenterXY);
                            }
                        }
                    }

                    // Skip to next competitor.
                    x += fScoreDim;
                    scoreBox.Offset(fScoreDim, 0);
                }

                // Draw the V/TS/TR/Ind/Pl boxes if there is a pool.
                if (pool != null && m_printDoc.PrintTotalsCols)
                {
                    // Look for pool results.
                    PoolResult pr = pool.GetResult(comp);

                    // Verify this is a valid competitor with results.
                    if (pr != null && pr.Valid)
                    {
                        RectangleF totsRect = new RectangleF(left + fTotals, y, fCellWidth, fScoreDim);

                        PrintUtil.DrawStringInBox(gfx, pr.Victories.ToString(), numberFont, totsRect, FTStringAlign.CenterXY);
                        totsRect.Offset(fCellWidth, 0);
                        PrintUtil.DrawStringInBox(gfx, pr.TouchesScored.ToString(), numberFont, totsRect, FTStringAlign.CenterXY);
                        totsRect.Offset(fCellWidth, 0);
                        PrintUtil.DrawStringInBox(gfx, pr.TouchesReceived.ToString(), numberFont, totsRect, FTStringAlign.CenterXY);
                        totsRect.Offset(fCellWidth, 0);
                        int nIndicator = pr.Indicator;
                        string sIndicator = nIndicator.ToString();
                        // Only positive indicators get an explicit plus sign. Zero prints as 0,
                        // and negatives already carry their own minus.
                        if (nIndicator > 0)
                        {
                            sIndicator = "+" + sIndicator;
                        }
                        PrintUtil.DrawStringInBox(gfx, sIndicator, numberFont, totsRect, FTStringAlign.CenterXY);
                        totsRect.Offset(fCellWidth, 0);
                        PrintUtil.DrawStringInBox(gfx, pr.Place.ToString(), numberFont, totsRect, FTStringAlign.CenterXY);
                    }
                }

                // Finish drawing the row after totals cols.
                x += fRightWidth;

                // Draw the horizontal line for the row.
                gfx.DrawLine(Pens.Black, bounds.Left, y, x, y);

                // Advance row.
                y += fScoreDim;
            }

            // Draw the final horizontal line, completing the grid.
            gfx.DrawLine(Pens.Black, bounds.Left, y, x, y);

            // Draw the fat lines.
            gfx.DrawLine(s_fatBlackPen, left, y, left + fTotals, y);
            // The thick box frames the whole top numbers row, covering both the grid and the
            // totals or signatures columns.
            gfx.DrawRectangle(s_fatBlackPen, left, bounds.Top, fTotals + fRightWidth, kScoreNumberHeight);

            // Draw the competitor numbers.
            RectangleF numbersRect = new RectangleF(left, bounds.Top, fScoreDim, kScoreNumberHeight);
            for (int i = 0; i < nSize; i++)
            {
                PrintUtil.DrawStringInBox(gfx, (i + 1).ToString(), FTFonts.GetSansSerifFont(12, true), numbersRect, FTStringAlign.CenterXY);
                numbersRect.Offset(numbersRect.Width, 0);
            }

            // Draw the totals column headings.
            bool bTotalsCols;
            // m_blankOpts is null when printing a real pool, so the document's setting decides. A
            // blank sheet uses its own option.
            if (m_blankOpts == null)
            {
                bTotalsCols = m_printDoc.PrintTotalsCols;
            }
            else
            {
                bTotalsCols = m_blankOpts.TotalCols;
            }
            if (bTotalsCols)
            {
                string[] rgStrings = new string[] { "V", "TS", "TR", "Ind", "Pl" };
                RectangleF totalsRect = new RectangleF(left + fTotals, bounds.Top, fCellWidth, kScoreNumberHeight);
                for (int i = 0; i < 5; i++)
                {
                    PrintUtil.DrawStringInBox(gfx, rgStrings[i], FTFonts.GetSansSerifFont(12, true),
                        totalsRect, FTStringAlign.CenterXY);
                    totalsRect.Offset(totalsRect.Width, 0);
                }
            }
            else
            {
                // Put "Signatures" on the right.
                RectangleF sigRect = new RectangleF(left + fTotals, bounds.Top, fCellWidth * 5, kScoreNumberHeight);
                PrintUtil.DrawStringInBox(gfx, Strings.PrintPoolRendererPortrait_Signatures, FTFonts.GetSansSerifFont(12, true),
                    sigRect, FTStringAlign.CenterXY);
            }

            // Draw the fat lines for the competitors column.
            gfx.DrawRectangle(s_fatBlackPen, left - kScoreNumberWidth, top, kScoreNumberWidth, fBoxWidth);

            // Draw the lines between the boxes.
            x = left;
            for (int i = 0; i < nSize; i++)
            {
                // Vertical lines run the full area height, including the header row, so the column
                // numbers are boxed too.
                gfx.DrawLine(Pens.Black, x, bounds.Top, x, bounds.Bottom);
                x += fScoreDim;
            }
            // The thick line marks the boundary between the score grid and the totals area.
            gfx.DrawLine(s_fatBlackPen, x, bounds.Top, x, bounds.Bottom);
            if (bTotalsCols)
            {
                // Dividers start one cell right of the thick line, which already serves as the
                // first edge. The last one closes the fifth cell.
                x += fCellWidth;
                for (int i = 0; i < 5; i++)
                {
                    gfx.DrawLine(Pens.Black, x, bounds.Top, x, bounds.Bottom);
                    x += fCellWidth;
                }
            }
        }

        /// <summary>
        /// Draws the bout order.
        /// </summary>
        /// <param name="gfx">The graphics object to draw onto.</param>
        /// <param name="bounds">The area of the rectangle to draw into.</param>
        /// <param name="pool">The pool data.</param>
        /// <param name="startBoutNum">The first bout number to start printing at (for second page).</param>
        /// <returns>True if there are more bouts to print.</returns>
        private bool DrawBoutOrder(Graphics gfx, RectangleF bounds, PoolData pool, int startBoutNum)
        {
            // Return now if there is no bout order to display.
            if (!m_printDoc.PrintBouts)
            {
                // When bouts are not printed, nothing is drawn and false is returned, so no second
                // page is ever produced.
                return false;
            }

            // Compute the number of competitors in this pool.
            int nSize;
            BoutOrder bo;
            if (pool != null)
            {
                // Real pool.
                nSize = pool.PoolSize - pool.WDXCompetitors.Count();
                bo = pool.BoutOrder;
            }
            else
            {
                bo = PoolBoutOrders.GetStandardBoutOrder(m_blankOpts.PoolSize);
                nSize = m_blankOpts.PoolSize;
            }

            // Return now if nSize is < 2.
            if (nSize < 2)
                return false;

            float x = bounds.Left;
            float y = bounds.Top;

            // The standard font for this layout.
            Font stdFont = FTFonts.GetSansSerifFont(12, true);

            // Use local variables to pass and check for bout indexes.
            int maxBoutForPage = ((startBoutNum == 0) ? kMaxBoutsPerPage : Int32.MaxValue);

            // Create WDX comparison list.
            List<PoolBoutPair> wdxPairs = GetBoutOrderWithoutWDX(pool, bo);
            int i;

            // Render a heading if this is a new page.
            if (startBoutNum == 0)
            {
                string s2 = string.Format(Strings.PrintPoolRendererPortrait_BoutOrder,
                        bo.IsTeammateOrder ? Strings.PrintPoolRendererPortrait_Teammate :
                        (bo.IsWheelchairOrder ? Strings.PrintPoolRendererPortrait_Wheelchair : Strings.PrintPoolRendererPortrait_Standard),
                        wdxPairs.Count());

                gfx.DrawString(s2, stdFont, Brushes.Black, x, y);
                y += kBoutOrderLineHeight;
            }

            // Render column heading.
            DrawBoutOrderLine(gfx, y, "#", Strings.PrintPoolRendererPortrait_Bout, Strings.PrintPoolRendererPortrait_Competitors, Strings.PrintPoolRendererPortrait_Score, Strings.PrintPoolRendererPortrait_Warnings);
            y += kBoutOrderLineHeight;

            // Render the lines.
            for (i = startBoutNum; i < wdxPairs.Count() && i < maxBoutForPage; i++)
            {
                PoolBoutPair p = wdxPairs.ElementAt(i);
                string boutNum = string.Format("{0} vs. {1}", p.CompetitorNum1, p.CompetitorNum2);
                bool bSkipBout = false;
                string boutNames = "";
                string boutScore = "";

                if (pool != null)
                {
                    // CompetitorNum values are 1-based positions in AllCompetitors, hence the
                    // minus one.
                    Competitor comp1 = pool.AllCompetitors.ElementAt(p.CompetitorNum1 - 1);
                    Competitor comp2 = pool.AllCompetitors.ElementAt(p.CompetitorNum2 - 1);

                    // Set up line to render.
                    boutNames = string.Format("{0}  vs.  {1}", NameBuilder.BuildName(comp1, false),
                        NameBuilder.BuildName(comp2, false));

                    // Look up the bout.  It may not exist at this stage.
                    PoolBout bout = pool.GetBout(comp1, comp2);
                    // A bout that does not exist yet produces no line and does not advance y. It
                    // still uses up its index, so the visible line numbers can skip.
                    if (bout == null)
                    {
                        bSkipBout = true;
                    }
                    else
                    {
                        BoutScore a = bout.GetScore(comp1);
                        BoutScore b = bout.GetScore(comp2);
                        if (!a.Undetermined && !b.Undetermined)
                        {
                            boutScore = string.Format("{0} - {1}", a.VDScore, b.VDScore);
                        }
                    }
                }

                if (!bSkipBout)
                {
                    // Render the bout line.
                    DrawBoutOrderLine(gfx, y, (i + 1).ToString(), boutNum, boutNames, boutScore, "");
                    y += kBoutOrderLineHeight;
                }
            }
            // Because i stops at the page limit or the list end, a value below the count means
            // bouts were left unprinted.
            return (i < wdxPairs.Count());
        }

        /// <summary>
        /// Draws a line of the bout order table.
        /// </summary>
        /// <param name="gfx">The graphics object to draw onto.</param>
        /// <param name="y">The top of the line.</param>
        /// <param name="num">Line number.</param>
        /// <param name="bout">Number of bout.</param>
        /// <param name="comps">Competitors this bout.</param>
        /// <param name="score">Actual score in this bout.</param>
        /// <param name="warnings">Warnings this bout.</param>
        private void DrawBoutOrderLine(Graphics gfx, float y, string num, string bout, string comps, string score, string warnings)
        {
            Font font = FTFonts.GetSansSerifFont(12, false, false, false);
            Pen pen = Pens.LightGray;

            // Render number.
            float x = m_pageRect.X;
            // Column widths are fixed at 25, 50, 325, 75 and 275, totalling 750 device units from
            // the page's left edge, whatever the page width.
            RectangleF numRect = new RectangleF(x, y, 25f, kBoutOrderLineHeight);
            PrintUtil.DrawStringInBox(gfx, num, font, numRect, FTStringAlign.CenterXY, pen);
            x += numRect.Width;

            // Render bout number.
            RectangleF boutRect = new RectangleF(x, y, 50f, kBoutOrderLineHeight);
            PrintUtil.DrawStringInBox(gfx, bout, font, boutRect, FTStringAlign.CenterXY, pen);
            x += boutRect.Width;

            // Render competitors.
            RectangleF compRect = new RectangleF(x, y, 325f, kBoutOrderLineHeight);
            PrintUtil.DrawStringInBox(gfx, comps, font, compRect, FTStringAlign.CenterY, pen);
            x += compRect.Width;

            // Render pool scores.
            RectangleF scoreRect = new RectangleF(x, y, 75f, kBoutOrderLineHeight);
            PrintUtil.DrawStringInBox(gfx, score, font, scoreRect, FTStringAlign.CenterXY, pen);
            x += scoreRect.Width;

            // Render warnings.
            RectangleF warnRect = new RectangleF(x, y, 275f, kBoutOrderLineHeight);
            PrintUtil.DrawStringInBox(gfx, warnings, font, warnRect, FTStringAlign.CenterY, pen);
        }

        /// <summary>
        /// Draws the standard footer.
        /// </summary>
        /// <param name="gfx">The graphics object to draw onto.</param>
        /// <param name="bounds">The area of the rectangle to draw into.</param>
        private static void DrawFooter(Graphics gfx, RectangleF bounds)
        {
            // The underscores form the handwriting lines for the two signatures. The labels are
            // localized and inserted into one centered line.
            const string kCenterText = "{0}: ___________________________________________  {1}: ___________________________________________";
            string sCenter = String.Format(kCenterText,
                Strings.PrintPoolRendererPortrait_Referee, Strings.PrintPoolRendererPortrait_Scorekeeper);
            gfx.DrawString(sCenter, FTFonts.GetSansSerifFont(12, true),
                Brushes.Black, bounds, FTStringAlign.CenterX);
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// The height, in device units, of the header area.
        /// </summary>
        private const float kHeaderHeight = 75.0f;

        /// <summary>
        /// The height, in device units, of the footer area.
        /// </summary>
        private const float kFooterHeight = 16.0f;

        /// <summary>
        /// The height, in device units, of the scorematrix area.
        /// </summary>
        private const float kScoreAreaHeight = 350.0f;

        /// <summary>
        /// The width of the names column in the scorematrix.
        /// </summary>
        private const float kScoreNameWidth = 175.0f;

        /// <summary>
        /// The width of the numbers column in the scorematrix.
        /// </summary>
        private const float kScoreNumberWidth = 25.0f;

        /// <summary>
        /// The height of the numbers row in the scorematrix.
        /// </summary>
        private const float kScoreNumberHeight = 25.0f;

        /// <summary>
        /// The height of the gap between warnings and the bout footer.
        /// </summary>
        private const float kWarnBoutGap = 16.0f;

        /// <summary>
        /// The height of the gap between the border and the bout footer.
        /// </summary>
        private const float kBoutFooterGap = 16.0f;

        /// <summary>
        /// The height of each line in the bout order section.
        /// </summary>
        private const float kBoutOrderLineHeight = 20.0f;

        /// <summary>
        /// The capacity of the main section on the first page.
        /// </summary>
        private const int kMaxBoutsPerPage = 25;

        /// <summary>
        /// The portrait Fat Black Pen.
        /// </summary>
        private static Pen s_fatBlackPen = new Pen(Color.Black, 4.0f);

        #endregion

        #region Private Data Members

        /// <summary>
        /// The page area, in device units.
        /// </summary>
        private RectangleF m_pageRect;

        /// <summary>
        /// Temporary storage of page arguments.
        /// </summary>
        private PrintPageEventArgs m_pageArgs;

        /// <summary>
        /// Temporary storage of blank pool sheet options.
        /// </summary>
        private BlankPoolSheetOptions m_blankOpts;

        #endregion
    }
}
