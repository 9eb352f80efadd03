using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// A grid column of weapon ratings shown as the authority writes them ("A2024", "U"); its
    /// cells (WeaponRatingCell) accept only text the authority's rating factory can read, through
    /// the presenter that makes ratings.
    /// </summary>
    class WeaponRatingColumn : DataGridViewTextBoxColumn
    {
        public WeaponRatingColumn(Weapon weapon, IWeaponRatingFactory factory, IWeaponRatingEditor editor)
        {
            Weapon = weapon;
            Factory = factory;
            Editor = editor;
            CellTemplate = new WeaponRatingCell();
        }

        /// <summary>
        /// The weapon of the ratings (Unknown for the weapon of the event shown).
        /// </summary>
        public Weapon Weapon { get; private set; }

        public IWeaponRatingFactory Factory { get; private set; }
        public IWeaponRatingEditor Editor { get; private set; }
    }
}
