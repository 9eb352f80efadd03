namespace ValneTix.Model.Core
{
    /// <summary>
    /// How a pool round is laid out and fenced: the bout length, which affiliations the layout
    /// keeps apart, shark (grouped strength) pools and the teammate bout order.
    /// </summary>
    public class PoolOptions
    {
        public const int kTeamMaxScore = 45;

        public int MaxScore { get; set; } = 5;

        public bool MinimizeClubConflicts { get; set; } = true;
        public bool MinimizeIncludeClub2 { get; set; }
        public bool MinimizeDivisionConflicts { get; set; }
        public bool MinimizeCountryConflicts { get; set; }

        /// <summary>
        /// Pools made of the top seeds together (0: none); excludes grouped pools.
        /// </summary>
        public int NumSharkPools { get; set; }

        /// <summary>
        /// Pools filled by seed blocks (the first P seeds in pool 1...) instead of serpentine.
        /// </summary>
        public bool UseGroupedPools { get; set; }

        /// <summary>
        /// Competitors the seeding can't tell apart are placed in a random order among themselves.
        /// </summary>
        public bool RandomizeInPool { get; set; }

        public AffiliationType TeammateType { get; set; } = AffiliationType.atClub;

        /// <summary>
        /// The promotion chosen at setup: a percent (50-100) or, when the percent is 0, a count;
        /// both 0 when none was chosen.
        /// </summary>
        public int PromotePercent { get; set; }
        public int NumToPromote { get; set; }
    }
}
