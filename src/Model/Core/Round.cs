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
