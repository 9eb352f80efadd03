/*
 * Draws pool tables on a print Graphics by copying the layout and cell contents of each pool's
 * DataGridView. ComputePoolSize must run first: it measures header and cell text across all pools
 * to fix one width per column, and returns the common pool size that RenderPool and its helpers
 * read. RenderPool then draws a title band with the pool number, strip and time, and referees,
 * followed by the grid header and one row per competitor. Columns are walked in display order and
 * mapped back to column indexes. Any column that would pass maxX is clipped, and the columns after
 * it are dropped.
 */
namespace ValneTix.UI.Printing
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ValneTix.Presenters;
    using Forms;
    using Properties;

    internal class LayoutPoolRenderer
    {
        private bool m_bGridlines;
        private System.Drawing.SizeF m_poolSize;
        /// <summary>
        /// Indexed by DataGridViewColumn.Index, not by display order; an entry of 1 or less is
        /// treated as a hidden column.
        /// </summary>
        private float[] m_ciColWidths;      // $ HACK - computed width of a col (with padding)
        /// <summary>
        /// Shared by all instances and created once: single-line text, trimmed by character,
        /// left-aligned and vertically centered in its cell.
        /// </summary>
        private static System.Drawing.StringFormat s_cellFormat;
        private System.Drawing.Font m_titleFont;
        private System.Drawing.Font m_headerFont;
        private System.Drawing.Font m_rowFont;
        private System.Drawing.Font m_conflictFont;

        private System.Drawing.Bitmap m_checkImage;

        public LayoutPoolRenderer(int fontSize, bool bGridlines)
        {
            m_bGridlines = bGridlines;
            m_ciColWidths = null;

            // The base point size is 7.5 unless FontSize is Bigger (12) or Biggest (16); the title
            // font is 1.2 times the base, so 9 points at the default.
            float fontBaseSize = 7.5f;
            if (fontSize == (int)FontSize.Bigger)
            {
                fontBaseSize = 12;
            }
            else if (fontSize == (int)FontSize.Biggest)
            {
                fontBaseSize = 16;
            }

            m_titleFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, fontBaseSize * 1.2f, System.Drawing.FontStyle.Bold);
            m_headerFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, fontBaseSize, System.Drawing.FontStyle.Bold);
            m_rowFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, fontBaseSize);
            m_conflictFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, fontBaseSize, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);

            m_checkImage = Properties.Graphics.Check;
            // Magenta pixels in the check bitmap become transparent, so only the mark shows over
            // the cell.
            m_checkImage.MakeTransparent(Color.Magenta);

            if (s_cellFormat == null)
            {
                s_cellFormat = new StringFormat();
                s_cellFormat.Trimming = StringTrimming.Character;
                s_cellFormat.FormatFlags = StringFormatFlags.NoWrap;
                s_cellFormat.Alignment = StringAlignment.Near;
                s_cellFormat.LineAlignment = StringAlignment.Center;
            }
        }

        public System.Drawing.SizeF ComputePoolSize(System.Drawing.Graphics gfx, List<LayoutPoolControl> poolControls, int largestPool)
        {
            // Cleared so widths and padding from an earlier call are not carried into this one.
            m_ciColWidths = null;

            // Discover column widths. These are equal across all pools, though not all columns will/may
            // be displayed for every pool.
            foreach (var ctl in poolControls)
            {
                // The array is sized from the first grid, so all pool grids are expected to share
                // its column layout.
                if (m_ciColWidths == null)
                {
                    m_ciColWidths = new float[ctl.Grid.Columns.Count];
                }
                for (int iCol = 0; iCol < ctl.Grid.Columns.Count; iCol++)
                {
                    int iColIndex = DispIndexToColIndex(iCol, ctl.Grid);
                    // -1 means no column has this display index.
                    if (iColIndex == -1 || !ctl.Grid.Columns[iColIndex].Visible)
                    {
                        // Skipping this column
                        continue;
                    }
                    System.Drawing.SizeF sizeHeader = gfx.MeasureString(ctl.Grid.Columns[iColIndex].HeaderText, m_headerFont);
                    if (sizeHeader.Width > m_ciColWidths[iColIndex])
                    {
                        m_ciColWidths[iColIndex] = sizeHeader.Width;
                    }
                    // Each width ends up as the widest header or cell text seen in that column in
                    // any pool.
                    for (int iRow = 0; iRow < ctl.Grid.Rows.Count; iRow++)
                    {
                        if (ctl.Grid.Rows[iRow].Cells[iColIndex].FormattedValue == null)
                        {
                            // Cells with no formatted value add nothing to the width.
                            continue;
                        }
                        string szContent = ctl.Grid.Rows[iRow].Cells[iColIndex].FormattedValue.ToString();
                        System.Drawing.SizeF sizeContent = gfx.MeasureString(szContent, m_rowFont);
                        if (sizeContent.Width > m_ciColWidths[iColIndex])
                        {
                            m_ciColWidths[iColIndex] = sizeContent.Width;
                        }
                    }
                }
            }

            // Sum total width of width of all visible cols
            float cxSize = 0;
            // Null here means the pool list was empty, which gives a width of 0.
            if (m_ciColWidths != null)
            {
                for (int i = 0; i < m_ciColWidths.Length; ++i)
                {
                    // Columns measured wider than 1 unit get 4 units of padding, stored back so
                    // rendering uses the padded width too; a 50-unit column becomes 54.
                    if (m_ciColWidths[i] > 1)
                    {
                        // Skip hidden columns
                        m_ciColWidths[i] += 4; // padding
                        cxSize += m_ciColWidths[i];
                    }
                }
            }

            // Height allows two title-font rows plus 2 each, the header row, and one row for each
            // entry of the largest pool: with title 12, header 10, row 10 and seven entries that
            // is 28 + 10 + 70 = 108.
            float cySize = 2 * (m_titleFont.Height + 2) + m_headerFont.Height +
                            (largestPool * m_rowFont.Height);

            m_poolSize = new System.Drawing.SizeF(cxSize, cySize);
            return m_poolSize;
        }

        public void RenderPool(System.Drawing.Graphics gfx, LayoutPoolControl lpc,
                            bool bSeeded, float xPos, float yPos, float maxX, bool bShowRef)
        {
            const float kRowTitleHeight = 2.5f;
            const float kIDAreaRatio = .15f;
            const float kTimeAreaRatio = .25f;

            // The title band is 2.5 title-font heights tall. Its width is split 15% pool number,
            // 25% strip and time, and the rest referees, so a 400-unit pool gives 60, 100 and 240.
            float titleHeight = m_titleFont.Height * kRowTitleHeight;
            float idWidth = m_poolSize.Width * kIDAreaRatio;
            float timeWidth = m_poolSize.Width * kTimeAreaRatio;

            // Pool number
            System.Drawing.RectangleF poolNumRect = new System.Drawing.RectangleF(xPos, yPos, idWidth, titleHeight);
            gfx.DrawRectangle(FTPens.ThinBlackPen, poolNumRect.X, poolNumRect.Y, poolNumRect.Width, poolNumRect.Height);
            // Nudges the text 2 units down inside the box already drawn.
            poolNumRect.Offset(0, 2);
            PrintUtil.DrawStringInRect(gfx, false, lpc.PoolNum.ToString(), poolNumRect,
                                       (int)(m_titleFont.Size * 3),
                                       true, false, FTStringAlign.CenterXY);

            // Strip and time
            bool bHasTime = !string.IsNullOrEmpty(lpc.Time);
            // With a time, the strip box takes the top half of the band and the time takes the
            // bottom half; without one, the strip box spans the full band height.
            System.Drawing.RectangleF stripRect = new System.Drawing.RectangleF(xPos + idWidth, yPos, timeWidth, titleHeight / (bHasTime ? 2 : 1));
            gfx.DrawRectangle(FTPens.ThinBlackPen, stripRect.X, stripRect.Y, stripRect.Width, bHasTime ? stripRect.Height : titleHeight);
            string szStrip = string.IsNullOrEmpty(lpc.StripNum)
                            ? ""
                            : string.Format(Strings.LayoutPoolRenderer_StripNum, lpc.StripNum);
            if (!string.IsNullOrEmpty(szStrip))
            {
                // The strip text gets the larger size factor when it has the whole band to itself.
                PrintUtil.DrawStringInRect(gfx, false, szStrip, stripRect,
                                            (int)(m_titleFont.Size * (bHasTime ? 1f : 3f)),
                                             false, false, FTStringAlign.CenterXY);
            }
            if (bHasTime)
            {
                // Moves the box down to the lower half for the time.
                stripRect.Offset(0, titleHeight / 2);
                gfx.DrawRectangle(FTPens.ThinBlackPen, stripRect.X, stripRect.Y, stripRect.Width, stripRect.Height);
                PrintUtil.DrawStringInRect(gfx, false, lpc.Time, stripRect,
                                           (int)m_titleFont.Size,
                                           false, false, FTStringAlign.CenterXY);
            }

            // Referees
            float refX = xPos + idWidth + timeWidth;
            float refWidth = m_poolSize.Width - idWidth - timeWidth;
            // The referee box is drawn even when referees are hidden, so the band keeps its full
            // width.
            gfx.DrawRectangle(FTPens.ThinBlackPen, refX, yPos, refWidth, titleHeight);
            if (bShowRef)
            {
                System.Drawing.Font labelFont = FTFonts.GetSansSerifFont((int)(m_titleFont.Size * 0.75f));
                gfx.DrawString(Strings.LayoutPoolRenderer_Referees, labelFont, System.Drawing.Brushes.Black, refX + 2, yPos + 2);
                if (null != lpc.Referee1 || null != lpc.Referee2)
                {
                    string ref1 = (null == lpc.Referee1) ? null : lpc.Referee1.Name + AffiliationBuilder.Build(lpc.Referee1, true);
                    string ref2 = (null == lpc.Referee2) ? null : lpc.Referee2.Name + AffiliationBuilder.Build(lpc.Referee2, true);
                    // If only the second referee is set, it moves into the first slot so the
                    // single-name branch draws it.
                    if (string.IsNullOrEmpty(ref1))
                    {
                        ref1 = ref2;
                        ref2 = null;
                    }

                    // Names sit below the Referees label, in the rest of the band height.
                    System.Drawing.RectangleF refRect = new System.Drawing.RectangleF(refX, yPos + labelFont.Height, refWidth, titleHeight - labelFont.Height);
                    if (string.IsNullOrEmpty(ref2))
                    {
                        PrintUtil.DrawStringInRect(gfx, false, ref1, refRect, (int)(m_titleFont.Size * 1.5f), false, false, FTStringAlign.CenterXY);
                    }
                    else
                    {
                        // Two names are drawn on separate lines at the title size, while a single
                        // name gets 1.5 times that size.
                        PrintUtil.DrawStringInRect(gfx, false, ref1 + System.Environment.NewLine + ref2, refRect, (int)m_titleFont.Size, false, false, FTStringAlign.CenterXY);
                    }
                }
            }

            yPos += titleHeight;
            // 2 units of space between the title band and the grid header.
            yPos += 2;
            yPos = DrawGridHeader(gfx, lpc.Grid, xPos, yPos, maxX);
            DrawGridRows(gfx, lpc, bSeeded, xPos, yPos, maxX);
        }

        private float DrawGridHeader(System.Drawing.Graphics gfx, DataGridView grid, float xPos, float yPos, float maxX)
        {
            float cxHeader = m_poolSize.Width;
            // The header bar is clipped so it does not extend past maxX.
            if (xPos + cxHeader > maxX)
            {
                cxHeader = maxX - xPos;
            }
            System.Drawing.RectangleF headerRect = new System.Drawing.RectangleF(xPos, yPos, cxHeader, m_headerFont.Height);
            gfx.FillRectangle(System.Drawing.Brushes.LightGray, headerRect);

            // Stops once xPos reaches maxX; a column that straddles maxX is shortened to end
            // there.
            for (int iCol = 0; iCol < grid.Columns.Count && xPos < maxX; iCol++)
            {
                int iColIndex = DispIndexToColIndex(iCol, grid);
                if (iColIndex == -1 || !grid.Columns[iColIndex].Visible)
                {
                    continue;
                }
                float cxCol = m_ciColWidths[iColIndex];
                if (xPos + cxCol > maxX)
                {
                    cxCol = maxX - xPos;
                }
                System.Drawing.RectangleF cellRect = new System.Drawing.RectangleF(xPos, yPos, cxCol, m_headerFont.Height);
                gfx.DrawString(grid.Columns[iColIndex].HeaderText, m_headerFont, System.Drawing.Brushes.Black, cellRect, s_cellFormat);
                gfx.DrawRectangle(System.Drawing.Pens.Gray, xPos, yPos, cxCol, m_headerFont.Height);
                xPos += cxCol;
            }

            yPos += m_headerFont.Height;
            return yPos;
        }

        private void DrawGridRows(System.Drawing.Graphics gfx, LayoutPoolControl lpc, bool bSeeded, float xStart, float yPos, float maxX)
        {
            // Rows follow the order in which the view model returns competitors for the seeded or
            // unseeded setting, not the grid row order.
            foreach (LayoutPoolCompetitorViewModel competitor in lpc.ViewModel.GetCompetitors(bSeeded))
            {
                // Find the grid row showing this competitor
                DataGridViewRow gridRow = null;
                foreach (DataGridViewRow row in lpc.Grid.Rows)
                {
                    // Matches by reference: the grid row whose Tag is this competitor object.
                    if (row.Tag == competitor)
                    {
                        gridRow = row;
                        break;
                    }
                }

                float xPos = xStart;
                for (int iCol = 0; iCol < lpc.Grid.Columns.Count && xPos < maxX; iCol++)
                {
                    int iColIndex = DispIndexToColIndex(iCol, lpc.Grid);
                    if (iColIndex == -1 || !lpc.Grid.Columns[iColIndex].Visible)
                    {
                        continue;
                    }
                    float cxCol = m_ciColWidths[iColIndex];
                    if (xPos + cxCol > maxX)
                    {
                        cxCol = maxX - xPos;
                    }
                    System.Drawing.RectangleF cellRect = new System.Drawing.RectangleF(xPos, yPos, cxCol, m_rowFont.Height);
                    // When no grid row matches, the cells stay empty but the row still takes its
                    // height, and gridlines are still drawn if enabled.
                    if (gridRow != null)
                    {
                        RenderCell(gfx, gridRow.Cells[iColIndex], cellRect);
                    }
                    if (m_bGridlines)
                    {
                        gfx.DrawRectangle(System.Drawing.Pens.Gray, xPos, yPos, cxCol, m_rowFont.Height);
                    }
                    xPos += cxCol;
                }
                yPos += m_rowFont.Height;
            }
        }

        private void RenderCell(System.Drawing.Graphics gfx, DataGridViewCell cell, System.Drawing.RectangleF cellBounds)
        {
            // Check box cells show the check bitmap centered and unscaled when their value is
            // true, and nothing otherwise.
            if (cell is DataGridViewCheckBoxCell)
            {
                if ((bool)cell.Value)
                {
                    float x = cellBounds.Left + (cellBounds.Width - m_checkImage.Width) / 2;
                    float y = cellBounds.Top + (cellBounds.Height - m_checkImage.Height) / 2;
                    gfx.DrawImageUnscaled(m_checkImage, (int)x, (int)y);
                }
            }
            else if (cell.FormattedValue != null)
            {
                string szContent = cell.FormattedValue.ToString();
                // Empty text is skipped.
                if (szContent.Length > 0)
                {
                    // Cells with a non-default background are drawn with the conflict font
                    System.Drawing.Font font = m_rowFont;
                    if (cell.HasStyle && cell.Style.BackColor != cell.DataGridView.DefaultCellStyle.BackColor)
                    {
                        font = m_conflictFont;
                    }
                    gfx.DrawString(szContent, font, System.Drawing.Brushes.Black, cellBounds, s_cellFormat);
                }
            }
        }

        /// <summary>
        /// Linear search for the column whose DisplayIndex matches; returns its Index, or -1 when
        /// none matches.
        /// </summary>
        private static int DispIndexToColIndex(int dispIndex, DataGridView grid)
        {
            // Pool grids . . .
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col.DisplayIndex == dispIndex)
                {
                    return col.Index;
                }
            }
            return -1;
        }
    }
}
