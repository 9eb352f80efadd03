using System;
using System.Globalization;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Sorts a ListView column by the whole number its text holds; where either text isn't a
    /// number, by the text, ignoring case.
    /// </summary>
    public class NumericListViewColumnSorter : ListViewColumnSorter
    {
        protected override int CompareItems(ListViewItem.ListViewSubItem x, ListViewItem.ListViewSubItem y)
        {
            int a, b;
            if (int.TryParse(x.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out a)
                && int.TryParse(y.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out b))
                return a.CompareTo(b);
            return string.Compare(x.Text, y.Text, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
