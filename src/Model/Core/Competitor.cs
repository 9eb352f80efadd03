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

        // --- Registration ---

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

        // --- Affiliations, as a fencer's person or a team has them (for referee conflicts) ---

        public FencingClub Club1
        {
            get { return IsTeam ? ((Team)this).Club1 : ((Individual)this).Club1; }
        }

        /// <summary>
        /// A fencer's second club; a team has none.
        /// </summary>
        public FencingClub Club2
        {
            get { return IsTeam ? null : ((Individual)this).Club2; }
        }

        public Division Division
        {
            get { return IsTeam ? ((Team)this).Division : ((Individual)this).Division; }
        }

        public Country Country
        {
            get { return IsTeam ? ((Team)this).Country : ((Individual)this).Country; }
        }

        public abstract object AcceptVisitor(ICompetitorVisitor visitor, params object[] args);
    }
}
