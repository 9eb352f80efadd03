/*
 * Orders ListView items by one column: Compare takes the sub-item at ColumnNum from each item,
 * lets a subclass's CompareItems order the pair, and negates that result for a descending sort.
 */
using System.Collections;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Sorts a ListView's items by one column, ascending or descending; subclasses compare the
    /// column's values by kind.
    /// </summary>
    public abstract class ListViewColumnSorter : IComparer
    {
        private int m_columnNum;
        private SortOrder m_sortOrder = SortOrder.Ascending;

        public int ColumnNum
        {
            get { return m_columnNum; }
            set { m_columnNum = value; }
        }

        public SortOrder SortOrder
        {
            get { return m_sortOrder; }
            set { m_sortOrder = value; }
        }

        public int Compare(object x, object y)
        {
            // ColumnNum must be a valid sub-item index on every item compared.
            int result = CompareItems(((ListViewItem)x).SubItems[m_columnNum], ((ListViewItem)y).SubItems[m_columnNum]);
            // SortOrder.None sorts like Ascending; for Descending, a CompareItems result of 1
            // becomes -1.
            return m_sortOrder == SortOrder.Descending ? -result : result;
        }

        protected abstract int CompareItems(ListViewItem.ListViewSubItem x, ListViewItem.ListViewSubItem y);
    }
}
