/*
 * Maps every kind of round to the one EventRound table. The shared columns come first, then each
 * kind's own columns. A round of another kind writes a default to those columns, or NULL for the
 * pool ones, and ignores their values on read. Create picks the class from RoundType before any
 * column is set, so the kind-specific setters find the right subclass. Lists that do not apply
 * come back as a new empty list, and referees go through ReferenceItemList so that only their ids
 * are stored.
 */
using System;
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Round (a RegRound, PoolRound, EliminationRound, ResultsRound or DualMeetRound, told by
    /// the RoundType column) to the EventRound table, owned by its event and read in round order.
    /// </summary>
    internal class RoundMapper : EntityMapper<Round>
    {
        public RoundMapper()
            : base("EventRound", r => r.ID, (r, id) => r.ID = id)
        {
            Reference<FencingEvent>("FencingEventID", r => r.ParentEvent, (r, v) => r.ParentEvent = v);
            Column("RoundNum", r => r.RoundNum, (r, v) => r.RoundNum = v);
            // The kind of round is told by the class; Create reads it back.
            Column("RoundType", r => r.RoundType, (r, v) => { });
            // A round that is not an elimination round stores NoElimination, and on load ElimType
            // is applied only to an EliminationRound.
            Column("ElimType", r => r is EliminationRound ? ((EliminationRound)r).ElimType : EliminationType.NoElimination,
                   (r, v) => { if (r is EliminationRound) ((EliminationRound)r).ElimType = v; });
            // Running an event: the round's state.
            Column("Finished", r => r.Finished, (r, v) => r.Finished = v);
            Column("StartTime", r => r.StartTime, (r, v) => r.StartTime = v);
            // Direct elimination: byes, score sheet, seeding and trees.
            Column("ElimNumByes", r => Elim(r) == null ? 0 : Elim(r).ElimNumByes, (r, v) => { if (Elim(r) != null) Elim(r).ElimNumByes = v; });
            // Rounds without elimination store Fifteen, and the setter ignores the value for them.
            Column("ScoreSheet", r => Elim(r) == null ? ScoreSheetType.Fifteen : Elim(r).ScoreSheet, (r, v) => { if (Elim(r) != null) Elim(r).ScoreSheet = v; });
            RowMapper<ElimSeedEntry> seeds = new RowMapper<ElimSeedEntry>()
                .Reference<Competitor>("CompetitorID", s => s.Competitor, (s, v) => s.Competitor = v);
            // The seeding rows keep each competitor's id in list order. For other kinds the getter
            // builds a new empty list on each call, so rows loaded into it are not kept.
            ValueList("ElimRoundSeed", "RoundID", r => Elim(r) == null ? new List<ElimSeedEntry>() : Elim(r).Seeding, seeds);
            // Trees are separate rows keyed by RoundID, and each loaded tree gets this round, seen
            // as an EliminationRound, as its parent.
            OwnedList<EliminationTree>("RoundID", r => Elim(r) == null ? new List<EliminationTree>() : Elim(r).Trees, (t, r) => t.ParentRound = Elim(r));
            // A results round's final places; other rounds have none.
            ValueList("EventFinalResult", "RoundID", r => r is ResultsRound ? ((ResultsRound)r).Results : new List<FinalResult>(),
                      new FinalResultRowMapper());
            // Round referees: the round's referees, by their ids, in order.
            ValueLists.Add(new ValueListMap("RoundReferee", "EventRoundID", r => new ReferenceItemList<Referee>(((Round)r).RoundRefs),
                                            ReferenceItemList<Referee>.Mapper("RefereeID")));
            // Dual meets: which team is home, the timeouts and the matches (which keep
            // the two teams, since competitors are stored after rounds).
            Column("DualTeam1IsHome", r => Dual(r) == null || Dual(r).Team1IsHome, (r, v) => { if (Dual(r) != null) Dual(r).Team1IsHome = v; });
            // Other kinds store 0 timeouts and, on the line above, Team1IsHome as true, and the
            // setters change only a DualMeetRound.
            Column("DualHomeTimeouts", r => Dual(r) == null ? 0 : Dual(r).HomeTimeouts, (r, v) => { if (Dual(r) != null) Dual(r).HomeTimeouts = v; });
            Column("DualAwayTimeouts", r => Dual(r) == null ? 0 : Dual(r).AwayTimeouts, (r, v) => { if (Dual(r) != null) Dual(r).AwayTimeouts = v; });
            // Matches are owned rows keyed by RoundID, and each points back at the round seen as a
            // DualMeetRound.
            OwnedList<DualMeetMatch>("RoundID", r => Dual(r) == null ? new List<DualMeetMatch>() : Dual(r).Matches, (m, r) => m.ParentRound = Dual(r));

            // Pools: a pool round's options, sizes, seeding and pools.
            Column("PoolMaxScore", r => Pool(r, p => p.MaxPoolScore), (r, v) => Set(r, p => p.MaxPoolScore = v.GetValueOrDefault()));
            // Each pool column is nullable because Pool gives NULL for other kinds. On read,
            // GetValueOrDefault turns a NULL into 0 or false for a PoolRound, so a NULL
            // PoolPromotePercent loads as 0.
            Column("PoolPromotePercent", r => Pool(r, p => p.PromotePercent), (r, v) => Set(r, p => p.PromotePercent = v.GetValueOrDefault()));
            Column("PoolNumToPromote", r => Pool(r, p => p.NumToPromote), (r, v) => Set(r, p => p.NumToPromote = v.GetValueOrDefault()));
            Column("PoolSetupComplete", r => Pool(r, p => p.SetupComplete), (r, v) => Set(r, p => p.SetupComplete = v.GetValueOrDefault()));
            // LayoutLog is a string, so it is tested inline rather than through Pool, and a NULL
            // loads as an empty string.
            Column("PoolLayoutLog", r => r is PoolRound ? ((PoolRound)r).LayoutLog : null, (r, v) => Set(r, p => p.LayoutLog = v ?? ""));
            Column("PoolMinSize", r => Pool(r, p => p.MinPoolSize), (r, v) => Set(r, p => p.MinPoolSize = v.GetValueOrDefault()));
            Column("PoolMaxSize", r => Pool(r, p => p.MaxPoolSize), (r, v) => Set(r, p => p.MaxPoolSize = v.GetValueOrDefault()));
            // These setters write through p.Options, so a PoolRound built by Create must already
            // hold its Options object.
            Column("PoolMinClub", r => Pool(r, p => p.Options.MinimizeClubConflicts), (r, v) => Set(r, p => p.Options.MinimizeClubConflicts = v.GetValueOrDefault()));
            Column("PoolMinClub2", r => Pool(r, p => p.Options.MinimizeIncludeClub2), (r, v) => Set(r, p => p.Options.MinimizeIncludeClub2 = v.GetValueOrDefault()));
            Column("PoolMinDivision", r => Pool(r, p => p.Options.MinimizeDivisionConflicts), (r, v) => Set(r, p => p.Options.MinimizeDivisionConflicts = v.GetValueOrDefault()));
            Column("PoolMinCountry", r => Pool(r, p => p.Options.MinimizeCountryConflicts), (r, v) => Set(r, p => p.Options.MinimizeCountryConflicts = v.GetValueOrDefault()));
            Column("PoolNumShark", r => Pool(r, p => p.Options.NumSharkPools), (r, v) => Set(r, p => p.Options.NumSharkPools = v.GetValueOrDefault()));
            Column("PoolGrouped", r => Pool(r, p => p.Options.UseGroupedPools), (r, v) => Set(r, p => p.Options.UseGroupedPools = v.GetValueOrDefault()));
            Column("PoolRandomize", r => Pool(r, p => p.Options.RandomizeInPool), (r, v) => Set(r, p => p.Options.RandomizeInPool = v.GetValueOrDefault()));
            Column("PoolTeammateType", r => Pool(r, p => p.Options.TeammateType), (r, v) => Set(r, p => p.Options.TeammateType = v.GetValueOrDefault()));
            // Pool seeding keeps only the competitor of each PoolEntry, unlike the pool's own
            // PoolCompetitor list, which also stores WDXReason.
            RowMapper<PoolEntry> seeding = new RowMapper<PoolEntry>()
                .Reference<Competitor>("CompetitorID", e => e.Competitor, (e, v) => e.Competitor = v);
            ValueList("PoolRoundSeeding", "EventRoundID", r => r is PoolRound ? ((PoolRound)r).SeedEntries : new List<PoolEntry>(), seeding);
            // Pools are owned rows keyed by EventRoundID, and each loaded pool gets this round,
            // cast to PoolRound, as its parent.
            OwnedList<PoolData>("EventRoundID", r => r is PoolRound ? ((PoolRound)r).PoolList : new List<PoolData>(), (p, r) => p.ParentRound = (PoolRound)r);
        }

        /// <summary>
        /// Wraps a pool round's value as nullable so that other kinds write NULL; a PoolRound with
        /// PoolMaxSize 7 gives 7, while an EliminationRound gives null.
        /// </summary>
        private static TValue? Pool<TValue>(Round r, Func<PoolRound, TValue> get) where TValue : struct
        {
            return r is PoolRound ? get((PoolRound)r) : (TValue?)null;
        }

        /// <summary>
        /// Runs the setter only on a PoolRound, so values read for other kinds are discarded.
        /// </summary>
        private static void Set(Round r, Action<PoolRound> set)
        {
            if (r is PoolRound)
                set((PoolRound)r);
        }

        public override string DefaultOrder
        {
            // Rounds come back grouped by event, in round number order.
            get { return "FencingEventID, RoundNum"; }
        }

        /// <summary>
        /// Null for any other kind, which each elimination column and list checks before use.
        /// </summary>
        private static EliminationRound Elim(Round r)
        {
            return r as EliminationRound;
        }

        private static DualMeetRound Dual(Round r)
        {
            return r as DualMeetRound;
        }

        /// <summary>
        /// Runs before any column is filled. RoundType is converted with DbValue.FromDb, and a
        /// value other than Pool, Elimination, DualMeet or Results gives a RegRound.
        /// </summary>
        protected override Round Create(IDictionary<string, object> row)
        {
            switch ((RoundType)DbValue.FromDb(row["RoundType"], typeof(RoundType)))
            {
                case RoundType.Pool:
                    return new PoolRound();
                case RoundType.Elimination:
                    return new EliminationRound();
                case RoundType.DualMeet:
                    return new DualMeetRound();
                case RoundType.Results:
                    return new ResultsRound();
                default:
                    return new RegRound();
            }
        }
    }
}
