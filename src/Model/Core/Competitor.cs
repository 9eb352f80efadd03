using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// One entry of an event: an individual fencer or a team.
    /// </summary>
    public abstract class Competitor
    {
        public long ID { get; set; }
        public FencingEvent ParentEvent { get; set; }
        public CheckInState CheckInState { get; set; }

        // --- Registration (issue 5, J9/J10) ---

        /// <summary>
        /// What the competitor has paid of the event's entry fee.
        /// </summary>
        public float EventFeePaid { get; set; }

        /// <summary>
        /// True when the competitor has qualified for the event beforehand (a qualifier event).
        /// </summary>
        public bool PreQualified { get; set; }

        public bool IsTeam
        {
            get { return this is Team; }
        }

        // --- end of registration ---

        /// <summary>
        /// The fencers who fence for the competitor: a team's members, or the individual himself.
        /// </summary>
        public abstract IEnumerable<EventFencer> EventFencers { get; }

        public abstract object AcceptVisitor(ICompetitorVisitor visitor, params object[] args);
    }
}
