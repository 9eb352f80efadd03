/*
 * Holds one team, three fencer slots and a bout score for each slot, as plain settable properties
 * with no logic of their own.
 */
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
	public class ABCTeamViewModel
	{
		public Team Team { get; set; }

		public EventFencer FencerA { get; set; }
		public EventFencer FencerB { get; set; }
        public EventFencer FencerC { get; set; }

		public BoutScore ScoreA { get; set; }
		public BoutScore ScoreB { get; set; }
        public BoutScore ScoreC { get; set; }
	}
}
