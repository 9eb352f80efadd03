using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer entered in an individual event.
    /// </summary>
    public class Individual : Competitor
    {
        public Person Fencer { get; set; }

        public override object AcceptVisitor(ICompetitorVisitor visitor, params object[] args)
        {
            return visitor.VisitIndividual(this, args);
        }

        // --- Registration ---

        /// <summary>
        /// The individual event the fencer is entered in.
        /// </summary>
        public new IndividualEvent ParentEvent
        {
            get { return (IndividualEvent)base.ParentEvent; }
            set { base.ParentEvent = value; }
        }

        /// <summary>
        /// The number on the fencer's mask, which tells apart fencers of the same name.
        /// </summary>
        public string MaskNum { get; set; } = "";

        /// <summary>
        /// The fencer's rating in the event's weapon when entered (or last confirmed), or null
        /// for unrated.
        /// </summary>
        public WeaponRating RatingInEvent { get; set; }

        /// <summary>
        /// The fencer's value on the event's primary point list when entered, 0 for none.
        /// </summary>
        public float PrimaryRankInEvent { get; set; }

        /// <summary>
        /// The fencer's value on the event's secondary point list when entered, 0 for none.
        /// </summary>
        public float SecondaryRankInEvent { get; set; }

        /// <summary>
        /// The fencer's membership of the event's authority, or null.
        /// </summary>
        public Membership Membership
        {
            get { return Fencer == null || ParentEvent == null ? null : Fencer.GetMembership(ParentEvent.Authority); }
        }

        public new FencingClub Club1
        {
            get { return Fencer == null ? null : Fencer.Club1; }
        }

        public new FencingClub Club2
        {
            get { return Fencer == null ? null : Fencer.Club2; }
        }

        public new Division Division
        {
            get { return Fencer == null ? null : Fencer.Division; }
        }

        public new Country Country
        {
            get { return Fencer == null ? null : Fencer.Country; }
        }

        /// <summary>
        /// True when the fencer's rating or point list values are no longer those the event
        /// took.
        /// </summary>
        public bool IsSnapshotStale
        {
            get
            {
                EventSnapshot now = EventSnapshot.Take(base.ParentEvent, Fencer);
                return !now.SameRating(RatingInEvent) || now.PrimaryRank != PrimaryRankInEvent
                       || now.SecondaryRank != SecondaryRankInEvent;
            }
        }

        /// <summary>
        /// Takes the fencer's rating in the event's weapon and values on the event's point lists
        /// as they are now.
        /// </summary>
        public void Snapshot()
        {
            EventSnapshot now = EventSnapshot.Take(base.ParentEvent, Fencer);
            RatingInEvent = now.Rating;
            PrimaryRankInEvent = now.PrimaryRank;
            SecondaryRankInEvent = now.SecondaryRank;
        }

        // --- end of registration ---

        // --- Initial seeding ---

        /// <summary>
        /// The fencer, as the one member who fences for the entry, with the values the event took.
        /// </summary>
        public override IEnumerable<EventFencer> EventFencers
        {
            get { yield return new EventFencer { Fencer = Fencer, RatingInEvent = RatingInEvent, PrimaryRankInEvent = PrimaryRankInEvent, IsStarter = true }; }
        }

        /// <summary>
        /// True when the fencer's seed is protected: under a seeding by rank within rating that
        /// protects the top seeds (SeedStrategy.NumToProtect), a rated fencer among the first
        /// NumToProtect of the seeding.
        /// </summary>
        public bool ProtectedInSeeding
        {
            get
            {
                SeedStrategy ss = base.ParentEvent == null ? null : base.ParentEvent.SeedStrategy;
                if (ss == null || ss.SeedStratType != SeedStrategyType.PointListWithinRating || ss.NumToProtect <= 0
                    || RatingInEvent == null)
                    return false;
                int index = SeedOrder.Sort(base.ParentEvent).IndexOf(this);
                return index >= 0 && index < ss.NumToProtect;
            }
        }
    }
}
