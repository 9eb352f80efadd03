using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// A checked list box whose context menu checks or unchecks all its items at once.
    /// </summary>
    public class CheckedListBoxWithMenu : CheckedListBox
    {
        public CheckedListBoxWithMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(Strings.GridManager_CheckAll, null, (s, e) => SelectAll());
            menu.Items.Add(Strings.GridManager_UncheckAll, null, (s, e) => SelectNone());
            ContextMenuStrip = menu;
        }

        /// <summary>
        /// Checks every item.
        /// </summary>
        public void SelectAll()
        {
            SetAllChecked(true);
        }

        /// <summary>
        /// Unchecks every item.
        /// </summary>
        public void SelectNone()
        {
            SetAllChecked(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ContextMenuStrip != null)
                ContextMenuStrip.Dispose();
            base.Dispose(disposing);
        }

        private void SetAllChecked(bool bChecked)
        {
            BeginUpdate();
            for (int i = 0; i < Items.Count; i++)
                SetItemChecked(i, bChecked);
            EndUpdate();
        }
    }
}
