namespace ValneTix.Model.Core
{
    /// <summary>
    /// The format of one planned round of an event. In an event template it holds the settings
    /// (pool size, share promoted, DE depth...); applied to a number of competitors it also holds
    /// what follows from them (pools, table size, number promoted).
    /// </summary>
    public abstract class RoundFormat
    {
        public int RoundNum { get; set; }

        /// <summary>
        /// How many top seeds skip this round.
        /// </summary>
        public int NumByes { get; set; }

        /// <summary>
        /// This format as round roundNum for numIn competitors entering it; numOut tells how many
        /// go on to the next round (0 when the event ends with it).
        /// </summary>
        public abstract RoundFormat Apply(int roundNum, int numIn, out int numOut);
    }
}
