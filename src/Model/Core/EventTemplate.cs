using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// An event format the program offers: the formats of the rounds after registration, in
    /// order. An event names it by ID (FencingEvent.FormatID).
    /// </summary>
    public class EventTemplate
    {
        private readonly List<RoundFormat> m_roundFormats = new List<RoundFormat>();

        public string ID { get; set; } = "";
        public string Name { get; set; } = "";

        /// <summary>
        /// The template's rounds, as settings not yet applied to any number of competitors.
        /// </summary>
        public IList<RoundFormat> RoundFormats
        {
            get { return m_roundFormats; }
        }

        /// <summary>
        /// The planned rounds of the event under this format, numbered from 1, worked out for its
        /// checked-in competitors (bCheckedInOnly) or for all its competitors not scratched.
        /// </summary>
        public IEnumerable<RoundFormat> ApplyToEvent(FencingEvent ev, bool bCheckedInOnly)
        {
            int num = bCheckedInOnly
                ? ev.CheckedInCompetitors.Count()
                : ev.AllCompetitors.Count(c => c.CheckInState != CheckInState.Scratched);

            List<RoundFormat> planned = new List<RoundFormat>();
            for (int i = 0; i < m_roundFormats.Count; i++)
                planned.Add(m_roundFormats[i].Apply(i + 1, num, out num));
            return planned;
        }
    }
}
