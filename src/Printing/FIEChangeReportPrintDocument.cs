/*
 * Prints an FIE change report as portrait pages. OnBeginPrint records whether output goes to
 * preview and resets the page counter, and OnQueryPageSettings forces portrait for every page.
 * Each OnPrintPage call draws the report header, a description box with the next slice of 38
 * change lines, a reason box and a signature box, then a footer. The page counter, shared between
 * OnPrintPage calls, picks which slice of Changes each page shows and decides whether another page
 * follows.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

using ValneTix.UI.Properties;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Printing
{
    // -----------------------------------------------------------------------
    // class FIEChangeReportPrintDocument
    // -----------------------------------------------------------------------
    /// <summary>A PrintDocument used to print a FIE Change Report.</summary>
    internal class FIEChangeReportPrintDocument : PrintDocument
    {
        // -------------------------------------------------------------------
        // Member variables.
        // -------------------------------------------------------------------

        private bool m_bPreview;    // true = printing to preview.
        /// <summary>
        /// Supplies the header, the change lines split across pages, and the reason lines repeated
        /// on every page.
        /// </summary>
        private ValneTix.UI.Reports.FIEChangeReport m_report;
        /// <summary>
        /// Zero-based index of the page being drawn; OnPrintPage uses it to pick the slice of
        /// change lines, prints it plus one in the footer, then increments it.
        /// </summary>
        private int m_pageNum;

        // -------------------------------------------------------------------
        // Constructor(s) & Destructor.
        // -------------------------------------------------------------------
        
        public FIEChangeReportPrintDocument( ValneTix.UI.Reports.FIEChangeReport report )
        {
            m_report            = report;
            this.DocumentName   = report.Header.Title;
        }

        // -------------------------------------------------------------------
        // Method: OnBeginPrint
        // -------------------------------------------------------------------
        /// <summary>Called by the printing framework when printing starts.
        /// </summary>
        /// <param name="e">Event Arguments.</param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // The flag is later passed to PrintUtil.GetPageRectanglePortrait when each page's
            // drawing area is computed.
            if ( e.PrintAction == PrintAction.PrintToPreview )
            {
                m_bPreview = true;
            }
            else
            {
                m_bPreview = false;
            }

            // Reset on every print run, because one document object can be previewed and then
            // printed; otherwise the second run would start at a later slice of Changes.
            m_pageNum = 0;

            base.OnBeginPrint( e );
        } // ****** End of method OnBeginPrint ******

        // -------------------------------------------------------------------
        // Method: OnQueryPageSettings
        // -------------------------------------------------------------------
        /// <summary>Called by the printing framework before printing each page.</summary>
        protected override void OnQueryPageSettings( QueryPageSettingsEventArgs ev )
        {
            ev.PageSettings.Landscape = false;
            base.OnQueryPageSettings( ev );

        } // ****** End of method OnQueryPageSettings ******
        
        // -------------------------------------------------------------------
        // Method: OnPrintPage
        // -------------------------------------------------------------------
        /// <summary>Called when it is time to print a new page.</summary>
        /// <param name="ppea">PrintPageEventArgs containing the Graphics object
        /// for printing.</param>
        protected override void OnPrintPage( PrintPageEventArgs ppea )
        {
            RectangleF graphicsBoundsPoints = PrintUtil.GetPageRectanglePortrait( ppea, m_bPreview );

            Font headingFont = FTFonts.GetSansSerifFont( 16, true );
            Font textFont = FTFonts.GetSansSerifFont( 14 );

            float y = graphicsBoundsPoints.Top;
            float x = graphicsBoundsPoints.Left;

            y = PrintUtil.PrintDocumentHeader( ppea.Graphics, m_report.Header, x, y, graphicsBoundsPoints.Right );

            // The height left below the header, less 32 points, is split 75/20/5 percent among the
            // description, reason and signature boxes.
            float availableHeight = graphicsBoundsPoints.Bottom - y - 32; // 32 points for signature box

            // Description of change.
            float boxHeight = availableHeight * 0.75f;
            ppea.Graphics.DrawRectangle( Pens.Black, x, y, graphicsBoundsPoints.Width, boxHeight );
            ppea.Graphics.DrawString( Strings.FIEChangeReportPrintDocument_Description, headingFont, Brushes.Black, x + 4, y + 4 );
            int iFirstLine = m_pageNum * 38;
            string[] sLines = m_report.Changes.Skip( iFirstLine ).Take( 38 ).ToArray();
            string s = string.Join(Environment.NewLine, sLines);
            ppea.Graphics.DrawString( s, textFont, Brushes.Black, x + 4, y + 24 );
            y += boxHeight + 8;

            // Reason for change.
            boxHeight = availableHeight * 0.20f;
            ppea.Graphics.DrawRectangle( Pens.Black, x, y, graphicsBoundsPoints.Width, boxHeight );
            ppea.Graphics.DrawString( Strings.FIEChangeReportPrintDocument_Reason, headingFont, Brushes.Black, x + 4, y + 4 );
            // The reason always starts from its first line, so every page repeats the same at most
            // 9 reason lines.
            s = string.Join(Environment.NewLine, m_report.Reason.Take( 9 ).ToArray());
            ppea.Graphics.DrawString( s, textFont, Brushes.Black, x + 4, y + 24 );
            y += boxHeight + 8;

            // Signature box.
            boxHeight = availableHeight * 0.05f;
            ppea.Graphics.DrawRectangle( Pens.Black, x, y, graphicsBoundsPoints.Width, boxHeight );
            ppea.Graphics.DrawString( Strings.FIEChangeReportPrintDocument_Signature, headingFont, Brushes.Black, x + 4, y + 4 );

            PrintUtil.PrintPageFooter( ppea.Graphics, m_pageNum + 1, m_report.Header.FIEDocumentNum, graphicsBoundsPoints );

            m_pageNum++;

            // With 80 change lines there are 3 pages: 80 > 38 and 80 > 76 are true, but 80 > 114
            // is false. With exactly 76 lines there are 2 pages. With none, one page prints with
            // an empty description box.
            ppea.HasMorePages = (m_report.Changes.Length > (m_pageNum * 38));

        } // ****** End of method OnPrintPage ******
    }
} // ****** End of namespace ValneTix.UI.Printing ******
