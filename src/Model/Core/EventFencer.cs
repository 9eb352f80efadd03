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
    }
}
