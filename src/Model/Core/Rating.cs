namespace ValneTix.Model.Core
{
    /// <summary>
    /// A rating a person holds under an authority, a fencer's weapon rating or a referee's
    /// rating; ToString gives the text that lists and sheets show ("A2019", "1450").
    /// </summary>
    public abstract class Rating
    {
        /// <summary>
        /// The authority that gave the rating.
        /// </summary>
        public Authority Authority { get; set; }

        public Weapon Weapon { get; set; }

        public abstract override string ToString();
    }
}
