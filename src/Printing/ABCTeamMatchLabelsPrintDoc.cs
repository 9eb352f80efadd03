/*
 * Prints barcoded match labels for a pool's bouts on portrait pages, in two columns per page.
 * Pages split the bout list by stride: page p prints bouts p, p + numPages, p + 2·numPages and so
 * on. OnBeginPrint resets the page and bout cursors so the document can be printed again.
 * OnPrintPage advances the cursors, and DrawLabel reads m_curBout to number each label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing; // PrintDocument
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.UI.Printing
{
    /// <summary>
    /// Prints barcoded match labels for the bouts of a team pool.
    /// </summary>
    class ABCTeamMatchLabelsPrintDoc : PrintDocument
    {
        private PoolData m_pool;
        private List<PoolBoutPair> m_bouts;
        /// <summary>
        /// Both the stride between bouts on one page and the cap on how many page slices are
        /// printed.
        /// </summary>
        private int m_numPages;
        private int m_curPage;
        /// <summary>
        /// Index into m_bouts. It is shared with DrawLabel, which prints it as the 1-based bout
        /// number.
        /// </summary>
        private int m_curBout;
        private Font m_lineFont;
        private Font m_smallFont;

        private int m_labelsPerCol;
        private float m_labelsLeft;
        private float m_labelsTop;
        private float m_labelsDeltaY;
        private float m_labelsDeltaX;
        private float m_labelWidth;
        private float m_labelHeight;

        private const float kBarcodeWidth = 110;
        private const float kBarcodeHeight = 30;

        public ABCTeamMatchLabelsPrintDoc(PoolData pd, int labelType, int numPages, int labelMargin)
        {
            m_pool = pd;
            m_numPages = numPages;
            m_bouts = pd.BoutOrder.Bouts.ToList();
            m_lineFont = FTFonts.GetSansSerifFont(12, true);
            m_smallFont = FTFonts.GetSansSerifFont(9);

            DocumentName = "Pool Match Labels";

            if (labelType == 0)
            {
                // 3.5 x 1" labels
                m_labelsPerCol = 15;  // 15 per column
                m_labelsLeft = 38f;
                m_labelsTop = 38f;
                // Fifteen rows at 66.67 span about 1000 hundredths, or ten inches, from the top
                // offset.
                m_labelsDeltaY = 66.67f;   // in hundredths of inches - enough to fit a 3.5x1" label
                m_labelsDeltaX = 400f;  // second column of labels
                m_labelWidth = 332f;   // account for margins between columns
                m_labelHeight = 60f;
            }
            else
            {
                // 3.5 x 2.5" labels
                m_labelsPerCol = 10;  // per column
                m_labelsLeft = 8f;
                m_labelsTop = 30f;
                m_labelsDeltaY = 100f;  // in hundredths of inches - nothing is exactly 100!
                m_labelsDeltaX = 420f;  // second column of labels
                m_labelWidth = 360f;   // account for margins between columns
                m_labelHeight = 100f;
            }
            // The caller's margin moves every row down, on top of the label type's own top offset.
            m_labelsTop += labelMargin;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            m_curPage = 0;
            m_curBout = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev)
        {
            ev.PageSettings.Landscape = false;
            base.OnQueryPageSettings(ev);
        }

        protected override void OnPrintPage(PrintPageEventArgs ppea)
        {
            float leftMargin = m_labelsLeft;
            for(int col = 0; col < 2; col++)
            {
                float topMargin = m_labelsTop;
                // A row advances only when DrawLabel drew something, so a bout with no match
                // leaves no blank slot.
                for(int row = 0; row < m_labelsPerCol; row++)
                {
                    if (DrawLabel(ppea.Graphics, leftMargin, topMargin, m_bouts[m_curBout]))
                        topMargin += m_labelsDeltaY;

                    // Example with 5 bouts and numPages 2: page 0 prints bouts 0, 2 and 4.
                    // m_curBout then reaches 6, so page 1 starts at bout 1 and prints 1 and 3.
                    // Then m_curPage becomes 2 and printing stops.
                    m_curBout += m_numPages;
                    if (m_curBout >= m_bouts.Count)
                    {
                        m_curPage++;
                        m_curBout = m_curPage;

                        ppea.HasMorePages = m_curPage < m_numPages && m_curBout < m_bouts.Count;
                        return;
                    }
                }
                leftMargin += m_labelsDeltaX;
            }

            // Both columns filled before the slice ran out. The next sheet continues the same
            // slice, and m_curPage stays unchanged.
            ppea.HasMorePages = true;
        }

        /// <summary>
        /// Draws the label for one pool bout
        /// </summary>
        /// <returns>false if the pool has no such bout</returns>
        private bool DrawLabel(Graphics gfx, float xLeft, float yTop, PoolBoutPair pbp)
        {
            var rcBound = new RectangleF(xLeft, yTop, m_labelWidth, m_labelHeight);
            var ev = m_pool.ParentRound.ParentEvent;
            // Competitor numbers are 1-based positions in AllCompetitors.
            var c1 = m_pool.AllCompetitors.ElementAt(pbp.CompetitorNum1 - 1);
            var c2 = m_pool.AllCompetitors.ElementAt(pbp.CompetitorNum2 - 1);
            var bout = m_pool.GetBout(c1, c2);
            if (bout == null)
                return false;
            var mb = bout.ABCTeamMatch;

            // 55 is treated as the height of the text block. A 60-high label gets 2.5 of top
            // padding and a 100-high label gets 22.5.
            float yWorking = (m_labelHeight - 55) / 2;    // center vertically in the label
            float yYear = yTop + yWorking;

            string lineYear = string.Format("{0} {1}, Round #{2}", ev.DateAndTime.Year,
                EventNameBuilder.Build(ev), m_pool.ParentRound.RoundNum);
            gfx.DrawString(lineYear, m_lineFont, Brushes.Black, xLeft, yYear);
            yYear += m_lineFont.Height + 4;

            string lineBout = string.Format("Pool #{0}    Bout #{1}  ({2} vs {3})", m_pool.PoolNum, 
                m_curBout + 1, pbp.CompetitorNum1, pbp.CompetitorNum2);
            gfx.DrawString(lineBout, m_lineFont, Brushes.Black, xLeft, yYear);
            yYear += m_lineFont.Height + 4;

            var rcNames = new RectangleF(xLeft, yYear, m_labelWidth, rcBound.Bottom - yYear);
            // c2 is printed as side A and c1 as side B, the reverse of the pair's order.
            var names = string.Format("(A) {0} vs (B) {1}", NameBuilder.BuildName(c2, true), NameBuilder.BuildName(c1, true));
            PrintUtil.DrawStringInRect(gfx, false, names, rcNames, 16, true, false, StringFormat.GenericTypographic);

            // The barcode is right-aligned, and its left edge is moved 4 right, so it overhangs
            // the label's right edge by 4.
            float barcodeLeft = rcBound.Right - kBarcodeWidth + 4;
            // The barcode starts 10 above the centred text's first line.
            float barcodeTop = rcBound.Top - 10 + yWorking;
            Barcode128.DrawBarcode128(gfx, barcodeLeft, barcodeTop, kBarcodeHeight, kBarcodeWidth, true, mb.QuickID);
            // The caption box is moved back to the barcode's nominal left and sits 4 below the
            // bars.
            var rc = new RectangleF(barcodeLeft - 4, barcodeTop + kBarcodeHeight + 4, kBarcodeWidth, kBarcodeHeight);
            string strBarcodeId = string.Format("Match ID #{0}", mb.QuickID);
            PrintUtil.DrawStringInBox(gfx, strBarcodeId, m_smallFont, rc, FTStringAlign.CenterX);

            return true;
        }
    }
}
