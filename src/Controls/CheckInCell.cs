/*
 * The cell paints a centred box for its CheckInState instead of text: a green check for checked
 * in, and a red cross for any state other than checked in or not checked in. GetFormattedValue
 * supplies the text the grid uses elsewhere. Left clicks and the bare space bar both go through
 * MoveToNextState, which changes the Value of the grid's own cell for that row rather than this
 * object. The state therefore lives in the grid, and the usual value-changed events follow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// The cell of a CheckInColumn. Its value is a CheckInState; it has no editing control, and a
    /// click or the space bar on a cell that is not read-only moves it from not checked in to
    /// checked in to checked out (scratched) and back to not checked in, which raises the grid's
    /// CellValueChanged. Its text (for tooltips and copying) is empty, "Checked in" or "Scratched".
    /// </summary>
    class CheckInCell : DataGridViewTextBoxCell
    {
        private const int kBoxSize = 13;

        public override Type ValueType
        {
            get { return typeof(CheckInState); }
        }

        public override Type EditType
        {
            // No editing control is made, so the value changes only through MoveToNextState.
            get { return null; }
        }

        public override object DefaultNewRowValue
        {
            get { return CheckInState.NotCheckedIn; }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // Null, DBNull or a value of any other type shows as empty, the same as not checked
            // in.
            if (!(value is CheckInState))
                return "";
            switch ((CheckInState)value)
            {
                case CheckInState.CheckedIn:
                    return Strings.GridWriter_CheckedIn;
                case CheckInState.NotCheckedIn:
                    return "";
                // CheckedOut and any other state land here and read as scratched.
                default:
                    return Strings.GridWriter_Scratched;
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Background, border and selection as any cell; the box instead of the text.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText,
                cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == 0)
                return;

            // The box is at most kBoxSize and leaves 2 pixels on each side: a 40 by 22 cell gives
            // min(13, 18) = 13, and a 40 by 12 cell gives 8.
            int size = Math.Min(kBoxSize, Math.Min(cellBounds.Width, cellBounds.Height) - 4);
            // Below 5 pixels there is no room for a mark, so only the background and border are
            // painted.
            if (size < 5)
                return;
            // DrawRectangle covers one pixel more than the rectangle's width and height, hence
            // size - 1: a 13-pixel box is drawn from a 12 by 12 rectangle.
            Rectangle box = new Rectangle(cellBounds.X + (cellBounds.Width - size) / 2,
                cellBounds.Y + (cellBounds.Height - size) / 2, size - 1, size - 1);
            bool bReadOnly = (cellState & DataGridViewElementStates.ReadOnly) != 0;

            graphics.FillRectangle(Brushes.White, box);
            graphics.DrawRectangle(bReadOnly ? Pens.Gray : Pens.Black, box);

            // A value that is not a CheckInState is drawn as an empty box, matching its empty
            // text.
            CheckInState state = value is CheckInState ? (CheckInState)value : CheckInState.NotCheckedIn;
            if (state == CheckInState.CheckedIn)
            {
                using (Pen pen = new Pen(Color.Green, 2f))
                {
                    graphics.DrawLines(pen, new Point[]
                    {
                        new Point(box.Left + 2, box.Top + box.Height / 2),
                        new Point(box.Left + box.Width / 2 - 1, box.Bottom - 3),
                        new Point(box.Right - 2, box.Top + 2)
                    });
                }
            }
            else if (state != CheckInState.NotCheckedIn)
            {
                using (Pen pen = new Pen(Color.Red, 2f))
                {
                    graphics.DrawLine(pen, box.Left + 3, box.Top + 3, box.Right - 3, box.Bottom - 3);
                    graphics.DrawLine(pen, box.Left + 3, box.Bottom - 3, box.Right - 3, box.Top + 3);
                }
            }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only the left button advances the state.
            if (e.Button == MouseButtons.Left)
                MoveToNextState(e.RowIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);
            if (e.KeyCode == Keys.Space && !e.Alt && !e.Control && !e.Shift)
            {
                MoveToNextState(rowIndex);
                // Marking the key as handled keeps the grid from acting on the space itself.
                e.Handled = true;
            }
        }

        private void MoveToNextState(int rowIndex)
        {
            DataGridView grid = DataGridView;
            // A header row index or any index outside the rows (negative, or past the last row)
            // changes nothing.
            if (grid == null || rowIndex < 0 || rowIndex >= grid.Rows.Count)
                return;
            // The row may be shared; work on the grid's own cell.
            DataGridViewCell cell = grid.Rows[rowIndex].Cells[ColumnIndex];
            // Either the cell or the whole grid being read-only blocks the change.
            if (cell.ReadOnly || grid.ReadOnly)
                return;

            // The cycle runs like this: NotCheckedIn becomes CheckedIn, a second press gives
            // CheckedOut, and a third gives NotCheckedIn again. A value that is not a CheckInState
            // counts as NotCheckedIn, so it becomes CheckedIn.
            CheckInState state = cell.Value is CheckInState ? (CheckInState)cell.Value : CheckInState.NotCheckedIn;
            switch (state)
            {
                case CheckInState.NotCheckedIn:
                    cell.Value = CheckInState.CheckedIn;
                    break;
                case CheckInState.CheckedIn:
                    cell.Value = CheckInState.CheckedOut;
                    break;
                default:
                    cell.Value = CheckInState.NotCheckedIn;
                    break;
            }
        }
    }
}
