using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps DualMeetEncounter, one bout of a dual meet match, to the DualMeetEncounter table,
    /// owned by its match and read in bout order.
    /// </summary>
    internal class DualMeetEncounterMapper : EntityMapper<DualMeetEncounter>
    {
        public DualMeetEncounterMapper()
            : base("DualMeetEncounter", e => e.ID, (e, id) => e.ID = id)
        {
            Reference<DualMeetMatch>("MatchID", e => e.ParentMatch, (e, v) => e.ParentMatch = v);
            Column("EncounterNum", e => e.EncounterNum, (e, v) => e.EncounterNum = v);
            Column("HomePosition", e => e.HomePosition, (e, v) => e.HomePosition = v);
            Column("AwayPosition", e => e.AwayPosition, (e, v) => e.AwayPosition = v);
            Reference<EventFencer>("HomeFencerID", e => e.HomeFencer, (e, v) => e.HomeFencer = v);
            Reference<EventFencer>("AwayFencerID", e => e.AwayFencer, (e, v) => e.AwayFencer = v);
            Column("HomeScore", e => e.HomeTouches, (e, v) => e.HomeTouches = v);
            Column("AwayScore", e => e.AwayTouches, (e, v) => e.AwayTouches = v);
        }

        public override string DefaultOrder
        {
            get { return "MatchID, EncounterNum"; }
        }
    }
}
