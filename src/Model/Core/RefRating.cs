namespace ValneTix.Model.Core
{
    /// <summary>
    /// A referee's rating in one weapon under one authority: one of the RankStrings of the
    /// authority's IRefRatingFactory. An unrated referee has no RefRating.
    /// </summary>
    public class RefRating : Rating
    {
        /// <summary>
        /// The place of the rating among the factory's RankStrings, 1 for the lowest; unrated
        /// ranks below every rating.
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// The rating as the factory's RankStrings give it.
        /// </summary>
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Text;
        }
    }
}
