using System.Windows.Forms;

namespace ValneTix.Common
{
    /// <summary>
    /// One timer for the whole program that ticks once a second on the UI thread, for the views
    /// that show counting times (the active bouts' countdowns). It runs while someone listens.
    /// </summary>
    public class OneSecondTimer
    {
        private static OneSecondTimer s_instance;
        private readonly Timer m_timer = new Timer();
        private OneSecondTickEventHandler m_tick;

        private OneSecondTimer()
        {
            m_timer.Interval = 1000;
            m_timer.Tick += (s, e) =>
            {
                OneSecondTickEventHandler tick = m_tick;
                if (tick != null)
                    tick();
            };
        }

        public static OneSecondTimer Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = new OneSecondTimer();
                return s_instance;
            }
        }

        public event OneSecondTickEventHandler OneSecondTick
        {
            add
            {
                m_tick += value;
                m_timer.Enabled = m_tick != null;
            }
            remove
            {
                m_tick -= value;
                m_timer.Enabled = m_tick != null;
            }
        }
    }
}
