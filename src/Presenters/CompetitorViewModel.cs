/*
 * Turns an individual or team competitor into display values: the short name from the name
 * builder, the first club's abbreviation, division, country and, for individuals only, the event
 * rating.
 */
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A competitor as the tableau shows it: name, rating and affiliations (an empty Division or
    /// Country when there is none).
    /// </summary>
    public class CompetitorViewModel
    {
        public CompetitorViewModel(Competitor c, ICompetitorNameBuilder nb)
        {
            ID = c.ID;
            Name = nb.BuildShort(c);
            Individual ind = c as Individual;
            Team team = c as Team;
            // Only an Individual or Team has a club; any other competitor gets an empty
            // abbreviation.
            FencingClub club = ind != null ? ind.Club1 : team != null ? team.Club1 : null;
            Club = club == null ? "" : club.Abbreviation;
            // A missing division or country becomes a new empty object, so Division and Country
            // are never null.
            Division = (ind != null ? ind.Division : team != null ? team.Division : null) ?? new Division();
            Country = (ind != null ? ind.Country : team != null ? team.Country : null) ?? new Country();
            // Teams and unrated individuals get an empty rating.
            Rating = ind != null && ind.RatingInEvent != null ? ind.RatingInEvent.ToString() : "";
        }

        public long ID { get; private set; }
        public string Name { get; private set; }
        public string Rating { get; private set; }
        public string Club { get; private set; }
        public Division Division { get; private set; }
        public Country Country { get; private set; }
    }
}
