namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kind of a round. An event's Rounds hold only Regular (round 0, registration), Pool,
    /// Elimination, DualMeet and Results rounds; RankList, Final and BronzeRound name parts of
    /// other rounds in reports and feeds.
    /// </summary>
    public enum RoundType
    {
        Regular = 0,
        Pool = 1,
        Elimination = 2,
        DualMeet = 3,
        Results = 4,
        RankList = 5,
        Final = 6,
        BronzeRound = 7
    }
}
