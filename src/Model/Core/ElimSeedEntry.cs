namespace ValneTix.Model.Core
{
    /// <summary>
    /// One place of an elimination round's seeding, as stored (ElimRoundSeed).
    /// </summary>
    public class ElimSeedEntry
    {
        public Competitor Competitor { get; set; }
    }
}
