using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps DualMeetMatch, one weapon's match of a dual-meet round, to the DualMeetMatch table,
    /// owned by its round; its bouts are in the DualMeetEncounter table.
    /// </summary>
    internal class DualMeetMatchMapper : EntityMapper<DualMeetMatch>
    {
        public DualMeetMatchMapper()
            : base("DualMeetMatch", m => m.ID, (m, id) => m.ID = id)
        {
            Reference<Round>("RoundID", m => m.ParentRound, (m, v) => m.ParentRound = v as DualMeetRound);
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
