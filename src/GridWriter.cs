using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;

namespace ValneTix.UI
{
    /// <summary>
    /// Base of the writers that save a grid into a file. It picks the cells as PrintGrid prints
    /// them: visible columns in display order without button columns and the "Select" column, a
    /// "#" column of row numbers first when the grid shows row headers, and visible rows only.
    /// </summary>
    abstract class GridWriter
    {
        private const string kSelectColumnName = "Select";

        /// <summary>
        /// The header texts of the columns written.
        /// </summary>
        protected string[] GetHeaderValues(DataGridView grid)
        {
            List<string> hdrs = new List<string>();
            if (grid.RowHeadersVisible)
                hdrs.Add("#");
            hdrs.AddRange(GetOutputColumns(grid).Select(c => c.HeaderText ?? ""));
            return hdrs.ToArray();
        }

        /// <summary>
        /// The texts of a row's cells, as many as GetHeaderValues gives, with rowNumber in the "#"
        /// column; null for a hidden row, which is not written.
        /// </summary>
        protected string[] GetRowValues(DataGridView grid, int rowIndex, int rowNumber)
        {
            DataGridViewRow row = grid.Rows[rowIndex];
            if (!row.Visible)
                return null;

            List<string> vals = new List<string>();
            if (grid.RowHeadersVisible)
                vals.Add(rowNumber.ToString(CultureInfo.CurrentCulture));
            foreach (DataGridViewColumn col in GetOutputColumns(grid))
                vals.Add(GetCellText(row.Cells[col.Index]));
            return vals.ToArray();
        }

        private static List<DataGridViewColumn> GetOutputColumns(DataGridView grid)
        {
            return grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && !(c is DataGridViewButtonColumn) && !(c is DataGridViewCheckBoxColumn && c.Name == kSelectColumnName))
                .OrderBy(c => c.DisplayIndex)
                .ToList();
        }

        private static string GetCellText(DataGridViewCell cell)
        {
            if (cell.OwningColumn is CheckInColumn)
            {
                // Any state besides NotCheckedIn and CheckedIn is written as scratched, as printed.
                CheckInState state = cell.Value is CheckInState ? (CheckInState)cell.Value : CheckInState.NotCheckedIn;
                switch (state)
                {
                    case CheckInState.NotCheckedIn:
                        return Strings.GridWriter_Absent;
                    case CheckInState.CheckedIn:
                        return Strings.GridWriter_CheckedIn;
                    default:
                        return Strings.GridWriter_Scratched;
                }
            }
            if (cell.OwningColumn is DataGridViewCheckBoxColumn)
                return cell.Value is bool && (bool)cell.Value ? "X" : "";

            // The formatted text, so that a file holds what the grid shows (blank-if-zero cells,
            // dates and money in their formats).
            object formatted = cell.EditedFormattedValue;
            return formatted == null ? "" : formatted.ToString().Trim();
        }
    }
}
