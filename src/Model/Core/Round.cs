using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// One round of an event. Its number is its place in the event's Rounds: round 0 is the
    /// registration round, the later ones follow as the event runs.
    /// </summary>
    public abstract class Round
    {
        public long ID { get; set; }
        public FencingEvent ParentEvent { get; set; }
        public int RoundNum { get; set; }

        public abstract RoundType RoundType { get; }

        // --- Round referees (issue 12) ---

        /// <summary>
        /// The tournament's referees chosen for the round (for the registration round, RoundNum
        /// 0, for the whole event), in the order they were chosen.
        /// </summary>
        public List<Referee> RoundRefs { get; } = new List<Referee>();

        /// <summary>
        /// Adds the referee to RoundRefs unless already there.
        /// </summary>
        public void AddReferee(Referee r)
        {
            if (r != null && !RoundRefs.Contains(r))
                RoundRefs.Add(r);
        }

        /// <summary>
        /// True when the referee is assigned to a pool or bout of the round, so that it can't be
        /// taken out of RoundRefs; rounds with such assignments override it.
        /// </summary>
        public virtual bool IsRefereeAssigned(Referee r)
        {
            return false;
        }

        // --- end of round referees ---

        public abstract object AcceptVisitor(IRoundVisitor visitor, params object[] args);

        /// <summary>
        /// The competitor's seed in the round: here its place in the event's initial seeding
        /// (SeedOrder), as the registration round seeds; a round that seeds by results
        /// overrides it.
        /// </summary>
        public virtual Seed GetSeed(Competitor c)
        {
            return new Seed(SeedOrder.Sort(ParentEvent).IndexOf(c) + 1);
        }
    }
}
