using System.Drawing;
using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// One part of a table in AssignElimStripsForm: its label ("Part N") and the strip its bouts
    /// are fenced on. Text is the strip as typed.
    /// </summary>
    internal class PodStripControl : UserControl
    {
        private readonly Label m_label = new Label();
        private readonly TextBox m_strip = new TextBox();
        private int m_podNum;

        public PodStripControl()
        {
            m_label.AutoSize = false;
            m_label.TextAlign = ContentAlignment.MiddleLeft;
            m_label.Location = new Point(0, 0);
            m_label.Size = new Size(120, 22);
            m_strip.Location = new Point(124, 0);
            m_strip.Size = new Size(100, 22);
            Controls.Add(m_label);
            Controls.Add(m_strip);
        }

        public int PodNum
        {
            get { return m_podNum; }
            set
            {
                m_podNum = value;
                m_label.Text = string.Format(Strings.AssignElimStripsForm_PartNum, value);
            }
        }

        public string StripNum
        {
            get { return m_strip.Text.Trim(); }
            set { m_strip.Text = value ?? ""; }
        }

        public override string Text
        {
            get { return StripNum; }
            set { StripNum = value; }
        }
    }
}
