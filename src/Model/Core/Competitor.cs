namespace ValneTix.Model.Core
{
    /// <summary>
    /// One entry of an event: an individual fencer or a team.
    /// </summary>
    public abstract class Competitor
    {
        public long ID { get; set; }
        public FencingEvent ParentEvent { get; set; }
        public CheckInState CheckInState { get; set; }

        public abstract object AcceptVisitor(ICompetitorVisitor visitor, params object[] args);
    }
}
