using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Keeps the events whose seeding values changed after their competitors were entered (a
    /// team's points or rank edited in the competitor list), so that their initial seeding is
    /// worked out again before it is next used.
    /// </summary>
    public class ReseedManager
    {
        private static readonly ReseedManager s_instance = new ReseedManager();

        private readonly HashSet<long> m_eventIDs = new HashSet<long>();

        public static ReseedManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Notes that the event's seeding must be worked out again.
        /// </summary>
        public void AddEvent(FencingEvent ev)
        {
            if (ev == null)
                return;
            lock (m_eventIDs)
                m_eventIDs.Add(ev.ID);
        }
    }
}
