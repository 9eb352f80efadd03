/*
 * Flattens a DataGridView or a TabularReport into a DataTable of text for printing, with an
 * optional row-number column. The grid version walks columns in display order, skips hidden,
 * button and "Select" checkbox columns, and turns check-in and checkbox cells into marker strings
 * that IsChecked and IsUnchecked recognise; other cells take their formatted text. When more than
 * one major column is requested, SplitIntoColumns rewrites the table so rows fill the first block
 * top to bottom before moving right, with a filler column between blocks that IsFiller recognises.
 * Callers then read headers and cells by index.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Printing
{
    internal class PrintGrid
    {
        public PrintGrid(DataGridView grid, int numMajorCols)
        {
            // Columns added without a type hold strings, so the row numbers stored below become
            // text, which GetCellText depends on.
            m_table = new DataTable();

            // Build up table headers
            if (grid.RowHeadersVisible)
            {
                DataColumn numColumn = m_table.Columns.Add();
                numColumn.Caption = "#";
            }
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                // Looping over display positions rather than column indexes keeps the on-screen
                // column order.
                int colIndex = DispIndexToColIndex(i, grid);
                if (colIndex != -1 && grid.Columns[colIndex].Visible)
                {
                    DataColumn column = m_table.Columns.Add();
                    column.Caption = grid.Columns[colIndex].HeaderText;
                }
            }

            // Rows and data
            int dispRowIndex = 1;
            // dispRowIndex counts visible rows only, so numbering stays 1, 2, 3… when hidden rows
            // are skipped.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (!grid.Rows[i].Visible)
                {
                    continue;
                }
                DataRow tableRow = m_table.Rows.Add();
                int colIndex = 0;
                if (grid.RowHeadersVisible)
                {
                    tableRow[colIndex] = dispRowIndex;
                    colIndex++;
                }
                dispRowIndex++;

                for (int j = 0; j < grid.Columns.Count; j++)
                {
                    int gridColIndex = DispIndexToColIndex(j, grid);
                    if (gridColIndex != -1 && grid.Columns[gridColIndex].Visible)
                    {
                        if (grid.Columns[gridColIndex] is CheckInColumn)
                        {
                            // The cell value is unboxed as CheckInState; any state other than not
                            // checked in or checked in prints as scratch.
                            CheckInState checkIn = (CheckInState) grid.Rows[i].Cells[gridColIndex].Value;
                            switch (checkIn)
                            {
                                case CheckInState.NotCheckedIn:
                                    tableRow[colIndex] = kUnchecked;
                                    break;
                                case CheckInState.CheckedIn:
                                    tableRow[colIndex] = Strings.PrintGrid_Checkedin;
                                    break;
                                default:
                                    tableRow[colIndex] = Strings.PrintGrid_Scratch;
                                    break;
                            }
                        }
                        else if (grid.Columns[gridColIndex] is DataGridViewCheckBoxColumn)
                        {
                            bool bChecked = (bool) grid.Rows[i].Cells[gridColIndex].Value;
                            tableRow[colIndex] = bChecked ? kCheckmark : kUnchecked;
                        }
                        else
                        {
                            // EditedFormattedValue is the text the grid shows, including
                            // uncommitted edits; it is trimmed before storing.
                            tableRow[colIndex] =
                                grid.Rows[i].Cells[gridColIndex].EditedFormattedValue.ToString().Trim();
                        }
                        colIndex++;
                    }
                }
            }

            // A value of 1 or less keeps the single block.
            if (numMajorCols > 1)
            {
                SplitIntoColumns(numMajorCols);
            }
        }

        public PrintGrid(TabularReport report)
        {
            m_table = new DataTable();

            // Build up table headers
            if (report.ShowRowNumbers)
            {
                DataColumn numColumn = m_table.Columns.Add();
                numColumn.Caption = "#";
            }
            for (int i = 0; i < report.NumColumns; i++)
            {
                DataColumn column = m_table.Columns.Add();
                column.Caption = report.GetColumnName(i);
            }

            // Rows and data
            for (int i = 0; i < report.NumRows; i++)
            {
                DataRow tableRow = m_table.Rows.Add();
                int colIndex = 0;
                if (report.ShowRowNumbers)
                {
                    // Reports have no hidden rows, so the number is just the 1-based row index.
                    tableRow[colIndex] = i + 1;
                    colIndex++;
                }

                for (int j = 0; j < report.NumColumns; j++)
                {
                    tableRow[colIndex] = report.GetRowData(i, j);
                    colIndex++;
                }
            }

            if (report.NumPrintMajorColumns > 1)
            {
                SplitIntoColumns(report.NumPrintMajorColumns);
            }
        }

        public int NumColumns
        {
            get { return m_table.Columns.Count; }
        }

        public int NumRows
        {
            get { return m_table.Rows.Count; }
        }

        public static bool IsChecked(string cellText)
        {
            return cellText == kCheckmark;
        }

        public static bool IsUnchecked(string cellText)
        {
            return cellText == kUnchecked;
        }

        public static bool IsFiller(string cellText)
        {
            return cellText == kFiller;
        }

        public string GetHeaderText(int colNum)
        {
            return m_table.Columns[colNum].Caption;
        }

        public string GetCellText(int rowNum, int colNum)
        {
            DataRow row = m_table.Rows[rowNum];
            // A cell never assigned holds DBNull, for which "as string" yields null.
            return row[colNum] as string;
        }

        protected DataTable m_table;

        /// <summary>
        /// Marker strings stand in for whole cells and are matched exactly by the Is… helpers.
        /// </summary>
        private const string kCheckmark = "@@@CHECK@@@";
        private const string kUnchecked = "@@@UNCHECK@@@";
        private const string kFiller = "@@@FILLER@@@";

        /// <summary>
        /// Maps a display index to a column index; button columns and the
        /// Select checkbox column are skipped.
        /// </summary>
        /// <param name="dispIndex"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private static int DispIndexToColIndex(int dispIndex, DataGridView grid)
        {
            // A linear search per call; the constructor calls it for every column of every row.
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col.DisplayIndex == dispIndex)
                {
                    if (col is DataGridViewButtonColumn)
                    {
                        return -1;
                    }
                    if (col is DataGridViewCheckBoxColumn && col.Name == "Select")
                    {
                        return -1;
                    }
                    return col.Index;
                }
            }
            // -1 also covers a display index that no column has.
            return -1;
        }

        /// <summary>
        /// Lay the table out as several major columns side by side.
        /// </summary>
        /// <param name="numMajorCols"></param>
        private void SplitIntoColumns(int numMajorCols)
        {
            // Ceiling division: 10 rows in 3 major columns gives 4 rows per block.
            int numRows = (m_table.Rows.Count + numMajorCols - 1)/numMajorCols;
            DataTable newTable = new DataTable();
            
            // Columns
            for (int i = 0; i < numMajorCols; i++)
            {
                // Every block after the first is preceded by a filler column: 3 blocks of 4
                // columns give 4 + 1 + 4 + 1 + 4 = 14.
                if (i > 0)
                {
                    DataColumn fillerColumn = newTable.Columns.Add();
                    fillerColumn.Caption = kFiller;
                }
                for (int j = 0; j < m_table.Columns.Count; j++)
                {
                    DataColumn column = newTable.Columns.Add();
                    column.Caption = m_table.Columns[j].Caption;
                }
            }

            // Rows
            for (int i = 0; i < numRows; i++)
            {
                DataRow gridRow = newTable.Rows.Add();
                // Every cell starts as "", so unused rows at the end of the last block print blank
                // rather than null.
                for (int j = 0; j < m_table.Columns.Count*numMajorCols + (numMajorCols - 1); j++)
                {
                    gridRow[j] = "";
                }
            }

            // Copy
            int curRow = 0;
            int curCol = 0;
            for (int i = 0; i < m_table.Rows.Count; i++)
            {
                for (int j = 0; j < m_table.Columns.Count; j++)
                {
                    newTable.Rows[curRow][curCol + j] = m_table.Rows[i][j];
                }
                // The filler marker goes in the column after each copied row, except in the last
                // block.
                if (curCol < numMajorCols - 1)
                {
                    newTable.Rows[curRow][curCol + m_table.Columns.Count] =
                        kFiller;
                }

                curRow++;
                // After numRows rows the copy wraps to the top of the next block, one block width
                // plus the filler column to the right.
                if (curRow == numRows)
                {
                    curRow = 0;
                    curCol += m_table.Columns.Count + 1;
                }
            }

            // Set this new table
            m_table = newTable;
        }
    }
}
