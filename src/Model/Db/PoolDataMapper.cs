/*
 * Maps a pool's row: its round, number, quick id, strip, scheduled time, two referees, and its
 * ordering and verification flags. Its competitor entries are a value list in PoolCompetitor, and
 * its bouts are owned PoolBout rows keyed by PoolID. Pools are read ordered by round, then by pool
 * number.
 */
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps PoolData to the Pool table, owned by its pool round and read in pool order; its
    /// competitors (with why they left) are the PoolCompetitor value list, its bouts PoolBout rows.
    /// </summary>
    internal class PoolDataMapper : EntityMapper<PoolData>
    {
        public PoolDataMapper()
            : base("Pool", p => p.ID, (p, id) => p.ID = id)
        {
            // The reference is resolved as a Round, and the as-cast leaves ParentRound null when
            // that round is not a PoolRound.
            Reference<Round>("EventRoundID", p => p.ParentRound, (p, v) => p.ParentRound = v as PoolRound);
            Column("PoolNum", p => p.PoolNum, (p, v) => p.PoolNum = v);
            Column("QuickID", p => p.QuickID, (p, v) => p.QuickID = v);
            // A NULL strip loads as an empty string.
            Column("StripNum", p => p.StripNum, (p, v) => p.StripNum = v ?? "");
            Column("ScheduledTime", p => p.ScheduledTime, (p, v) => p.ScheduledTime = v);
            Reference<Referee>("Referee1ID", p => p.Referee1, (p, v) => p.Referee1 = v);
            Reference<Referee>("Referee2ID", p => p.Referee2, (p, v) => p.Referee2 = v);
            Column("TeammateOrder", p => p.UseTeammateOrder, (p, v) => p.UseTeammateOrder = v);
            Column("WheelchairOrder", p => p.UseWheelchairOrder, (p, v) => p.UseWheelchairOrder = v);
            Column("ScoresVerified", p => p.ScoresVerified, (p, v) => p.ScoresVerified = v);
            // Each entry row keeps the competitor's id and its withdrawal reason, and the value
            // list stores the entry's place in the list beside them.
            RowMapper<PoolEntry> entries = new RowMapper<PoolEntry>()
                .Reference<Competitor>("CompetitorID", e => e.Competitor, (e, v) => e.Competitor = v)
                .Column("WDXReason", e => e.WDXReason, (e, v) => e.WDXReason = v);
            ValueList("PoolCompetitor", "PoolID", p => p.Entries, entries);
            OwnedList<PoolBout>("PoolID", p => p.Bouts, (b, p) => b.ParentPool = p);
        }

        public override string DefaultOrder
        {
            get { return "EventRoundID, PoolNum"; }
        }

        /// <summary>
        /// Builds an empty pool; its entries and bouts are filled from their own tables.
        /// </summary>
        protected override PoolData Create(IDictionary<string, object> row)
        {
            return new PoolData();
        }
    }
}
