using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps TeamMatch, the relay match of a team bout, to the TeamMatch table, owned by its DE or
    /// pool bout (ElimBoutID or PoolBoutID): its teams, the fencers in places 1-6 and the
    /// alternates; its nine legs are a value list in the TeamEncounter table.
    /// </summary>
    internal class TeamMatchMapper : EntityMapper<TeamMatch>
    {
        public TeamMatchMapper()
            : base("TeamMatch", m => m.ID, (m, id) => m.ID = id)
        {
            Reference<EliminationBout>("ElimBoutID", m => m.ParentBout as EliminationBout, (m, v) => { if (v != null) m.ParentBout = v; });
            Reference<PoolBout>("PoolBoutID", m => m.ParentBout as PoolBout, (m, v) => { if (v != null) m.ParentBout = v; });
            Column("QuickID", m => m.QuickID, (m, v) => m.QuickID = v);
            Reference<Competitor>("TeamAID", m => m.TeamA, (m, v) => m.TeamA = v as Team);
            Reference<Competitor>("TeamBID", m => m.TeamB, (m, v) => m.TeamB = v as Team);
            for (int pos = 1; pos <= 6; pos++)
            {
                int p = pos;
                Reference<EventFencer>("Fencer" + p + "ID", m => m.GetTeamFencer(p), (m, v) => m.LoadTeamFencer(p, v));
            }
            Reference<EventFencer>("AlternateAID", m => m.AlternateA, (m, v) => m.AlternateA = v);
            Reference<EventFencer>("AlternateBID", m => m.AlternateB, (m, v) => m.AlternateB = v);

            RowMapper<TeamEncounter> legs = new RowMapper<TeamEncounter>()
                .Reference<EventFencer>("FencerAID", e => e.FencerA, (e, v) => e.FencerA = v)
                .Reference<EventFencer>("FencerBID", e => e.FencerB, (e, v) => e.FencerB = v)
                .Column("ANum", e => e.ANum, (e, v) => e.ANum = v)
                .Column("BNum", e => e.BNum, (e, v) => e.BNum = v)
                .Column("AScore", e => e.AScore, (e, v) => e.AScore = v)
                .Column("BScore", e => e.BScore, (e, v) => e.BScore = v);
            ValueList("TeamEncounter", "TeamMatchID", m => m.Encounters, legs);
        }
    }
}
