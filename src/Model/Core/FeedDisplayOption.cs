using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// What a live results feed shows beside the competitors and bouts.
    /// </summary>
    [Flags]
    public enum FeedDisplayOption
    {
        None = 0,
        RefereeAssignments = 0x1,
        PoolStripAssignments = 0x2,
        PoolTimes = 0x4,
        Club = 0x8,
        Division = 0x10,
        Country = 0x20,
        Rating = 0x40,
        EntireTableau = 0x80,
        PoolsBeforeScores = 0x100,
    }
}
