namespace ValneTix.Model.Core
{
    /// <summary>
    /// What the operator chose for the next round: its kind (SelectNextRoundForm), the byes past
    /// it, and the options of an elimination round (ElimRoundOptionsForm).
    /// </summary>
    public class NewRoundParams
    {
        public NewRoundType RoundType { get; set; } = NewRoundType.Pools;

        /// <summary>
        /// How many of the best seeds skip the first table of the next round.
        /// </summary>
        public int NumByesToNextRound { get; set; }

        /// <summary>
        /// The table size of a repechage or all-places-fenced round.
        /// </summary>
        public int RepApfSize { get; set; }

        /// <summary>
        /// The table at which the elimination stops: 1 fences the final, to a winner.
        /// </summary>
        public int EndDETable { get; set; } = 1;

        public bool FenceOffForThird { get; set; }

        /// <summary>
        /// How many of the top seeds are drawn at random into their places in the table.
        /// </summary>
        public int RandomizeTopN { get; set; }

        /// <summary>
        /// The score sheet of an elimination round's bouts.
        /// </summary>
        public ScoreSheetType ScoreSheet { get; set; }
    }
}
