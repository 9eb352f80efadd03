namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kinds of change to an event that FIE rules put on record with a reason.
    /// </summary>
    public enum FIEChangeType
    {
        AbortedRound = 0,
        MovedPoolCompetitor = 1,
        RefereeChanged = 2,
        UndoWithdrawalExclusion = 3,
        UnfinishedEvent = 4,

        RefereesChanged = RefereeChanged
    }
}
