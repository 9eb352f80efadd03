namespace ValneTix.Model.Core
{
    /// <summary>
    /// A competitor's place coming out of a pool round: its seed for the next round (counting
    /// the byes ahead of the pools), or "DNF".
    /// </summary>
    public class TempPoolResult
    {
        public Seed SeedOut { get; set; }
    }
}
