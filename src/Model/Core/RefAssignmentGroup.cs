using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A pool or bout whose referees are being chosen (AssignPoolRefsForm, AssignElimRefsByBoutForm):
    /// its competitors, when and where it is fenced, and its referees by slot (slot 0 is the
    /// first referee, slot 1 the second or the video referee). An empty slot holds null, so that
    /// a later slot keeps its place.
    /// </summary>
    public class RefAssignmentGroup
    {
        private readonly List<Competitor> m_competitors;
        private readonly List<Referee> m_refs = new List<Referee>();

        /// <summary>
        /// parent is the pool or bout the group stands for.
        /// </summary>
        public RefAssignmentGroup(object parent, IEnumerable<Competitor> competitors)
        {
            Parent = parent;
            m_competitors = competitors.Where(c => c != null).ToList();
        }

        public object Parent { get; private set; }
        public int GroupNum { get; set; }
        public DateTime? ScheduledTime { get; set; }
        public string StripNum { get; set; }

        public IEnumerable<Competitor> Competitors
        {
            get { return m_competitors; }
        }

        public int NumCompetitors
        {
            get { return m_competitors.Count; }
        }

        /// <summary>
        /// The referees by slot, null for an empty slot; the same referee may be in two slots.
        /// </summary>
        public IEnumerable<Referee> AllReferees
        {
            get { return m_refs; }
        }

        /// <summary>
        /// Puts the referee (or null, for an empty slot) in the next slot.
        /// </summary>
        public void AddReferee(Referee r)
        {
            m_refs.Add(r);
        }

        /// <summary>
        /// Puts the referee in the first empty slot of the first numSlots.
        /// </summary>
        public void FillSlot(Referee r, int numSlots)
        {
            int i = m_refs.IndexOf(null);
            if (i >= 0 && i < numSlots)
                m_refs[i] = r;
            else
                m_refs.Add(r);
        }

        public void ClearReferees()
        {
            m_refs.Clear();
        }
    }
}
