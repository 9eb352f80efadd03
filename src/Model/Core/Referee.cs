namespace ValneTix.Model.Core
{
    /// <summary>
    /// A person refereeing at a tournament.
    /// </summary>
    public class Referee
    {
        public long ID { get; set; }
        public Person Person { get; set; }
        public Tournament ParentTournament { get; set; }

        // --- What check-in confirms of a referee (issue 5, J9): the person's affiliations and
        // ratings as the tournament took them ---
        public FencingClub Club1 { get; set; }
        public FencingClub Club2 { get; set; }
        public Division Division { get; set; }
        public Country Country { get; set; }
        public RefRating FoilRating { get; set; }
        public RefRating EpeeRating { get; set; }
        public RefRating SaberRating { get; set; }
        // --- end ---
    }
}
