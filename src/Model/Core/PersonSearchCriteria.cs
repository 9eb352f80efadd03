namespace ValneTix.Model.Core
{
    /// <summary>
    /// What a search of the people database asks for; a property left null (or empty) asks for
    /// nothing. Names match from their start in any case.
    /// </summary>
    public class PersonSearchCriteria
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string NickName { get; set; }

        /// <summary>
        /// A membership number, under any authority.
        /// </summary>
        public string MemberNum { get; set; }

        /// <summary>
        /// The person's first or second club.
        /// </summary>
        public FencingClub Club { get; set; }

        public Division Division { get; set; }
        public Country Country { get; set; }
        public RatingSearchCriteria RefRating { get; set; }
    }
}
