namespace ValneTix.Model.Core
{
    /// <summary>
    /// How an event's competitors are seeded before its first round: by rating, by one or two
    /// point lists (with or without rating), by team points or ranks, or by the results of another
    /// event. The values are kept in the database.
    /// </summary>
    public enum SeedStrategyType
    {
        Rating = 0,
        PointList = 1,
        PointListRating = 2,
        PointListWithinRating = 3,
        TwoPointLists = 4,
        TwoPointListsRating = 5,
        Team = 6,
        TeamUSFAFormula = 7,
        TeamRank = 8,
        CompetitorResultsFromEvent = 9,
        ManualTeamPoints = 10,
        ManualTeamRank = 11,
        TCC = 12,
        FIE = 13,
        JrOlympics = 14
    }
}
