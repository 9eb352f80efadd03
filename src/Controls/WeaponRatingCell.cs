using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// A cell of a WeaponRatingColumn. Typed text becomes the rating as the factory writes it
    /// ("a23" gives "A2023"; an empty cell or the unrated text gives the unrated text); text the
    /// factory can't read is refused with its validation error, and the cell stays in edit.
    /// </summary>
    class WeaponRatingCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            WeaponRatingColumn col = OwningColumn as WeaponRatingColumn;
            string text = ((formattedValue as string) ?? "").Trim();
            if (col == null || col.Factory == null)
                return text;
            if (text.Length == 0)
                return col.Factory.UnratedStr;
            try
            {
                WeaponRating r = col.Editor.OnCreateWeaponRating(col.Factory, col.Weapon, text);
                return r == null ? col.Factory.UnratedStr : r.ToString();
            }
            catch (FTValidationException ex)
            {
                throw new FormatException(ErrorCodeStrings.Get(ex.ErrorCode), ex);
            }
        }
    }
}
