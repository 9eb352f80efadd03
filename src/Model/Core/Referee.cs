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

        // --- What check-in confirms of a referee: the person's affiliations and
        // ratings as the tournament took them ---
        public FencingClub Club1 { get; set; }
        public FencingClub Club2 { get; set; }
        public Division Division { get; set; }
        public Country Country { get; set; }
        public RefRating FoilRating { get; set; }
        public RefRating EpeeRating { get; set; }
        public RefRating SaberRating { get; set; }
        // --- end ---

        // --- Referees ---

        /// <summary>
        /// The rating in the weapon as the tournament took it, or null for unrated.
        /// </summary>
        public RefRating GetRating(Weapon weapon)
        {
            switch (weapon)
            {
                case Weapon.Foil:
                    return FoilRating;
                case Weapon.Epee:
                    return EpeeRating;
                case Weapon.Saber:
                    return SaberRating;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Takes the person's clubs, division, country and referee ratings (under the
        /// tournament's authority) as they are now.
        /// </summary>
        public void Snapshot()
        {
            Club1 = Person.Club1;
            Club2 = Person.Club2;
            Division = Person.Division;
            Country = Person.Country;
            Authority auth = ParentTournament == null ? null : ParentTournament.Authority;
            FoilRating = Copy(Person.GetRefRating(Weapon.Foil, auth));
            EpeeRating = Copy(Person.GetRefRating(Weapon.Epee, auth));
            SaberRating = Copy(Person.GetRefRating(Weapon.Saber, auth));
        }

        private static RefRating Copy(RefRating r)
        {
            return r == null ? null : new RefRating { Weapon = r.Weapon, Authority = r.Authority, Rank = r.Rank, Text = r.Text };
        }

        public override string ToString()
        {
            return Person == null ? "" : Person.ToString();
        }

        // --- end of referees ---
    }
}
