using System;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders the rows of a pool grid (each row's Tag a RefAssignmentGroup) by scheduled time,
    /// rows with no time last.
    /// </summary>
    class StripTimeColumnSorter : GridColumnSorter
    {
        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            DateTime? t1 = Time(row1), t2 = Time(row2);
            if (t1 == null || t2 == null)
                return t1 == null ? (t2 == null ? 0 : 1) : -1;
            return t1.Value.CompareTo(t2.Value);
        }

        private DateTime? Time(DataGridViewRow row)
        {
            RefAssignmentGroup g = row.Tag as RefAssignmentGroup;
            if (g != null)
                return g.ScheduledTime;
            DateTime t;
            return DateTime.TryParse(row.Cells[ColumnIndex].Value as string, out t) ? t : (DateTime?)null;
        }
    }
}
