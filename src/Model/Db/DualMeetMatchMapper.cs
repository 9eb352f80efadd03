using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps DualMeetMatch, one weapon's match of a dual-meet round, to the DualMeetMatch table,
    /// owned by its round, with the round's two teams; its bouts are in the DualMeetEncounter
    /// table.
    /// </summary>
    internal class DualMeetMatchMapper : EntityMapper<DualMeetMatch>
    {
        public DualMeetMatchMapper()
            : base("DualMeetMatch", m => m.ID, (m, id) => m.ID = id)
        {
            Reference<Round>("RoundID", m => m.ParentRound, (m, v) => m.ParentRound = v as DualMeetRound);
            // The round's two teams, kept with each of its matches (competitors are stored after
            // rounds, so the round's row can't refer to them); read after RoundID.
            Reference<Competitor>("Team1ID", m => m.ParentRound == null ? null : m.ParentRound.Team1,
                                  (m, v) => { if (m.ParentRound != null && v != null) m.ParentRound.Team1 = v as Team; });
            Reference<Competitor>("Team2ID", m => m.ParentRound == null ? null : m.ParentRound.Team2,
                                  (m, v) => { if (m.ParentRound != null && v != null) m.ParentRound.Team2 = v as Team; });
            Column("Weapon", m => m.Weapon, (m, v) => m.Weapon = v);
            Column("StripNum", m => m.StripNum, (m, v) => m.StripNum = v);
            Reference<Referee>("RefereeID", m => m.Referee, (m, v) => m.Referee = v);
            Column("UseLetters", m => m.UseLetters, (m, v) => m.UseLetters = v);
            OwnedList<DualMeetEncounter>("MatchID", m => m.Encounters, (e, m) => e.ParentMatch = m);
        }

        public override string DefaultOrder
        {
            get { return "RoundID, Weapon"; }
        }
    }
}
