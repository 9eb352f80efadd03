/*
 * Prints the rows and columns of a PrintGrid as a table that can span several pages, both down for
 * rows and across for groups of columns. On the first page, CalculateGridDimensions measures every
 * column and splits the columns into VPage groups that fit the page width, then either scales the
 * whole grid onto one page across or stretches the groups to fill the width. Each page then calls
 * DrawHeader and DrawRows, which share m_currentY, m_currentRow and m_vPageNum. Rows are drawn
 * down to the page bottom, and when a column group runs out of rows, the row counter resets and
 * the next group begins. The IMultiPrintDoc methods let an outside document drive the same steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

using ValneTix.UI.Reports;

namespace ValneTix.UI.Printing
{
   class DataGridViewPrintDocument : PrintDocument, IMultiPrintDoc
   {
      bool m_bPreview;
      RectangleF m_pageBounds;

      int m_pageNum;
      bool m_bLandscape;

      bool m_bGridlines;
      /// <summary>
      /// Protected so a derived document can turn on underlines for blank cells; DrawBlankCell
      /// draws them only when gridlines are off.
      /// </summary>
      protected bool m_bUnderscores;
      bool m_bShadeAltLines = true;

      bool m_bFitToPage = true;

      Font m_rowFont;
      /// <summary>
      /// Unscaled row font, kept so OnBeginPrint can restore m_rowFont after FitToPage has replaced
      /// it with a smaller one.
      /// </summary>
      Font m_baseRowFont;
      Bitmap m_checkImage;
      float m_checkScale;
      StringFormat m_cellFormat;

      /// <summary>
      /// Width of every grid column after measuring and any stretching or scaling, indexed by
      /// column number and refilled on each print.
      /// </summary>
      List<float> m_columnsWidths;

      ReportHeader m_docHeader;
      /// <summary>
      /// Height of the full first-page header, reserved as blank space at the top of the first page
      /// of each later column group.
      /// </summary>
      float m_docHeaderHeight;

      PrintGrid m_grid;
      int m_currentRow;
      float m_currentY;

      /// <summary>
      /// One group of adjacent columns printed across a page: StartCol is inclusive, EndCol is
      /// exclusive, and Width is the group's summed width before stretching.
      /// </summary>
      struct VPage
      {
         public readonly int StartCol;
         public readonly int EndCol;
         public readonly float Width;

         public VPage(int startCol, int endCol, float width)
         {
            StartCol = startCol;
            EndCol = endCol;
            Width = width;
         }
      }

      List<VPage> m_vPages;
      int m_vPageNum;


      public DataGridViewPrintDocument(ReportHeader docHeader, PrintGrid grid, int fontSize)
      {
         DocumentName = docHeader.Title;
         m_docHeader = docHeader;
         m_grid = grid;

         int rowFontSize = 9;
         // Small or unknown sizes print at 9 points, medium and fit-to-page at 12, and large at
         // 18; fit-to-page may shrink the 12 later.
         if (fontSize == ReportPrintSettings.kFontMedium || fontSize == ReportPrintSettings.kFontFitPage)
            rowFontSize = 12;
         else if (fontSize == ReportPrintSettings.kFontLarge)
            rowFontSize = 18;

         m_rowFont = FTFonts.GetSansSerifFont(rowFontSize);
         m_baseRowFont = m_rowFont;
         m_bFitToPage = (fontSize == ReportPrintSettings.kFontFitPage);
         m_checkImage = Properties.Graphics.Check;
         m_checkImage.MakeTransparent(System.Drawing.Color.Magenta);

         m_cellFormat = new StringFormat();
         m_cellFormat.FormatFlags = StringFormatFlags.NoWrap;
         m_cellFormat.Alignment = StringAlignment.Near;
         m_cellFormat.LineAlignment = StringAlignment.Center;
      }

      public bool PrintLandscape
      {
         get
         {
            return m_bLandscape;
         }
         set
         {
            m_bLandscape = value;
         }
      }

      public bool PrintGridlines
      {
         get
         {
            return m_bGridlines;
         }
         set
         {
            m_bGridlines = value;
         }
      }

      public bool ShadeAltLines
      {
         get
         {
            return m_bShadeAltLines;
         }
         set
         {
            m_bShadeAltLines = value;
         }
      }

      #region Multi-page report methods

      /// <summary>
      /// This defines a method with the same arguments as the OnBeginPrint event on the PrintDocument.
      /// Because the OnBeginPrint event is protected, we need this so that we can call the
      /// equivalent code from the PrintDocument's BeginPrint event.
      /// </summary>
      public void MultiDocBeginPrint(PrintEventArgs e)
      {
         OnBeginPrint(e);
      }

      public void MultiDocPrePrintPage(System.Drawing.Printing.QueryPageSettingsEventArgs ev)
      {
         OnQueryPageSettings(ev);
      }

      public void MultiDocPrintPage(System.Drawing.Printing.PrintPageEventArgs ev)
      {
         OnPrintPage(ev);
      }

      #endregion // Multi-page report methods


      /// <summary>
      /// Resets all paging state so each print or preview run starts from the first row and page;
      /// m_pageNum returning to 0 is what makes CalculateGridDimensions run again.
      /// </summary>
      protected override void OnBeginPrint(PrintEventArgs e)
      {
         if (e.PrintAction == PrintAction.PrintToPreview)
         {
            m_bPreview = true;
         }
         else
         {
            m_bPreview = false;
         }

         m_pageNum = 0;
         m_currentRow = 0;
         // New lists are needed because CalculateGridDimensions appends to them rather than
         // clearing them.
         m_columnsWidths = new List<float>();
         m_vPages = new List<VPage>();

         m_checkScale = 1;
         m_rowFont = m_baseRowFont;

         base.OnBeginPrint(e);
      }

      protected override void OnQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs ev)
      {
         ev.PageSettings.Landscape = m_bLandscape;

         base.OnQueryPageSettings(ev);
      }

      protected override void OnPrintPage(PrintPageEventArgs ppea)
      {
         if (m_bLandscape)
            m_pageBounds = PrintUtil.GetPageRectangleLandscape(ppea, m_bPreview);
         else
            m_pageBounds = PrintUtil.GetPageRectanglePortrait(ppea, m_bPreview);

         // If this is the first page, calculate layout
         if (m_pageNum == 0)
         {
            // Layout is worked out once, on the first page, because it needs this page's Graphics
            // for measuring and the page bounds just computed.
            CalculateGridDimensions(ppea.Graphics);
         }

         DrawHeader(ppea.Graphics);

         ppea.HasMorePages = DrawRows(ppea.Graphics);

         m_pageNum++;
      }

      void CalculateGridDimensions(Graphics gfx)
      {
         // Calculate the width of each column,
         // and the total width of the grid
         float totalRowWidth = 0;

         // For each column, calculate the width
         for (int c = 0; c < m_grid.NumColumns; c++)
         {
            SizeF headerSize = gfx.MeasureString(m_grid.GetHeaderText(c), m_rowFont);
            // Each column starts at its header text width plus 8 units of padding and grows to fit
            // its widest non-empty cell plus the same padding.
            float colWidth = headerSize.Width + 8;

            // Run through each cell, and expand column width if needed
            for (int r = 0; r < m_grid.NumRows; r++)
            {
               string cellText = m_grid.GetCellText(r, c);
               if (cellText.Length > 0)
               {
                  SizeF cellSize;
                  // Check and uncheck markers are sized by the check image, and filler markers as
                  // if they held the text XXX, so marker strings never set a width themselves.
                  if (PrintGrid.IsChecked(cellText) || PrintGrid.IsUnchecked(cellText))
                  {
                     cellSize = new SizeF(m_checkImage.Width, m_checkImage.Height);
                  }
                  else if (PrintGrid.IsFiller(cellText))
                  {
                     cellSize = gfx.MeasureString("XXX", m_rowFont);
                  }
                  else
                  {
                     cellSize = gfx.MeasureString(cellText, m_rowFont);
                  }
                  if (cellSize.Width + 8 > colWidth)
                     colWidth = cellSize.Width + 8;
               }
            }

            totalRowWidth += colWidth;
            m_columnsWidths.Add(colWidth);
         }

         // Now figure out how many vertical pages we have
         int startCol = 0, endCol = m_grid.NumColumns;

         float totalPageWidth = totalRowWidth;
         // Greedy split into column groups. With a page 700 wide and columns of 300, 300 and 200,
         // the third column takes the total to 800, so group (0, 2, 600) is closed, and the loop's
         // end adds (2, 3, 200). The c > startCol test keeps a column wider than the page in a
         // group of its own rather than making an empty group.
         if (totalRowWidth > m_pageBounds.Width)
         {
            totalPageWidth = 0;

            for (int c = 0; c < m_grid.NumColumns; c++)
            {
               totalPageWidth += m_columnsWidths[c];
               if (totalPageWidth > m_pageBounds.Width && c > startCol)
               {
                  totalPageWidth -= m_columnsWidths[c];

                  m_vPages.Add(new VPage(startCol, endCol, totalPageWidth));

                  startCol = c;
                  totalPageWidth = m_columnsWidths[c];
               }

               endCol = c + 1;
            }
         }

         m_vPages.Add(new VPage(startCol, endCol, totalPageWidth));

         m_vPageNum = 0;

         // If one page, and FitToSinglePage, then adjust accordingly
         bool bScalingDone = false;
         if (m_bFitToPage)
         {
            bScalingDone = FitToPage(totalRowWidth);
         }

         // Stretch the current page if needed
         if (!bScalingDone)
         {
            // Every group except the last is stretched to fill the page width; a 600-wide group on
            // a 700-wide page multiplies each width by 700/600. The last group keeps its natural
            // widths unless it is the only one.
            for (int p = 0; p < System.Math.Max(1, m_vPages.Count - 1); p++)
            {
               float stretch = m_pageBounds.Width/m_vPages[p].Width;
               for (int c = m_vPages[p].StartCol; c < m_vPages[p].EndCol; c++)
               {
                  m_columnsWidths[c] = m_columnsWidths[c]*stretch;
               }
            }
         }
      }

      /// <summary>
      /// Shrinks the whole grid to fit on one page across. With a page 700 wide and a total of
      /// 1000, every column width, the row font size and the check image scale are multiplied by
      /// 0.7, and the groups become a single group. Returns false and changes nothing when the grid
      /// already fits, so the caller stretches instead.
      /// </summary>
      bool FitToPage(float totalRowWidth)
      {
         float ratioWidth = m_pageBounds.Width/totalRowWidth;

         if (ratioWidth >= 1)
            return false;

         for (int c = 0; c < m_columnsWidths.Count; c++)
         {
            m_columnsWidths[c] = m_columnsWidths[c]*ratioWidth;
         }

         m_vPages.Clear();
         m_vPages.Add(new VPage(0, m_columnsWidths.Count, m_pageBounds.Width));

         m_rowFont = new Font(FontFamily.GenericSansSerif, m_rowFont.Size*ratioWidth);
         m_checkScale = ratioWidth;

         return true;
      }


      /// <summary>
      /// Starts each page at its top, lays down the page header and then the header row for the
      /// current column group, leaving m_currentY just below it for DrawRows.
      /// </summary>
      void DrawHeader(Graphics gfx)
      {
         m_currentY = m_pageBounds.Top;

         // Draw whole header on first page, one-line header on subsequent pages
         if (m_pageNum == 0)
         {
            float startingY = m_currentY;
            m_currentY = PrintUtil.PrintDocumentHeader(gfx, m_docHeader,
                                                          m_pageBounds.Left,
                                                          m_currentY,
                                                          m_pageBounds.Right);
            // Saved so later pages where m_currentRow is still 0, which start a new column group,
            // can leave the same space blank instead of redrawing the header; other later pages
            // get a one-line header numbered m_pageNum + 1.
            m_docHeaderHeight = m_currentY - startingY;

            RectangleF headerBounds = new RectangleF(m_pageBounds.X, m_pageBounds.Y + 20,
                                                     m_pageBounds.Width, m_pageBounds.Height);

            PrintUtil.PrintPageFooter(gfx, 1, m_docHeader.FIEDocumentNum, headerBounds);
         }
         else if (m_currentRow == 0)
         {
            // Leave room matching the first page's header
            m_currentY += m_docHeaderHeight;
         }
         else
         {
            // On subsequent pages, draw one-line header
            m_currentY += PrintUtil.PrintOneLineHeader(gfx, m_docHeader, m_pageNum + 1, m_pageBounds);
         }

         // Render Column Headers
         float x = m_pageBounds.Left;
         // Only the current group's columns get headers; filler headers are left blank, but their
         // width is still skipped so the following columns stay aligned.
         for (int c = m_vPages[m_vPageNum].StartCol; c < m_vPages[m_vPageNum].EndCol; c++)
         {
            float width = m_columnsWidths[c];

            RectangleF rowHeaderRect = new RectangleF(x, m_currentY, width, m_rowFont.Height);

            if (!PrintGrid.IsFiller(m_grid.GetHeaderText(c)))
            {
               gfx.FillRectangle(Brushes.LightGray, rowHeaderRect);
               gfx.DrawString(m_grid.GetHeaderText(c), m_rowFont, Brushes.Black,
                              rowHeaderRect, m_cellFormat);
               gfx.DrawRectangle(Pens.Gray, x, m_currentY, width, m_rowFont.Height);
            }

            x += width;
         }

         m_currentY += m_rowFont.Height;         
      }

      /// <summary>
      /// Draws the current column group's rows from m_currentRow down the page and returns the
      /// value for HasMorePages.
      /// </summary>
      bool DrawRows(Graphics gfx)
      {
         while (m_currentRow < m_grid.NumRows)
         {
            Brush backgroundBrush = null;
            // Shading follows the row's index in the grid, not its position on the page, so
            // odd-numbered rows stay shaded across page breaks.
            if (m_bShadeAltLines && (m_currentRow % 2) == 1)
               backgroundBrush = Brushes.LightGray;

            // Render Cells
            float x = m_pageBounds.Left;
            for (int c = m_vPages[m_vPageNum].StartCol; c < m_vPages[m_vPageNum].EndCol; c++)
            {
               float width = m_columnsWidths[c];

               RectangleF cellRect = new RectangleF(x, m_currentY, width, m_rowFont.Height);
               string cellText = m_grid.GetCellText(m_currentRow, c);

               // Filler cells get no background, contents or gridlines, leaving a gap, while x
               // still advances past them.
               if (!PrintGrid.IsFiller(cellText))
               {
                  if (backgroundBrush != null)
                     gfx.FillRectangle(backgroundBrush, x, m_currentY, width, m_rowFont.Height);

                  RenderCellContents(gfx, cellText, cellRect);

                  if (m_bGridlines)
                     gfx.DrawRectangle(Pens.Gray, x, m_currentY, width, m_rowFont.Height);
               }

               x += width;
            }

            m_currentY += m_rowFont.Height;

            m_currentRow++;
            // The test comes after the row is drawn, so a row that crosses Bottom still prints on
            // this page, and the next page resumes at m_currentRow.
            if (m_currentY > m_pageBounds.Bottom && m_currentRow < m_grid.NumRows)
               return true; // Out of space with more rows left, so continue on the next page
         }

         // Handle multiple vertical pages
         m_currentRow = 0;

         // All rows are done for this column group, so the row counter restarts and the next group
         // begins on a new page. After the last group, m_vPageNum returns to 0 and false ends the
         // document, so every row prints for one group's columns before any page of the next
         // group.
         m_vPageNum++;
         if (m_vPageNum == m_vPages.Count)
         {
            m_vPageNum = 0;
            return false;
         }

         return true;
      }


      /// <summary>
      /// Chooses the drawing by the cell's marker: checked draws the check image, unchecked and
      /// empty cells go to DrawBlankCell, filler is shaded gray, and other text goes through
      /// DrawStringInBox.
      /// </summary>
      void RenderCellContents(Graphics gfx, string cellText, RectangleF cellBounds)
      {
         if (PrintGrid.IsChecked(cellText))
         {
            float width = m_checkImage.Width*m_checkScale;
            float height = m_checkImage.Height*m_checkScale;
            // Centres the scaled image: a 100-wide cell with a 20-wide image at scale 0.7 places
            // the image (100 - 14) / 2 = 43 units in.
            float left = cellBounds.Left + (cellBounds.Width - width)/2;
            float top = cellBounds.Top + (cellBounds.Height - height)/2;
            gfx.DrawImage(m_checkImage, left, top, width, height);
         }
         else if (PrintGrid.IsUnchecked(cellText))
         {
            DrawBlankCell(gfx, cellBounds);
         }
         else if (PrintGrid.IsFiller(cellText))
         {
            gfx.FillRectangle(Brushes.Gray, cellBounds);
         }
         else if (cellText.Length > 0)
         {
            DrawStringInBox(cellText, gfx, m_rowFont, cellBounds);
         }
         else
         {
            DrawBlankCell(gfx, cellBounds);
         }
      }

      void DrawBlankCell(Graphics gfx, RectangleF cellRect)
      {
         if (!m_bGridlines && m_bUnderscores)
         {
            gfx.DrawLine(FTPens.ThinBlackPen, cellRect.Left + 2, cellRect.Bottom,
                                              cellRect.Right - 2, cellRect.Bottom);
         }
      }

      /// <summary>
      /// Tries up to 11 sizes, dropping the font one point per pass while it is above 5 points, and
      /// draws as soon as the text is narrower than the cell; on the last pass it draws regardless.
      /// The cast truncates first, so an 8.4-point font from FitToPage drops straight to 7.
      /// </summary>
      void DrawStringInBox(string str, Graphics gfx, Font font, RectangleF rect)
      {
         // Shrink the font a limited number of times to fit the string in the rectangle
         for (int i = 10; i >= 0; i--)
         {
            SizeF size = gfx.MeasureString(str, font);
            if (size.Width < rect.Width || i == 0)
            {
               gfx.DrawString(str, font, Brushes.Black, rect, m_cellFormat);
               break;
            }

            if (font.Size > 5)
               font = FTFonts.GetSansSerifFont((int)font.Size - 1, font.Bold,
                                                                  font.Underline,
                                                                  font.Strikeout);
         }
      }
   }
}
