using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The initial seeding of an event: its competitors that are not scratched, best first, by
    /// the event's seed strategy. Teams go by rank (lower first, none last) for the rank
    /// strategies and by points (higher first) otherwise; fencers by the rating and point list
    /// values the event took for them: a rating goes by letter (or number), then by the more recent
    /// year, unrated last; a point list value is a rank, lower first and none last. Competitors
    /// equal in every respect keep the order they were entered in.
    /// </summary>
    public static class SeedOrder
    {
        public static List<Competitor> Sort(FencingEvent ev)
        {
            List<Competitor> comps = ev.AllCompetitors
                .Where(c => c.CheckInState != CheckInState.CheckedOut && c.CheckInState != CheckInState.Scratched)
                .ToList();
            SeedStrategyType type = ev.SeedStrategy == null ? SeedStrategyType.Rating : ev.SeedStrategy.SeedStratType;
            return comps.Select((c, i) => new { c, i })
                .OrderBy(x => x.c, Comparer<Competitor>.Create((a, b) => Compare(type, a, b)))
                .ThenBy(x => x.i)
                .Select(x => x.c)
                .ToList();
        }

        internal static int Compare(SeedStrategyType type, Competitor a, Competitor b)
        {
            Team ta = a as Team;
            Team tb = b as Team;
            if (ta != null && tb != null)
            {
                bool byRank = type == SeedStrategyType.TeamRank || type == SeedStrategyType.ManualTeamRank
                              || type == SeedStrategyType.FIE || type == SeedStrategyType.TCC;
                return byRank ? CompareRanks(ta.TeamRank, tb.TeamRank) : tb.TeamPoints.CompareTo(ta.TeamPoints);
            }
            Individual ia = a as Individual;
            Individual ib = b as Individual;
            if (ia == null || ib == null)
                return 0;

            int rating = CompareRatings(ia.RatingInEvent, ib.RatingInEvent);
            int primary = CompareRanks(ia.PrimaryRankInEvent, ib.PrimaryRankInEvent);
            int secondary = CompareRanks(ia.SecondaryRankInEvent, ib.SecondaryRankInEvent);
            switch (type)
            {
                case SeedStrategyType.PointList:
                    return primary;
                case SeedStrategyType.PointListRating:
                    return primary != 0 ? primary : rating;
                case SeedStrategyType.PointListWithinRating:
                    return rating != 0 ? rating : primary;
                case SeedStrategyType.TwoPointLists:
                    return primary != 0 ? primary : secondary;
                case SeedStrategyType.TwoPointListsRating:
                    return primary != 0 ? primary : (secondary != 0 ? secondary : rating);
                default:
                    return rating;
            }
        }

        private static int CompareRatings(WeaponRating a, WeaponRating b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : 1) : -1;
            if (a.Rank != b.Rank)
                return b.Rank.CompareTo(a.Rank);
            return b.Year.CompareTo(a.Year);
        }

        private static int CompareRanks(float a, float b)
        {
            bool hasA = a > 0;
            bool hasB = b > 0;
            if (!hasA || !hasB)
                return hasA == hasB ? 0 : (hasA ? -1 : 1);
            return a.CompareTo(b);
        }
    }
}
