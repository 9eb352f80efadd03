using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Who may fence in an event. A fencer is checked in this order, and the first reason found
    /// is given:
    /// gender: a men's event takes men, a women's event women;
    /// age: under an age limit the fencer's age is the event's year less the birth year
    /// (BirthDateUnknown without one), and must lie in the limit's range (Y8 to Y14: at most 8 to
    /// 14; Cadet 13 to 16; Junior 13 to 19; Senior 13 or more; Veteran 40 or more, and by decade
    /// for V40 to V60; V70 70 or more);
    /// rating: under a USA Fencing level and letter ratings, the rating in the event's weapon must
    /// fit it (Unrated: U only; E and under; Division III: D and under; Division II: C and under;
    /// Division IA: B and under; Division I: C and above); a letter rating of a year after the
    /// event's, or without a year, is RatingFormatInvalid;
    /// and for a qualifying event only: a fencer of another country than the authority's is
    /// ForeignFencer, and under an authority with divisions a fencer without one of its
    /// divisions is NoDivision.
    /// A membership is checked apart (HasCurrentMembership): the expired ones are shown on their
    /// own list when the event starts.
    /// </summary>
    public static class EligibilityChecker
    {
        /// <summary>
        /// The ages (inclusive; -1 for no bound) of each age limit, by its abbreviation.
        /// </summary>
        private static readonly Dictionary<string, int[]> s_ageRanges = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Y8", new[] { -1, 8 } },
            { "Y10", new[] { -1, 10 } },
            { "Y12", new[] { -1, 12 } },
            { "Y14", new[] { -1, 14 } },
            { "CDT", new[] { 13, 16 } },
            { "JR", new[] { 13, 19 } },
            { "SR", new[] { 13, -1 } },
            { "VET", new[] { 40, -1 } },
            { "V40", new[] { 40, 49 } },
            { "V50", new[] { 50, 59 } },
            { "V60", new[] { 60, 69 } },
            { "V70", new[] { 70, -1 } },
            { "VCMB", new[] { 40, -1 } }
        };

        /// <summary>
        /// Why the person may not fence in the event, or Eligibility.Eligible.
        /// </summary>
        public static Eligibility Check(FencingEvent ev, Person p)
        {
            if ((ev.GenderMix == GenderMix.Mens && !p.IsMale) || (ev.GenderMix == GenderMix.Womens && p.IsMale))
                return Eligibility.WrongGender;

            Eligibility age = CheckAge(ev, p);
            if (age != Eligibility.Eligible)
                return age;

            Eligibility rating = CheckRating(ev, p);
            if (rating != Eligibility.Eligible)
                return rating;

            if (ev.IsQualifier && ev.Authority != null)
            {
                Country home = ev.Authority.Country;
                if (home != null && p.Country != null && !IsSameCountry(home, p.Country))
                    return Eligibility.ForeignFencer;
                if (AuthDataFactory.GetAuthData(ev.Authority).HasDivisions
                    && (p.Division == null || !ev.Authority.IsSameAs(p.Division.Authority)))
                    return Eligibility.NoDivision;
            }
            return Eligibility.Eligible;
        }

        /// <summary>
        /// The fencers who may not fence in the event, each with the reason, as
        /// IneligibleFencerForm lists them.
        /// </summary>
        public static Dictionary<Person, Eligibility> FindIneligible(FencingEvent ev, IEnumerable<Person> fencers)
        {
            Dictionary<Person, Eligibility> result = new Dictionary<Person, Eligibility>();
            foreach (Person p in fencers)
            {
                Eligibility e = Check(ev, p);
                if (e != Eligibility.Eligible)
                    result[p] = e;
            }
            return result;
        }

        /// <summary>
        /// The checked-in fencers of the event who may not fence in it, each with the reason, as
        /// the event start shows them (IneligibleFencerForm): the fencers of an individual event,
        /// the members of the teams of a team event.
        /// </summary>
        public static Dictionary<Person, Eligibility> FindIneligible(FencingEvent ev)
        {
            return FindIneligible(ev, GetStartingFencers(ev));
        }

        /// <summary>
        /// The checked-in fencers of the event without a membership of its authority current on
        /// the event's day, as the event start lists them (ExpiredMembershipsForm).
        /// </summary>
        public static List<Person> FindExpiredMemberships(FencingEvent ev)
        {
            List<Person> result = new List<Person>();
            foreach (Person p in GetStartingFencers(ev))
            {
                if (!HasCurrentMembership(ev, p))
                    result.Add(p);
            }
            return result;
        }

        private static List<Person> GetStartingFencers(FencingEvent ev)
        {
            List<Person> fencers = new List<Person>();
            foreach (Competitor c in ev.CheckedInCompetitors)
            {
                Individual ind = c as Individual;
                Team team = c as Team;
                if (ind != null && ind.Fencer != null)
                    fencers.Add(ind.Fencer);
                else if (team != null)
                    fencers.AddRange(team.GetAllPeople());
            }
            return fencers.Distinct().ToList();
        }

        /// <summary>
        /// True when the person holds a membership of the event's authority that is current on
        /// the event's day; always true for an event without an authority.
        /// </summary>
        public static bool HasCurrentMembership(FencingEvent ev, Person p)
        {
            if (ev.Authority == null)
                return true;
            Membership m = p.GetMembership(ev.Authority);
            return m != null && m.MemberNum.Length > 0 && m.IsCurrent(ev.DateAndTime);
        }

        private static Eligibility CheckAge(FencingEvent ev, Person p)
        {
            int[] range;
            if (ev.AgeLimit == null || !s_ageRanges.TryGetValue(ev.AgeLimit.Abbreviation, out range))
                return Eligibility.Eligible;
            if (!p.BirthDate.HasValue)
                return Eligibility.BirthDateUnknown;
            int age = ev.DateAndTime.Year - p.BirthDate.Value.Year;
            if (range[0] >= 0 && age < range[0])
                return Eligibility.TooYoung;
            if (range[1] >= 0 && age > range[1])
                return Eligibility.TooOld;
            return Eligibility.Eligible;
        }

        private static Eligibility CheckRating(FencingEvent ev, Person p)
        {
            if (!ev.RatingLevel.HasValue || ev.Authority == null)
                return Eligibility.Eligible;
            IWeaponRatingFactory factory = AuthDataFactory.GetAuthData(ev.Authority).WeaponRatingFactory;
            if (factory == null || factory.IsNumeric)
                return Eligibility.Eligible;

            WeaponRating r = p.GetWeaponRating(ev.Weapon, ev.Authority);
            if (r != null && (r.Year <= 0 || r.Year > ev.DateAndTime.Year))
                return Eligibility.RatingFormatInvalid;

            // 0 for unrated, 1 for E up to 5 for A.
            int rank = r == null ? 0 : r.Rank;
            int lowest = 0;
            int highest = 5;
            switch (ev.RatingLevel.Value)
            {
                case UsfaEventLevel.Unrated: highest = 0; break;
                case UsfaEventLevel.EAndUnder: highest = 1; break;
                case UsfaEventLevel.DivisionIII: highest = 2; break;
                case UsfaEventLevel.DivisionII: highest = 3; break;
                case UsfaEventLevel.DivisionIA: highest = 4; break;
                case UsfaEventLevel.DivisionI: lowest = 3; break;
            }
            if (rank > highest)
                return Eligibility.RatingTooHigh;
            if (rank < lowest)
                return Eligibility.RatingTooLow;
            return Eligibility.Eligible;
        }

        private static bool IsSameCountry(Country a, Country b)
        {
            return ReferenceEquals(a, b) || (a.ID != 0 && a.ID == b.ID)
                   || string.Equals(a.Abbreviation, b.Abbreviation, StringComparison.OrdinalIgnoreCase);
        }
    }
}
