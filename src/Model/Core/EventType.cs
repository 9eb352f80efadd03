namespace ValneTix.Model.Core
{
    /// <summary>
    /// Individual or team event.
    /// </summary>
    public enum EventType
    {
        Individual = 0,
        Team = 1
    }
}
