using System;
using System.Globalization;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders rows by a column of ranks or points: by number, with the rows that have none (an
    /// empty cell, text that is no number, or 0 and less, which the rank columns show blank)
    /// after all the others in either direction.
    /// </summary>
    class NumericGridColumnSorter : GridColumnSorter
    {
        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            double d1, d2;
            bool has1 = TryGetValue(row1.Cells[ColumnIndex].Value, out d1);
            bool has2 = TryGetValue(row2.Cells[ColumnIndex].Value, out d2);
            if (!has1 || !has2)
            {
                if (has1 == has2)
                    return 0;
                // Compare turns the result round for a descending sort; the rows without a
                // number are kept last by turning it round here first.
                int last = has1 ? -1 : 1;
                return SortOrder == SortOrder.Descending ? -last : last;
            }
            return d1.CompareTo(d2);
        }

        private static bool TryGetValue(object v, out double d)
        {
            d = 0;
            if (v == null || v is DBNull)
                return false;
            if (v is string)
            {
                if (!double.TryParse(((string)v).Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                    return false;
            }
            else
            {
                try
                {
                    d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                {
                    return false;
                }
            }
            return d > 0;
        }
    }
}
