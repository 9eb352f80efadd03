/*
 * Saves each team member as an EventFencer row, tied to the team by TeamID and to the person by
 * PersonID. The rating the member held in the event is spread over Rated and three rating columns.
 * Its authority and weapon are not stored; loading the team reference copies them from the team's
 * event.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps EventFencer, a member of a team, to the EventFencer table, owned by its team and read
    /// in the team's order; the rating the event took is kept as in the Competitor table.
    /// </summary>
    internal class EventFencerMapper : EntityMapper<EventFencer>
    {
        public EventFencerMapper()
            : base("EventFencer", f => f.ID, (f, id) => f.ID = id)
        {
            // The copy happens only when a rating already exists, that is, when Rated was read as
            // true first. A competitor that is not a Team leaves ParentTeam null.
            Reference<Competitor>("TeamID", f => f.ParentTeam, (f, v) =>
            {
                f.ParentTeam = v as Team;
                FencingEvent ev = v == null ? null : v.ParentEvent;
                if (Rating(f) != null && ev != null)
                {
                    Rating(f).Authority = ev.Authority;
                    Rating(f).Weapon = ev.Weapon;
                }
            });
            // Written as the member's index in the team's list, so the third member gets 2. The
            // setter ignores it, and the team's order comes back through DefaultOrder instead.
            Column("Position", f => f.ParentTeam == null ? 0 : f.ParentTeam.TeamMembers.IndexOf(f), (f, v) => { });
            Reference<Person>("PersonID", f => f.Fencer, (f, v) => f.Fencer = v);
            Column("IsStarter", f => f.IsStarter, (f, v) => f.IsStarter = v);
            // True makes a fresh rating for the three columns after it to fill; false clears it,
            // and those setters then do nothing.
            Column("Rated", f => f.RatingInEvent != null, (f, v) => f.RatingInEvent = v ? new WeaponRating() : null);
            Column("RatingLetter", f => Rating(f) == null ? "" : Rating(f).Letter, (f, v) => { if (Rating(f) != null) Rating(f).Letter = v; });
            Column("RatingYear", f => Rating(f) == null ? 0 : Rating(f).Year, (f, v) => { if (Rating(f) != null) Rating(f).Year = v; });
            Column("RatingRank", f => Rating(f) == null ? 0 : Rating(f).Rank, (f, v) => { if (Rating(f) != null) Rating(f).Rank = v; });
            Column("PrimaryRank", f => f.PrimaryRankInEvent, (f, v) => f.PrimaryRankInEvent = v);
        }

        public override string DefaultOrder
        {
            get { return "TeamID, Position, ID"; }
        }

        private static WeaponRating Rating(EventFencer f)
        {
            return f.RatingInEvent as WeaponRating;
        }
    }
}
