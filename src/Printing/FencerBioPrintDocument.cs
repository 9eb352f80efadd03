/*
 * Prints a blank fencer bio form twice on each portrait page, with a dashed line across the middle
 * between the copies, for a fixed run of four pages. OnBeginPrint resets the page counter and
 * records whether this run is a preview. OnQueryPageSettings forces portrait. OnPrintPage splits
 * the printable area into top and bottom halves and has the static RenderForm draw one complete
 * form into each half.
 */
namespace ValneTix.UI.Printing
{
    internal class FencerBioPrintDocument : System.Drawing.Printing.PrintDocument
    {
        /// <summary>
        /// Set for each print run and passed to PrintUtil when it computes the printable rectangle.
        /// </summary>
        private bool m_bPreview;
        private int m_curPage;

        public FencerBioPrintDocument()
        {
            DocumentName = Properties.Strings.FencerBioPrintDocument_FencerBioForm;
        }

        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            // Resetting here lets the same document be printed again, for example after a preview,
            // and still produce four pages.
            m_curPage = 0;
            m_bPreview = e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview;
            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs ev)
        {
            ev.PageSettings.Landscape = false;
            base.OnQueryPageSettings(ev);
        }

        protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs ppea)
        {
            System.Drawing.RectangleF pageBounds = PrintUtil.GetPageRectanglePortrait(ppea, m_bPreview);
            float quadWidth = pageBounds.Width;
            // Each form gets half the page height, so a 1000-unit tall area gives two 500-unit
            // halves.
            float quadHeight = pageBounds.Height / 2;

            var quadRect = new System.Drawing.RectangleF(pageBounds.Left, pageBounds.Top, quadWidth, quadHeight);
            RenderForm(ppea, quadRect);
            ppea.Graphics.DrawLine(FTPens.ThinDashedPen, pageBounds.Left, quadRect.Bottom, pageBounds.Right, quadRect.Bottom);

            // Moves the rectangle down by one half so the second copy fills the bottom half.
            quadRect.Offset(0, quadHeight);
            RenderForm(ppea, quadRect);

            ++m_curPage;
            // m_curPage counts the pages already printed: it is 1 after the first page and 4 after
            // the fourth, so exactly four pages come out.
            ppea.HasMorePages = m_curPage < 4;
        }

        private static void RenderForm(System.Drawing.Printing.PrintPageEventArgs ppea, System.Drawing.RectangleF bounds)
        {
            const int kStandardFontSize = 12;
            const int kHeaderFontSize = 18;

            float x = bounds.Left;
            // Content starts 25 units below the top of its half; centerX is used for the centered
            // lines.
            float y = bounds.Top + 25;
            float centerX = bounds.Left + (bounds.Width / 2);

            using (var font = new System.Drawing.Font("Lucida Console", kHeaderFontSize, System.Drawing.FontStyle.Bold))
            {
                float rowHeight = font.GetHeight(ppea.Graphics);
                ppea.Graphics.DrawString("FENCER BIO FORM", font, System.Drawing.Brushes.Black, centerX, y, FTStringAlign.CenterX);
                y += rowHeight;
                y += 25;
            }

            var boldFont = new System.Drawing.Font("Lucida Console", kStandardFontSize);
            // Each field row advances by the font height plus 25 units of writing space.
            float rowMargin = boldFont.GetHeight(ppea.Graphics) + 25;

            ppea.Graphics.DrawString("Event: ___________________", boldFont, System.Drawing.Brushes.Black, x, y);
            // Measuring the Age field lets it sit flush with the right edge, on the same row as
            // Event.
            float ageWidth = ppea.Graphics.MeasureString("Age: __________", boldFont).Width;
            ppea.Graphics.DrawString("Age: __________", boldFont, System.Drawing.Brushes.Black, bounds.Right - ageWidth, y);
            y += rowMargin;

            ppea.Graphics.DrawString("Name:      _____________________________________________________________", boldFont, System.Drawing.Brushes.Black, centerX, y, FTStringAlign.CenterX);
            y += rowMargin;
            ppea.Graphics.DrawString("Hometown:  _____________________________________________________________", boldFont, System.Drawing.Brushes.Black, centerX, y, FTStringAlign.CenterX);
            y += rowMargin;
            ppea.Graphics.DrawString("Club:      _____________________________________________________________", boldFont, System.Drawing.Brushes.Black, centerX, y, FTStringAlign.CenterX);
            y += rowMargin;
            ppea.Graphics.DrawString("Coach(es): _____________________________________________________________", boldFont, System.Drawing.Brushes.Black, centerX, y, FTStringAlign.CenterX);
            y += rowMargin;
            ppea.Graphics.DrawString("Number of years fencing: __________", boldFont, System.Drawing.Brushes.Black, x, y);
            y += rowMargin;
            ppea.Graphics.DrawString("Best 3 fencing results:", boldFont, System.Drawing.Brushes.Black, x, y);
            y += rowMargin + 8;

            // Three blank ruled lines, each the full width of the half, for writing results.
            for (int i = 0; i < 3; ++i)
            {
                ppea.Graphics.DrawLine(System.Drawing.Pens.Black, bounds.Left, y, bounds.Right, y);
                y += rowMargin;
            }

            // Disposed by hand because it is not in a using block; each call creates its own font.
            boldFont.Dispose();
        }
    }
}
