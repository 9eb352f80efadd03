using System;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders rows by a referee combo column (RefInList values) by the text shown; empty slots
    /// come last.
    /// </summary>
    class RefereeColumnSorter : GridColumnSorter
    {
        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            string s1 = Text(row1.Cells[ColumnIndex].Value), s2 = Text(row2.Cells[ColumnIndex].Value);
            if (s1.Length == 0 || s2.Length == 0)
                return s1.Length == 0 ? (s2.Length == 0 ? 0 : 1) : -1;
            return string.Compare(s1, s2, StringComparison.CurrentCultureIgnoreCase);
        }

        private static string Text(object value)
        {
            RefInList ril = value as RefInList;
            return ril != null ? ril.DisplayString : (value as string ?? "");
        }
    }
}
