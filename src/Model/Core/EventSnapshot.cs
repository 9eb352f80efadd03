namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer's seeding values for an event as they are now: the rating in the event's weapon
    /// under its authority (a copy, or null for unrated) and the values on the event's primary and
    /// secondary point lists (0 for none). An entry keeps them (Individual, EventFencer) so that
    /// later changes to the person reach the event only when accepted.
    /// </summary>
    public class EventSnapshot
    {
        public WeaponRating Rating { get; private set; }
        public float PrimaryRank { get; private set; }
        public float SecondaryRank { get; private set; }

        public static EventSnapshot Take(FencingEvent ev, Person p)
        {
            EventSnapshot s = new EventSnapshot();
            if (ev == null || p == null)
                return s;
            WeaponRating r = p.GetWeaponRating(ev.Weapon, ev.Authority);
            if (r != null)
                s.Rating = new WeaponRating { Authority = r.Authority, Weapon = r.Weapon, Letter = r.Letter, Year = r.Year, Rank = r.Rank };
            if (ev.SeedStrategy != null)
            {
                s.PrimaryRank = ValueOn(ev.SeedStrategy.PrimaryPointList, p, ev.Weapon);
                s.SecondaryRank = ValueOn(ev.SeedStrategy.SecondaryPointList, p, ev.Weapon);
            }
            return s;
        }

        /// <summary>
        /// True when the rating is the one taken (both unrated, or the same letter, year and
        /// number).
        /// </summary>
        public bool SameRating(WeaponRating r)
        {
            if (r == null || Rating == null)
                return r == null && Rating == null;
            return r.Letter == Rating.Letter && r.Year == Rating.Year && r.Rank == Rating.Rank;
        }

        private static float ValueOn(PointList list, Person p, Weapon weapon)
        {
            RankValue rv = list == null ? null : list.GetRank(p, weapon);
            return rv == null ? 0 : rv.Value;
        }
    }
}
