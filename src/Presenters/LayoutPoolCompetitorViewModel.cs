/*
 * Turns one competitor of a pool round into the display strings and values of a layout row.
 * Everything is computed once in the constructor and is read-only afterwards. Individuals fill the
 * rating and rank columns and teams fill the team points and rank, while the other kind's columns
 * stay empty.
 */
using System.Globalization;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// One row of a layout pool: the competitor's seed in the round, name, affiliations and the
    /// ranks and rating the layout columns show.
    /// </summary>
    public class LayoutPoolCompetitorViewModel
    {
        public LayoutPoolCompetitorViewModel(Competitor c, PoolRound pr, ICompetitorNameBuilder nb)
        {
            ID = c.ID;
            Seed = pr.GetSeed(c).ToString();
            // SeedValue keeps the seed as an int for sorting and averaging, while Seed holds its
            // text.
            SeedValue = pr.GetSeed(c).Value;
            Name = nb.BuildLong(c);
            var ind = c as Individual;
            var team = c as Team;
            Club = AffiliationViewModel.Of(AffiliationCounter.Key(c, AffiliationType.atClub));
            Club2 = AffiliationViewModel.Of(ind == null ? null : ind.Club2);
            Division = AffiliationViewModel.Of(AffiliationCounter.Key(c, AffiliationType.atDivision));
            Country = AffiliationViewModel.Of(AffiliationCounter.Key(c, AffiliationType.atCountry));
            // For a team, or for an individual with no fencer, the long name is used instead, so
            // such rows are compared by their full name.
            ConflictName = ind != null && ind.Fencer != null ? ind.Fencer.LastName : Name;
            SeedStrategy ss = pr.ParentEvent == null ? null : pr.ParentEvent.SeedStrategy;
            // Only in round 1 and with a seed strategy. For example, NumToProtect 4 marks seeds 1
            // to 4 with "P" and leaves seed 5 empty.
            Protected = ss != null && pr.RoundNum == 1 && SeedValue <= ss.NumToProtect ? "P" : "";
            Rating = ind != null && ind.RatingInEvent != null ? ind.RatingInEvent.ToString() : "";
            // A rank of 0 or below shows as empty, and shown ranks use the current culture.
            Rank1 = ind != null && ind.PrimaryRankInEvent > 0 ? ind.PrimaryRankInEvent.ToString(CultureInfo.CurrentCulture) : "";
            Rank2 = ind != null && ind.SecondaryRankInEvent > 0 ? ind.SecondaryRankInEvent.ToString(CultureInfo.CurrentCulture) : "";
            TeamPoints = team != null ? team.TeamPoints.ToString(CultureInfo.CurrentCulture) : "";
            // TeamPoints is shown for every team, but TeamRank only when it is above 0.
            TeamRank = team != null && team.TeamRank > 0 ? team.TeamRank.ToString(CultureInfo.CurrentCulture) : "";
        }

        public long ID { get; private set; }
        public string Seed { get; private set; }
        public int SeedValue { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// What a possible family conflict is told by: the fencer's last name.
        /// </summary>
        public string ConflictName { get; private set; }

        public AffiliationViewModel Club { get; private set; }
        public AffiliationViewModel Club2 { get; private set; }
        public AffiliationViewModel Division { get; private set; }
        public AffiliationViewModel Country { get; private set; }
        public string Protected { get; private set; }
        public string Rating { get; private set; }
        public string Rank1 { get; private set; }
        public string Rank2 { get; private set; }
        public string TeamPoints { get; private set; }
        public string TeamRank { get; private set; }
    }
}
