using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// A side panel with a caption bar that collapses it to a narrow strip and opens it again
    /// when the bar is clicked. Open it is ShowWidth wide; collapsed, its children are hidden
    /// and LeftPanel, the control beside it, gets the room (docked to fill, it takes it itself).
    /// </summary>
    internal class PinPanel : Panel
    {
        private const int kCollapsedWidth = 24;
        private bool m_bCollapsed;

        public PinPanel()
        {
            Caption = "";
            CaptionFont = SystemFonts.CaptionFont;
            ShowWidth = 200;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public string Caption { get; set; }
        public Font CaptionFont { get; set; }

        /// <summary>
        /// True when the panel sits at the right and collapses towards the right edge (the arrow
        /// of the bar points that way).
        /// </summary>
        public bool CollapseRight { get; set; }

        public Control LeftPanel { get; set; }
        public int ShowWidth { get; set; }

        public bool IsCollapsed
        {
            get { return m_bCollapsed; }
            set
            {
                if (m_bCollapsed == value)
                    return;
                m_bCollapsed = value;
                foreach (Control c in Controls)
                    c.Visible = !value;
                Width = value ? kCollapsedWidth : ShowWidth;
                Invalidate();
                if (LeftPanel != null)
                    LeftPanel.Invalidate();
            }
        }

        private Rectangle CaptionBar
        {
            get { return m_bCollapsed ? ClientRectangle : new Rectangle(0, 0, ClientSize.Width, Math.Max(Padding.Top, kCollapsedWidth)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = CaptionBar;
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, bar);
            // The arrow shows where a click moves the panel.
            bool pointRight = CollapseRight != m_bCollapsed;
            string arrow = pointRight ? ">>" : "<<";
            using (Brush b = new SolidBrush(SystemColors.ActiveCaptionText))
            {
                e.Graphics.DrawString(arrow, CaptionFont, b, 2, 2);
                if (!m_bCollapsed)
                {
                    SizeF sz = e.Graphics.MeasureString(arrow, CaptionFont);
                    e.Graphics.DrawString(Caption, CaptionFont, b, sz.Width + 6, 2);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CaptionBar.Contains(e.Location))
                IsCollapsed = !IsCollapsed;
        }
    }
}
