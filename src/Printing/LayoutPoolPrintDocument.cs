/*
 * Prints a set of pool layouts, taken from their on-screen grid controls, as a paginated document.
 * On the first page it asks LayoutPoolRenderer for one common pool size, picks a one- or
 * two-column layout from that size, and prints a full report header. Later pages get a one-line
 * header with the page number. Pools are rendered in order, with m_curPool as the cursor carried
 * across pages, until the next pool would run past the bottom. OnBeginPrint must reset the cursors
 * before pages are requested, and RenderPool relies on the column widths ComputePoolSize leaves in
 * the renderer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Printing
{
    internal class LayoutPoolPrintDocument : System.Drawing.Printing.PrintDocument
    {
        private System.Drawing.RectangleF m_pageBounds;
        private bool m_bPreview;
        private bool m_bLandscape;
        private int m_pageNum;
        private ValneTix.UI.Reports.ReportHeader m_docHeader;
        private int m_largestPool;
        private System.Collections.Generic.List<ValneTix.UI.Forms.LayoutPoolControl> m_poolCtls;
        private bool m_bSeeded;
        private LayoutPoolRenderer m_renderer;
        /// <summary>
        /// Size of every pool on the printout, computed once on the first page and reused for
        /// layout on the rest.
        /// </summary>
        private System.Drawing.SizeF m_gridSize;
        private bool m_bTwoCols;
        /// <summary>
        /// Index of the next pool to print; it persists across OnPrintPage calls so each page
        /// continues where the previous one stopped.
        /// </summary>
        private int m_curPool;
        private bool m_bShowRef;

        private const float kColumnXGap = 30;
        private const float kPoolYGap = 30;

        public LayoutPoolPrintDocument(ReportHeader docHeader, List<LayoutPoolControl> poolCtls,
                                int largestPool, bool bSeeded, bool bLandscape,
                                int fontSize, bool bGridlines, bool bShowRef)
        {
            DocumentName = docHeader.Title; // Printer Queue name
            m_docHeader = docHeader;
            m_poolCtls = poolCtls;
            m_bSeeded = bSeeded;
            m_largestPool = largestPool;
            m_bLandscape = bLandscape;
            m_bShowRef = bShowRef;
            // fontSize arrives as a FontSize value cast to int, and the renderer maps it to point
            // sizes.
            m_renderer = new LayoutPoolRenderer(fontSize, bGridlines);
        }

       
        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                m_bPreview = true;
            }
            else
            {
                m_bPreview = false;
            }

            // Both cursors are reset for every print run, so a preview followed by a real print
            // starts again from the first pool.
            m_pageNum = 0;
            m_curPool = 0; // Which of our pools are we printing?

            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev)
        {
            ev.PageSettings.Landscape = m_bLandscape;
            base.OnQueryPageSettings(ev);
        }

        protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs ppea)
        {
            if (m_bLandscape)
            {
                m_pageBounds = PrintUtil.GetPageRectangleLandscape(ppea, m_bPreview);
            }
            else
            {
                m_pageBounds = PrintUtil.GetPageRectanglePortrait(ppea, m_bPreview);
            }

            float yPos = m_pageBounds.Top;

            if (m_pageNum == 0)
            {
                m_gridSize = m_renderer.ComputePoolSize(ppea.Graphics, m_poolCtls, m_largestPool);
                m_bTwoCols = false;
                // Two columns are used when a pool fits in half of the page after the column gap:
                // a 1000-unit wide page allows pools narrower than 485 units.
                if (m_gridSize.Width < (m_pageBounds.Width - kColumnXGap) / 2)
                {
                    m_bTwoCols = true;
                }
                yPos = PrintPageHeader(yPos, ppea.Graphics);
            }
            else
            {
                // Later pages are numbered from 2, since m_pageNum is still the zero-based count
                // of pages already printed.
                yPos += PrintUtil.PrintOneLineHeader(ppea.Graphics, m_docHeader, m_pageNum + 1, m_pageBounds);
            }   

            // Print actual pools
            int firstPool = m_curPool;
            while (m_curPool < m_poolCtls.Count)
            {
                //If there isn't room for another pool, break; a page always takes at least one pool.
                if (m_curPool > firstPool && yPos + m_gridSize.Height > m_pageBounds.Bottom)
                {
                    ppea.HasMorePages = true;
                    break;
                }

                // yGap is how far y advances after this pool; it stays 0 for a left-column pool in
                // two-column mode, so the next pool shares its row.
                float yGap = 0;
                float xPos = m_pageBounds.Left;
                if (m_bTwoCols)
                {
                    // The parity of the overall pool index picks the column: even indexes go on
                    // the left, and odd ones go on the right and then move y down one pool height
                    // plus the gap.
                    if (m_curPool % 2 == 1)
                    {
                        xPos += m_pageBounds.Width / 2 + (kColumnXGap / 2);
                        yGap = m_gridSize.Height + kPoolYGap;
                    }
                }
                else
                {
                    yGap = m_gridSize.Height + kPoolYGap;
                }

                m_renderer.RenderPool(ppea.Graphics, m_poolCtls[m_curPool], m_bSeeded,
                                xPos, yPos, m_pageBounds.Right, m_bShowRef);
                yPos += yGap;
                m_curPool++;
            }

            // HasMorePages keeps its default of false when the loop runs out of pools, which ends
            // the job.
            ++m_pageNum;
        }


        private float PrintPageHeader(float yPos, System.Drawing.Graphics gfx)
        {
            const int kLogoWidth = 150;
            const int kLabelTab = 16;
            const int kRowGap = 8;
            const int kTitleTextSize = 18;
            const int kHeaderTextSize = 10;
            const int kContentTextSize = 10;

            // Title and logo
            float xPos = m_pageBounds.Left;
            float yStart = yPos;
            // When a logo is drawn, the title and header lines shift right by a fixed 150 units to
            // clear it.
            bool bPrintedLogo = PrintLogo.DrawLogo(gfx, xPos, yPos, 1f);
            if (bPrintedLogo)
            {
                xPos += kLogoWidth;
            }
            var font = FTFonts.GetSansSerifFont(kTitleTextSize, true);
            float yInc = font.GetHeight(gfx);
            gfx.DrawString(m_docHeader.Title, font, System.Drawing.Brushes.Black, xPos, yPos);
            yPos += yInc;
            yPos += kRowGap;

            // Rest of header. First make column starts all nicely aligned.
            {
                System.Drawing.Font headerFont = FTFonts.GetSansSerifFont(kHeaderTextSize, true);
                System.Drawing.Font contentFont = FTFonts.GetSansSerifFont(kContentTextSize);
                // xTab becomes the widest label width plus 16, so every value starts in the same
                // column; labels of 60 and 85 units put the values at 101.
                float xTab = 0;
                for (int i = 0; i < m_docHeader.NumLines; ++i)
                {
                    string szHeader = m_docHeader.GetLabel(i);
                    System.Drawing.SizeF size = gfx.MeasureString(szHeader, headerFont);
                    if (size.Width > xTab)
                    {
                        xTab = size.Width;
                    }
                }
                xTab += kLabelTab;

                yInc = headerFont.GetHeight(gfx);
                for (int i = 0; i < m_docHeader.NumLines; ++i)
                {
                    string szHeader = m_docHeader.GetLabel(i);
                    gfx.DrawString(szHeader, headerFont, System.Drawing.Brushes.Black, xPos, yPos);
                    gfx.DrawString(m_docHeader.GetValue(i), contentFont, System.Drawing.Brushes.Black, xPos + xTab, yPos);
                    yPos += yInc;
                }
                if (bPrintedLogo)
                {
                    // Keeps the pools below the logo when the header text is shorter than the
                    // logo.
                    yPos = System.Math.Max(yPos, yStart + PrintLogo.kLogoHeight);      // account for logo
                }

                // Fixed 25-unit space between the header and the first pool.
                yPos += 25;
            }

            return yPos;
        }
    }
}
