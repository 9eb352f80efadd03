using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders rows by a strip column: numbered strips by number, named ones by name, and rows
    /// with no strip last.
    /// </summary>
    class StripNumColumnSorter : GridColumnSorter
    {
        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            bool bEmpty1 = string.IsNullOrWhiteSpace(row1.Cells[ColumnIndex].Value as string);
            bool bEmpty2 = string.IsNullOrWhiteSpace(row2.Cells[ColumnIndex].Value as string);
            if (bEmpty1 || bEmpty2)
                return bEmpty1 == bEmpty2 ? 0 : (bEmpty1 ? 1 : -1);
            return base.CompareRows(row1, row2);
        }
    }
}
