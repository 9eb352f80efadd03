using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders rows by a column of weapon ratings (their text, as the authority writes them),
    /// best first when ascending: by rank (A before E, a higher number first), then the more
    /// recent year; unrated and unreadable ratings come last.
    /// </summary>
    class WeaponRatingGridColumnSorter : GridColumnSorter
    {
        private readonly IWeaponRatingEditor m_editor;
        private readonly IWeaponRatingFactory m_factory;

        public WeaponRatingGridColumnSorter(IWeaponRatingEditor editor, IWeaponRatingFactory factory)
        {
            m_editor = editor;
            m_factory = factory;
        }

        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            WeaponRating r1 = Read(row1.Cells[ColumnIndex].Value);
            WeaponRating r2 = Read(row2.Cells[ColumnIndex].Value);
            if (r1 == null || r2 == null)
                return r1 == null ? (r2 == null ? 0 : 1) : -1;
            if (r1.Rank != r2.Rank)
                return r2.Rank.CompareTo(r1.Rank);
            return r2.Year.CompareTo(r1.Year);
        }

        private WeaponRating Read(object value)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text) || m_factory == null)
                return null;
            try
            {
                return m_editor.OnCreateWeaponRating(m_factory, Weapon.Unknown, text);
            }
            catch (FTValidationException)
            {
                return null;
            }
        }
    }
}
