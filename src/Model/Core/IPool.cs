using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A pool as the referee and strip assignment and the assignment reports see it, in setup
    /// (the layout's pools) or running.
    /// </summary>
    public interface IPool
    {
        long ID { get; }
        int PoolNum { get; }
        string StripNum { get; set; }
        DateTime? ScheduledTime { get; set; }
        Referee Referee1 { get; set; }
        Referee Referee2 { get; set; }
        PoolRound ParentRound { get; }
        IEnumerable<Competitor> AllCompetitors { get; }
        IEnumerable<Competitor> ActiveCompetitors { get; }
    }
}
