using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Competitor (an Individual or a Team, told by the IsTeam column) to the Competitor
    /// table, owned by its event: a fencer's person, mask number and the rating and point list
    /// values the event took; a team's name, captain, affiliations, seeding values, registration
    /// fee and notes, and its members in the EventFencer table.
    /// </summary>
    internal class CompetitorMapper : EntityMapper<Competitor>
    {
        public CompetitorMapper()
            : base("Competitor", c => c.ID, (c, id) => c.ID = id)
        {
            Reference<FencingEvent>("FencingEventID", c => c.ParentEvent, (c, v) =>
            {
                c.ParentEvent = v;
                if (Rating(c) != null && v != null)
                {
                    Rating(c).Authority = v.Authority;
                    Rating(c).Weapon = v.Weapon;
                }
            });
            // The kind of competitor is told by the class; Create reads it back.
            Column("IsTeam", c => c.IsTeam, (c, v) => { });
            Column("CheckInState", c => c.CheckInState, (c, v) => c.CheckInState = v);
            Column("EventFeePaid", c => c.EventFeePaid, (c, v) => c.EventFeePaid = v);
            Column("PreQualified", c => c.PreQualified, (c, v) => c.PreQualified = v);

            Reference<Person>("PersonID", c => Ind(c) == null ? null : Ind(c).Fencer, (c, v) => { if (Ind(c) != null) Ind(c).Fencer = v; });
            Column("MaskNum", c => Ind(c) == null ? "" : Ind(c).MaskNum, (c, v) => { if (Ind(c) != null) Ind(c).MaskNum = v; });
            // The rating the event took: Rated makes it, the next columns fill it; its weapon and
            // authority are the event's.
            Column("Rated", c => Ind(c) != null && Ind(c).RatingInEvent != null,
                   (c, v) => { if (Ind(c) != null) Ind(c).RatingInEvent = v ? new WeaponRating() : null; });
            Column("RatingLetter", c => Rating(c) == null ? "" : Rating(c).Letter, (c, v) => { if (Rating(c) != null) Rating(c).Letter = v; });
            Column("RatingYear", c => Rating(c) == null ? 0 : Rating(c).Year, (c, v) => { if (Rating(c) != null) Rating(c).Year = v; });
            Column("RatingRank", c => Rating(c) == null ? 0 : Rating(c).Rank, (c, v) => { if (Rating(c) != null) Rating(c).Rank = v; });
            Column("PrimaryRank", c => Ind(c) == null ? 0 : Ind(c).PrimaryRankInEvent, (c, v) => { if (Ind(c) != null) Ind(c).PrimaryRankInEvent = v; });
            Column("SecondaryRank", c => Ind(c) == null ? 0 : Ind(c).SecondaryRankInEvent, (c, v) => { if (Ind(c) != null) Ind(c).SecondaryRankInEvent = v; });

            Column("TeamName", c => Tm(c) == null ? "" : Tm(c).Name, (c, v) => { if (Tm(c) != null) Tm(c).Name = v; });
            Column("Captain", c => Tm(c) == null ? "" : Tm(c).Captain, (c, v) => { if (Tm(c) != null) Tm(c).Captain = v; });
            Reference<FencingClub>("Club1ID", c => Tm(c) == null ? null : Tm(c).Club1, (c, v) => { if (Tm(c) != null) Tm(c).SetClub(v); });
            Reference<Division>("DivisionID", c => Tm(c) == null ? null : Tm(c).Division, (c, v) => { if (Tm(c) != null) Tm(c).SetDivision(v); });
            Reference<Country>("CountryID", c => Tm(c) == null ? null : Tm(c).Country, (c, v) => { if (Tm(c) != null) Tm(c).SetCountry(v); });
            Column("TeamPoints", c => Tm(c) == null ? 0 : Tm(c).TeamPoints, (c, v) => { if (Tm(c) != null) Tm(c).TeamPoints = v; });
            Column("TeamRank", c => Tm(c) == null ? 0 : Tm(c).TeamRank, (c, v) => { if (Tm(c) != null) Tm(c).TeamRank = v; });
            Column("RegFeePaid", c => Tm(c) == null ? 0 : Tm(c).RegFeePaid, (c, v) => { if (Tm(c) != null) Tm(c).RegFeePaid = v; });
            Column("RegNotes", c => Tm(c) == null ? "" : Tm(c).RegNotes, (c, v) => { if (Tm(c) != null) Tm(c).RegNotes = v; });

            // A fencer owns no members: an empty list stands for them.
            OwnedList<EventFencer>("TeamID", c => Tm(c) == null ? new List<EventFencer>() : Tm(c).TeamMembers,
                                   (ef, c) => ef.ParentTeam = Tm(c));
        }

        public override string DefaultOrder
        {
            get { return "FencingEventID, ID"; }
        }

        protected override Competitor Create(IDictionary<string, object> row)
        {
            if ((bool)DbValue.FromDb(row["IsTeam"], typeof(bool)))
                return new Team();
            return new Individual();
        }

        private static Individual Ind(Competitor c)
        {
            return c as Individual;
        }

        private static Team Tm(Competitor c)
        {
            return c as Team;
        }

        private static WeaponRating Rating(Competitor c)
        {
            Individual ind = c as Individual;
            return ind == null ? null : ind.RatingInEvent;
        }
    }
}
