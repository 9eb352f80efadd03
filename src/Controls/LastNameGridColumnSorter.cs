using System;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders rows by a name column as people look names up: by its text, ignoring case, then by
    /// the row's last, first and full names (where the grid has those columns), so that people
    /// of one surname or one club stay in alphabetical order.
    /// </summary>
    class LastNameGridColumnSorter : GridColumnSorter
    {
        private static readonly string[] s_tieColumns = { "LastName", "FirstName", "FullName" };

        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            int result = CompareText(row1.Cells[ColumnIndex].FormattedValue, row2.Cells[ColumnIndex].FormattedValue);
            DataGridView grid = row1.DataGridView;
            for (int i = 0; result == 0 && grid != null && i < s_tieColumns.Length; i++)
            {
                DataGridViewColumn col = grid.Columns[s_tieColumns[i]];
                if (col != null && col.Index != ColumnIndex)
                    result = CompareText(row1.Cells[col.Index].FormattedValue, row2.Cells[col.Index].FormattedValue);
            }
            return result;
        }

        private static int CompareText(object v1, object v2)
        {
            string s1 = v1 == null ? "" : v1.ToString().Trim();
            string s2 = v2 == null ? "" : v2.ToString().Trim();
            return string.Compare(s1, s2, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
