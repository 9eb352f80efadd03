namespace ValneTix.Model.Core
{
    /// <summary>
    /// A named list of points or ranks (a national points list, a state ranking...) that a
    /// tournament's events seed by; the tournament finds it by its abbreviation.
    /// </summary>
    public class PointList
    {
        public long ID { get; set; }
        public Tournament ParentTournament { get; set; }
        public string Name { get; set; } = "";
        public string Abbreviation { get; set; } = "";

        // --- Ranks ---

        /// <summary>
        /// The fencers' ranks on the list, in every weapon; saved and deleted with the list.
        /// </summary>
        public System.Collections.Generic.List<RankValue> Ranks { get; } = new System.Collections.Generic.List<RankValue>();

        /// <summary>
        /// The fencer's rank in the weapon on this list, or null when the fencer has none.
        /// </summary>
        public RankValue GetRank(Person fencer, Weapon weapon)
        {
            return Ranks.Find(r => r.Weapon == weapon && r.Fencer != null && fencer != null
                                   && (r.Fencer == fencer || (fencer.ID != 0 && r.Fencer.ID == fencer.ID)));
        }

        // --- end of ranks ---

        public override string ToString()
        {
            return Name;
        }
    }
}
