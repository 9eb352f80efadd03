namespace ValneTix.Model.Core
{
    /// <summary>
    /// An event whose competitors are single fencers.
    /// </summary>
    public class IndividualEvent : FencingEvent
    {
        public override EventType Type
        {
            get { return EventType.Individual; }
        }

        public override object AcceptVisitor(IEventVisitor visitor, params object[] args)
        {
            return visitor.VisitIndividualEvent(this, args);
        }
    }
}
