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
            Column("ElimType", r => r is EliminationRound ? ((EliminationRound)r).ElimType : EliminationType.NoElimination,
                   (r, v) => { if (r is EliminationRound) ((EliminationRound)r).ElimType = v; });
            // Running an event (issue 9): the round's state.
            Column("Finished", r => r.Finished, (r, v) => r.Finished = v);
            Column("StartTime", r => r.StartTime, (r, v) => r.StartTime = v);
            // A results round's final places; other rounds have none.
            ValueList("EventFinalResult", "RoundID", r => r is ResultsRound ? ((ResultsRound)r).Results : new List<FinalResult>(),
                      new FinalResultRowMapper());
            // Round referees (issue 12): the round's referees, by their ids, in order.
            ValueLists.Add(new ValueListMap("RoundReferee", "EventRoundID", r => new ReferenceItemList<Referee>(((Round)r).RoundRefs),
                                            ReferenceItemList<Referee>.Mapper("RefereeID")));
            // Dual meets (issue 13): the two teams, which is home, the timeouts and the matches.
            Reference<Competitor>("DualTeam1ID", r => Dual(r) == null ? null : Dual(r).Team1, (r, v) => { if (Dual(r) != null) Dual(r).Team1 = v as Team; });
            Reference<Competitor>("DualTeam2ID", r => Dual(r) == null ? null : Dual(r).Team2, (r, v) => { if (Dual(r) != null) Dual(r).Team2 = v as Team; });
            Column("DualTeam1IsHome", r => Dual(r) == null || Dual(r).Team1IsHome, (r, v) => { if (Dual(r) != null) Dual(r).Team1IsHome = v; });
            Column("DualHomeTimeouts", r => Dual(r) == null ? 0 : Dual(r).HomeTimeouts, (r, v) => { if (Dual(r) != null) Dual(r).HomeTimeouts = v; });
            Column("DualAwayTimeouts", r => Dual(r) == null ? 0 : Dual(r).AwayTimeouts, (r, v) => { if (Dual(r) != null) Dual(r).AwayTimeouts = v; });
            OwnedList<DualMeetMatch>("RoundID", r => Dual(r) == null ? new List<DualMeetMatch>() : Dual(r).Matches, (m, r) => m.ParentRound = Dual(r));
        }

        public override string DefaultOrder
        {
            get { return "FencingEventID, RoundNum"; }
        }

        private static DualMeetRound Dual(Round r)
        {
            return r as DualMeetRound;
        }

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
