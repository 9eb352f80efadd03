using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// A grid column whose cells hold a competitor's CheckInState: a box that is empty, ticked or
    /// crossed out. A click or the space bar moves an editable cell on to the next state.
    /// PrintGrid prints the column by its state, not by the cell's text.
    /// </summary>
    class CheckInColumn : DataGridViewColumn
    {
        public CheckInColumn()
            : base(new CheckInCell())
        {
            SortMode = DataGridViewColumnSortMode.Programmatic;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
    }
}
