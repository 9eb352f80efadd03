using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValneTix.UI;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// The list of a round's pools; a pool whose bouts are all scored is drawn green, the others
    /// in the normal colours. The items are ItemInList&lt;long&gt; of the pools' IDs.
    /// </summary>
    public class PoolListBox : ListBox
    {
        private readonly HashSet<long> m_finished = new HashSet<long>();

        public void SetPoolFinished(long poolID)
        {
            if (m_finished.Add(poolID))
                Invalidate();
        }

        public void SetPoolUnfinished(long poolID)
        {
            if (m_finished.Remove(poolID))
                Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;
            var item = Items[e.Index] as ItemInList<long>;
            bool bDone = item != null && m_finished.Contains(item.Value);
            bool bSelected = (e.State & DrawItemState.Selected) != 0;
            Color back = bSelected ? SystemColors.Highlight : (bDone ? Color.PaleGreen : BackColor);
            Color fore = bSelected ? SystemColors.HighlightText : ForeColor;
            using (var b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }
    }
}
