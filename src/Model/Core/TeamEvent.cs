namespace ValneTix.Model.Core
{
    /// <summary>
    /// An event whose competitors are teams: a relay, a dual meet, squads or another TeamType.
    /// </summary>
    public class TeamEvent : FencingEvent
    {
        public TeamEvent()
        {
            TeamType = TeamType.Relay;
        }

        public override EventType Type
        {
            get { return EventType.Team; }
        }

        public override object AcceptVisitor(IEventVisitor visitor, params object[] args)
        {
            return visitor.VisitTeamEvent(this, args);
        }
    }
}
