using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Orders rows by a column of referee ratings (their text, one of the authority's rank
    /// strings), the highest first when ascending; unrated and unreadable ratings come last.
    /// </summary>
    class RefRatingGridColumnSorter : GridColumnSorter
    {
        private readonly IRefRatingEditor m_editor;
        private readonly IRefRatingFactory m_factory;
        private readonly string m_authAbbr;

        public RefRatingGridColumnSorter(IRefRatingEditor editor, IRefRatingFactory factory, string authAbbr)
        {
            m_editor = editor;
            m_factory = factory;
            m_authAbbr = authAbbr;
        }

        protected override int CompareRows(DataGridViewRow row1, DataGridViewRow row2)
        {
            return Rank(row2.Cells[ColumnIndex].Value).CompareTo(Rank(row1.Cells[ColumnIndex].Value));
        }

        private int Rank(object value)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text) || m_factory == null || !m_factory.RankStrings.Contains(text))
                return 0;
            try
            {
                return m_editor.OnCreateRefRating(m_factory, Weapon.Foil, text, m_authAbbr).Rank;
            }
            catch (FTValidationException)
            {
                return 0;
            }
        }
    }
}
