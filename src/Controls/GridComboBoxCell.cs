using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// The cell of GridManager's drop-down columns. When the column lists objects (a DataSource
    /// with a DisplayMember and no ValueMember) the cell's value is the object itself: it shows
    /// the object's DisplayMember text, and a choice made in the drop-down is turned back into the
    /// listed object. The .NET cell does this on its own; Mono's shows the object's ToString and
    /// stores the chosen text (the display text or the object's ToString), so the mapping is done
    /// here for both.
    /// </summary>
    class GridComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (ListsObjects() && value != null && !(value is DBNull) && !(value is string))
                return DisplayText(value);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (ListsObjects())
            {
                string text = formattedValue as string;
                if (string.IsNullOrEmpty(text))
                    return null;
                foreach (object item in (IEnumerable)DataSource)
                {
                    if (item != null && DisplayText(item) == text)
                        return item;
                }
                // Mono's drop-down may list the objects by ToString.
                foreach (object item in (IEnumerable)DataSource)
                {
                    if (item != null && item.ToString() == text)
                        return item;
                }
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        private bool ListsObjects()
        {
            return DataSource is IEnumerable && !string.IsNullOrEmpty(DisplayMember) && string.IsNullOrEmpty(ValueMember);
        }

        private string DisplayText(object item)
        {
            PropertyDescriptor prop = TypeDescriptor.GetProperties(item)[DisplayMember];
            object text = prop == null ? item : prop.GetValue(item);
            return text == null ? "" : text.ToString();
        }
    }
}
