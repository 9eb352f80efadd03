using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The answers the seeding wizard's pages have given: each page reads them when it opens and
    /// writes them when the user goes on. Rule is the rule they make up, which the summary shows
    /// and the wizard's strategy follows.
    /// </summary>
    public class SeedingWizardData
    {
        public bool CustomSeeding { get; set; }
        public SeedingRule Rule { get; set; }
        public bool UseRank { get; set; }
        public bool UseRating { get; set; } = true;
        public PointList PrimaryPoints { get; set; }
        public PointList SecondaryPoints { get; set; }

        /// <summary>
        /// True to seed by rating first and by rank within each rating; false for rank first.
        /// </summary>
        public bool RatingFirst { get; set; }

        /// <summary>
        /// How many top rated fencers keep their rating order (SeedStrategy.kProtectAll: all).
        /// </summary>
        public int NumToProtect { get; set; } = SeedStrategy.kProtectAll;

        /// <summary>
        /// How teams are seeded: Team (points), TeamRank or TeamUSFAFormula.
        /// </summary>
        public SeedStrategyType TeamStrategy { get; set; } = SeedStrategyType.Team;
    }
}
