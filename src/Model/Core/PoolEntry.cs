namespace ValneTix.Model.Core
{
    /// <summary>
    /// A competitor's place in a pool, with why it left the pool (null while it fences).
    /// </summary>
    public class PoolEntry
    {
        public Competitor Competitor { get; set; }
        public WDXReason? WDXReason { get; set; }
    }
}
