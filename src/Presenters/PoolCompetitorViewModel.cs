/*
 * Builds one grid row entirely in its constructor, from the competitor, its pool, a result the
 * caller supplies and a name builder; every property is set there and has a private setter, so a
 * row is a fixed snapshot.
 */
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// One row of a pool's score grid: the competitor, its affiliations and its result in the
    /// pool (no result once out of the pool).
    /// </summary>
    public class PoolCompetitorViewModel
    {
        public PoolCompetitorViewModel(Competitor c, PoolData pd, PoolResult result, ICompetitorNameBuilder nb)
        {
            Competitor = c;
            ID = c.ID;
            Name = nb.BuildLong(c);
            var ind = c as Individual;
            Club = AffiliationViewModel.Of(AffiliationCounter.Key(c, AffiliationType.atClub));
            Division = AffiliationViewModel.Of(AffiliationCounter.Key(c, AffiliationType.atDivision));
            Country = AffiliationViewModel.Of(AffiliationCounter.Key(c, AffiliationType.atCountry));
            // Only an Individual with a rating in this event shows one; teams and unrated fencers
            // get an empty string.
            Rating = ind != null && ind.RatingInEvent != null ? ind.RatingInEvent.ToString() : "";
            // The withdrawal reason is asked of the pool, not of the competitor.
            WDXReason = pd.GetWDXReason(c);
            Result = result;
        }

        public Competitor Competitor { get; private set; }
        public long ID { get; private set; }
        public string Name { get; private set; }
        public AffiliationViewModel Club { get; private set; }
        public AffiliationViewModel Division { get; private set; }
        public AffiliationViewModel Country { get; private set; }
        public string Rating { get; private set; }
        public WDXReason? WDXReason { get; private set; }
        public PoolResult Result { get; private set; }
    }
}
