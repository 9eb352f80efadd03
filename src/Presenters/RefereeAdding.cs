using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// How the referee presenters add people to a tournament's referees, and tell whether a
    /// referee is in use.
    /// </summary>
    internal static class RefereeAdding
    {
        /// <summary>
        /// Makes the people referees of the tournament and gives the referees made. A person
        /// already refereeing is told of through warn: true takes the person's details again (and
        /// gives that referee too when withExisting), false stops adding.
        /// </summary>
        public static List<Referee> AddReferees(Tournament t, IEnumerable<Person> people, Func<Person, bool> warn, bool withExisting)
        {
            List<Referee> added = new List<Referee>();
            foreach (Person p in people)
            {
                bool existing = t.FindReferee(p) != null;
                if (existing && !warn(p))
                    break;
                Referee r = t.AddReferee(p);
                if (!existing || withExisting)
                    added.Add(r);
            }
            return added;
        }

        /// <summary>
        /// True while a round of one of the tournament's events lists the referee or assigns it
        /// to a pool or bout.
        /// </summary>
        public static bool IsInUse(Tournament t, Referee r)
        {
            return t.Events.Any(e => e.Rounds.Any(rd => rd.RoundRefs.Contains(r) || rd.IsRefereeAssigned(r)));
        }
    }
}
