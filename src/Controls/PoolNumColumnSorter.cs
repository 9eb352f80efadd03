using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders the rows of a pool grid (each row's Tag a RefAssignmentGroup) by pool number.
    /// </summary>
    class PoolNumColumnSorter : GridColumnSorter
    {
        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            RefAssignmentGroup g1 = row1.Tag as RefAssignmentGroup, g2 = row2.Tag as RefAssignmentGroup;
            if (g1 == null || g2 == null)
                return base.CompareRows(row1, row2);
            return g1.GroupNum.CompareTo(g2.GroupNum);
        }
    }
}
