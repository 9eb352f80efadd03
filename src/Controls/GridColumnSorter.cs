using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders the rows of a grid by one column; GridManager sets ColumnIndex and SortOrder before
    /// it hands the sorter to DataGridView.Sort. This base compares the cells' values: numbers (and
    /// text that reads as a number) by value, dates and times by time, other values by their text,
    /// ignoring case; empty cells come first. A column with special rules (last name, rating,
    /// referee, strip…) gets a subclass that overrides CompareRows and is passed to
    /// GridManager.SetColumnSorter. Rows that compare equal keep their order from before the sort.
    /// </summary>
    class GridColumnSorter : IComparer
    {
        public int ColumnIndex { get; set; }

        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;

        private Dictionary<DataGridViewRow, int> m_prevOrder;

        public int Compare(object x, object y)
        {
            DataGridViewRow row1 = (DataGridViewRow)x;
            DataGridViewRow row2 = (DataGridViewRow)y;
            int result = CompareRows(row1, row2);
            if (SortOrder == SortOrder.Descending)
                result = -result;
            int pos1, pos2;
            if (result == 0 && m_prevOrder != null && m_prevOrder.TryGetValue(row1, out pos1) && m_prevOrder.TryGetValue(row2, out pos2))
                result = pos1.CompareTo(pos2);
            return result;
        }

        /// <summary>
        /// Notes the grid's row order before a sort, for ties; null forgets it afterwards.
        /// </summary>
        internal void RememberOrder(DataGridView grid)
        {
            if (grid == null)
            {
                m_prevOrder = null;
                return;
            }
            m_prevOrder = new Dictionary<DataGridViewRow, int>();
            for (int i = 0; i < grid.Rows.Count; i++)
                m_prevOrder[grid.Rows[i]] = i;
        }

        /// <summary>
        /// Ascending comparison of two rows; the direction is applied by Compare.
        /// </summary>
        protected virtual int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            return CompareValues(row1.Cells[ColumnIndex].Value, row2.Cells[ColumnIndex].Value);
        }

        /// <summary>
        /// The default order of two cell values, described on the class.
        /// </summary>
        protected static int CompareValues(object v1, object v2)
        {
            bool bEmpty1 = IsEmpty(v1);
            bool bEmpty2 = IsEmpty(v2);
            if (bEmpty1 || bEmpty2)
                return bEmpty1 == bEmpty2 ? 0 : (bEmpty1 ? -1 : 1);

            double d1, d2;
            if (TryGetNumber(v1, out d1) && TryGetNumber(v2, out d2))
                return d1.CompareTo(d2);

            if (v1 is DateTime && v2 is DateTime)
                return ((DateTime)v1).CompareTo((DateTime)v2);
            if (v1 is TimeSpan && v2 is TimeSpan)
                return ((TimeSpan)v1).CompareTo((TimeSpan)v2);
            if (v1 is bool && v2 is bool)
                return ((bool)v1).CompareTo((bool)v2);
            if (v1.GetType() == v2.GetType() && v1 is Enum)
                return ((IComparable)v1).CompareTo(v2);

            return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool IsEmpty(object v)
        {
            return v == null || v is DBNull || (v is string && ((string)v).Trim().Length == 0);
        }

        private static bool TryGetNumber(object v, out double d)
        {
            d = 0;
            if (v is int || v is uint || v is long || v is short || v is float || v is double || v is decimal)
            {
                d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                return true;
            }
            string s = v as string;
            return s != null && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out d);
        }
    }
}
