namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kind of change to an event that FIE rules want a reason for, as stored with the
    /// change on the event.
    /// </summary>
    public enum FIEChangeType
    {
        AbortedRound,
        MovedPoolCompetitor,
        RefereesChanged,
        UndoWithdrawalExclusion,
        UnfinishedEvent
    }
}
