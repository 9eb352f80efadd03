namespace ValneTix.Model.Core
{
    /// <summary>
    /// Visits the kinds of event.
    /// </summary>
    public interface IEventVisitor
    {
        object VisitIndividualEvent(IndividualEvent ev, params object[] args);
        object VisitTeamEvent(TeamEvent ev, params object[] args);
    }
}
