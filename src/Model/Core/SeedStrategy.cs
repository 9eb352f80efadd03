namespace ValneTix.Model.Core
{
    /// <summary>
    /// How an event seeds its competitors before the first round: the kind of seeding and the
    /// point lists, protection count or earlier event it uses.
    /// </summary>
    public class SeedStrategy
    {
        /// <summary>
        /// NumToProtect meaning every rated fencer is protected.
        /// </summary>
        public const int kProtectAll = 9999;

        public SeedStrategy(SeedStrategyType type)
        {
            SeedStratType = type;
        }

        public SeedStrategyType SeedStratType { get; set; }
        public PointList PrimaryPointList { get; set; }
        public PointList SecondaryPointList { get; set; }

        /// <summary>
        /// How many of the top rated fencers keep their rating order when seeding by rank within
        /// rating; 0 for none, kProtectAll for all.
        /// </summary>
        public int NumToProtect { get; set; }

        /// <summary>
        /// The event whose results seed this one (CompetitorResultsFromEvent only).
        /// </summary>
        public FencingEvent SeedFromEvent { get; set; }

        /// <summary>
        /// True when teams are seeded by their rank rather than by points.
        /// </summary>
        public bool UsesTeamRank
        {
            get { return SeedStratType == SeedStrategyType.TeamRank || SeedStratType == SeedStrategyType.ManualTeamRank; }
        }

        /// <summary>
        /// True when fencers are seeded (in part) by their weapon ratings.
        /// </summary>
        public bool UsesRatings
        {
            get
            {
                return SeedStratType == SeedStrategyType.Rating || SeedStratType == SeedStrategyType.PointListRating
                       || SeedStratType == SeedStrategyType.PointListWithinRating || SeedStratType == SeedStrategyType.TwoPointListsRating;
            }
        }

        /// <summary>
        /// The strategy a seeding rule describes, with the rule's point lists taken from the
        /// tournament by their abbreviations.
        /// </summary>
        public static SeedStrategy FromRule(Tournament t, SeedingRule rule)
        {
            SeedStrategy strat = new SeedStrategy(rule.StrategyType);
            strat.PrimaryPointList = t.GetPointList(rule.AuthListAbbr1);
            strat.SecondaryPointList = t.GetPointList(rule.AuthListAbbr2);
            strat.NumToProtect = rule.NumProt;
            strat.SeedFromEvent = rule.SeedFromEvent;
            return strat;
        }
    }
}
