using System;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Sorts a ListView column by its text, ignoring case.
    /// </summary>
    public class StringListViewColumnSorter : ListViewColumnSorter
    {
        protected override int CompareItems(ListViewItem.ListViewSubItem x, ListViewItem.ListViewSubItem y)
        {
            return string.Compare(x.Text, y.Text, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
