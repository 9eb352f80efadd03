using System;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Sorts a ListView column by the DateTime each sub-item carries in its Tag.
    /// </summary>
    public class DateTimeListViewColumnSorter : ListViewColumnSorter
    {
        protected override int CompareItems(ListViewItem.ListViewSubItem x, ListViewItem.ListViewSubItem y)
        {
            return ((DateTime)x.Tag).CompareTo((DateTime)y.Tag);
        }
    }
}
