namespace ValneTix.Model.Core
{
    /// <summary>
    /// A named way to seed an event: a standard rule of an authority, or a custom rule made in the
    /// seeding wizard. Its point lists are named by abbreviation (and by the name to give a list
    /// that a tournament lacks).
    /// </summary>
    public class SeedingRule
    {
        public string Name { get; set; } = "";
        public SeedStrategyType StrategyType { get; set; }
        public string AuthListAbbr1 { get; set; } = "";
        public string AuthListName1 { get; set; } = "";
        public string AuthListAbbr2 { get; set; } = "";
        public string AuthListName2 { get; set; } = "";

        /// <summary>
        /// How many top rated fencers are protected; SeedStrategy.kProtectAll for all.
        /// </summary>
        public int NumProt { get; set; }

        public FencingEvent SeedFromEvent { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
