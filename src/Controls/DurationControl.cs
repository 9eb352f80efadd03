using System;
using System.Windows.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Edits a length of time in hours and minutes (check-in open before an event...); raises
    /// ValueChanged when the user changes it.
    /// </summary>
    public partial class DurationControl : UserControl
    {
        /// <summary>
        /// The handler of ValueChanged; the sender is the control, whose Tag names its command.
        /// </summary>
        public delegate void ValueChangedFunc(object sender, EventArgs e);

        public event ValueChangedFunc ValueChanged;

        private bool m_updating;

        public DurationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The time shown, in whole minutes up to 99 hours 59 minutes; setting it does not raise
        /// ValueChanged.
        /// </summary>
        public TimeSpan Duration
        {
            get { return new TimeSpan((int)nudHours.Value, (int)nudMinutes.Value, 0); }
            set
            {
                int minutes = (int)Math.Max(0, Math.Min(value.TotalMinutes, (double)(nudHours.Maximum * 60 + 59)));
                m_updating = true;
                try
                {
                    nudHours.Value = minutes / 60;
                    nudMinutes.Value = minutes % 60;
                }
                finally
                {
                    m_updating = false;
                }
            }
        }

        private void nud_ValueChanged(object sender, EventArgs e)
        {
            if (!m_updating && ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
