using System;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What the new event dialog has gathered so far, page by page; NewEventPresenter.AddNewEvent
    /// makes the event from it.
    /// </summary>
    public class NewEventParams
    {
        public bool IsTeamEvent { get; set; }

        /// <summary>
        /// The kind of team event (Relay for a plain team event); kept while IsTeamEvent is false.
        /// </summary>
        public TeamType TeamType { get; set; } = TeamType.Relay;

        /// <summary>
        /// True for a team event of a kind other than the relay (dual meet, squads...).
        /// </summary>
        public bool IsNonRelayTeamEvent
        {
            get { return IsTeamEvent && TeamType != TeamType.Relay; }
        }

        public WheelchairCategory Wheelchair { get; set; }
        public DateTime DateAndTime { get; set; }
        public TimeSpan RegDuration { get; set; }
        public float EntryFee { get; set; }
        public Weapon Weapon { get; set; } = Weapon.Foil;
        public GenderMix GenderMix { get; set; } = GenderMix.Mixed;
        public AgeLimit AgeLimit { get; set; }
        public bool YouthEvent { get; set; }
        public UsfaEventLevel EventLevel { get; set; } = UsfaEventLevel.NoDivisions;
        public SeedStrategy SeedStrategy { get; set; }
        public string FormatID { get; set; } = "";
        public bool AutoFormat { get; set; }
        public int QualRuleID { get; set; }
        public bool ScratchExcluded { get; set; }
        public bool UseAflRules { get; set; }
    }
}
