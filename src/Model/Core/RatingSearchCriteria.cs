namespace ValneTix.Model.Core
{
    /// <summary>
    /// A referee rating a search asks for: under Authority, in Weapon (null for any weapon), a
    /// rating that compares with Rank as Operation says. A null Rank is unrated, which ranks
    /// below every rating.
    /// </summary>
    public class RatingSearchCriteria
    {
        public Weapon? Weapon { get; set; }
        public SearchCompareOp Operation { get; set; }
        public int? Rank { get; set; }
        public Authority Authority { get; set; }

        /// <summary>
        /// True when the person's rating in the weapon (in some weapon, for any weapon) compares
        /// as asked.
        /// </summary>
        public bool Matches(Person p)
        {
            Weapon[] weapons = Weapon.HasValue ? new[] { Weapon.Value } : new[] { Core.Weapon.Foil, Core.Weapon.Epee, Core.Weapon.Saber };
            int wanted = Rank ?? 0;
            foreach (Weapon w in weapons)
            {
                RefRating r = p.GetRefRating(w, Authority);
                int rank = r == null ? 0 : r.Rank;
                bool ok = Operation == SearchCompareOp.Equals ? rank == wanted
                    : Operation == SearchCompareOp.LessThanOrEqual ? rank <= wanted
                    : rank >= wanted;
                if (ok)
                    return true;
            }
            return false;
        }
    }
}
