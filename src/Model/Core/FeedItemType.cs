using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kinds of item a live results feed shows; a feed keeps the ones it leaves out.
    /// </summary>
    [Flags]
    public enum FeedItemType
    {
        None = 0,
        CompetitorLists = 0x1,
        AbsentCompetitorLists = 0x2,
        PreliminarySeedings = 0x4,
        RoundSeedings = 0x8,
        CurrentRoundSeedings = 0x10,
        MiniTableauPoolAssignments = 0x20,
        Tableaus = 0x40,
        Dashboard = 0x80,
        Pools = 0x100,
        PoolScores = 0x200,
        PoolResults = 0x400,
        FinalResults = 0x800,
        Announcements = 0x1000,
        All = 0x1FFF,
    }
}
