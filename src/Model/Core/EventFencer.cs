namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer as a member of a team in an event.
    /// </summary>
    public class EventFencer
    {
        public long ID { get; set; }
        public Person Fencer { get; set; }

        /// <summary>
        /// The fencer's rating in the event's weapon when entered, or null for unrated.
        /// </summary>
        public Rating RatingInEvent { get; set; }

        /// <summary>
        /// The fencer's rank on the event's primary point list, 0 or less for none.
        /// </summary>
        public float PrimaryRankInEvent { get; set; }

        // --- Registration ---

        /// <summary>
        /// The team the fencer is a member of.
        /// </summary>
        public Team ParentTeam { get; set; }

        /// <summary>
        /// True when the member fences for the team (not only on its roster).
        /// </summary>
        public bool IsStarter { get; set; }

        /// <summary>
        /// Takes the fencer's rating in the event's weapon and value on its primary point list as
        /// they are now.
        /// </summary>
        public void Snapshot()
        {
            EventSnapshot now = EventSnapshot.Take(ParentTeam == null ? null : ParentTeam.ParentEvent, Fencer);
            RatingInEvent = now.Rating;
            PrimaryRankInEvent = now.PrimaryRank;
        }

        /// <summary>
        /// True when the fencer's rating or point list value is no longer the one the event took.
        /// </summary>
        public bool IsSnapshotStale
        {
            get
            {
                EventSnapshot now = EventSnapshot.Take(ParentTeam == null ? null : ParentTeam.ParentEvent, Fencer);
                return !now.SameRating(RatingInEvent as WeaponRating) || now.PrimaryRank != PrimaryRankInEvent;
            }
        }

        // --- end of registration ---

        // --- Reports ---

        /// <summary>
        /// The fencer's first club, as entered in the event.
        /// </summary>
        public FencingClub Club1InEvent
        {
            get { return Fencer == null ? null : Fencer.Club1; }
        }

        public FencingClub Club2InEvent
        {
            get { return Fencer == null ? null : Fencer.Club2; }
        }

        public Division DivisionInEvent
        {
            get { return Fencer == null ? null : Fencer.Division; }
        }

        public Country CountryInEvent
        {
            get { return Fencer == null ? null : Fencer.Country; }
        }

        // --- end of reports ---
    }
}
