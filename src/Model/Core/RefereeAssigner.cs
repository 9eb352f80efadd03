using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Fills the empty referee slots of pools or bouts with the referees given.
    /// </summary>
    public static class RefereeAssigner
    {
        /// <summary>
        /// Fills the empty slots of the groups (each group listed once per slot to fill, up to
        /// refsPerGroup slots a group); slots already filled stay. A referee gets at most
        /// maxPerReferee groups in all (counting those already held), never two slots of one group,
        /// and never two pools of the same scheduled time (the bouts of a DE table at one time
        /// are fenced one after another, so maxPerReferee alone limits them). Among the referees who may take a slot, the
        /// one with the fewest conflicts with the group's competitors wins (a conflict: the
        /// referee's club, division or country, where the flag asks for it, is a competitor's),
        /// then the one with the fewest groups, then the first given. A slot no referee may take
        /// stays empty.
        /// </summary>
        public static void AssignRefs(IEnumerable<RefAssignmentGroup> groups, IEnumerable<Referee> refs, bool bClub, bool bDivision,
                                      bool bCountry, int refsPerGroup, int maxPerReferee)
        {
            List<RefAssignmentGroup> slots = groups.ToList();
            List<Referee> roster = refs.Where(r => r != null).Distinct().ToList();
            List<RefAssignmentGroup> all = slots.Distinct().ToList();
            Dictionary<Referee, int> usage = roster.ToDictionary(r => r, r => all.Count(g => g.AllReferees.Contains(r)));

            foreach (RefAssignmentGroup g in slots)
            {
                if (g.AllReferees.Take(refsPerGroup).Count(r => r != null) >= refsPerGroup)
                    continue;
                Referee best = roster
                    .Where(r => usage[r] < maxPerReferee && !g.AllReferees.Contains(r)
                                && (!(g.Parent is IPool) || g.ScheduledTime == null
                                    || !all.Any(o => o != g && o.ScheduledTime == g.ScheduledTime && o.AllReferees.Contains(r))))
                    .OrderBy(r => NumConflicts(r, g, bClub, bDivision, bCountry))
                    .ThenBy(r => usage[r])
                    .FirstOrDefault();
                if (best == null)
                    continue;
                g.FillSlot(best, refsPerGroup);
                usage[best]++;
            }
        }

        /// <summary>
        /// The kinds of affiliation (club, division, country, as the flags ask) that the referee
        /// shares with a competitor of the group.
        /// </summary>
        public static int NumConflicts(Referee r, RefAssignmentGroup g, bool bClub, bool bDivision, bool bCountry)
        {
            int n = 0;
            if (bClub && g.Competitors.Any(c => Clubs(c).Any(cl => Same(cl, r.Club1) || Same(cl, r.Club2))))
                n++;
            if (bDivision && g.Competitors.Any(c => Same(Div(c), r.Division)))
                n++;
            if (bCountry && g.Competitors.Any(c => Same(Ctry(c), r.Country)))
                n++;
            return n;
        }

        private static bool Same(FencingClub a, FencingClub b)
        {
            return a != null && b != null && Same(a.ID, b.ID);
        }

        private static bool Same(Division a, Division b)
        {
            return a != null && b != null && Same(a.ID, b.ID);
        }

        private static bool Same(Country a, Country b)
        {
            return a != null && b != null && Same(a.ID, b.ID);
        }

        private static bool Same(long a, long b)
        {
            return a != 0 && a == b;
        }

        private static IEnumerable<FencingClub> Clubs(Competitor c)
        {
            Individual ind = c as Individual;
            if (ind != null)
                return new[] { ind.Club1, ind.Club2 };
            Team t = c as Team;
            return new[] { t == null ? null : t.Club1 };
        }

        private static Division Div(Competitor c)
        {
            Individual ind = c as Individual;
            Team t = c as Team;
            return ind != null ? ind.Division : t == null ? null : t.Division;
        }

        private static Country Ctry(Competitor c)
        {
            Individual ind = c as Individual;
            Team t = c as Team;
            return ind != null ? ind.Country : t == null ? null : t.Country;
        }
    }
}
