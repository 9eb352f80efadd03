namespace ValneTix.Model.Core
{
    /// <summary>
    /// Why a competitor left a round before its end: withdrawn (hurt, gave up), excluded (black
    /// card), no show (scratched, failed to appear), or excluded for illegal equipment. The other
    /// names are aliases the reports and the live results use.
    /// </summary>
    public enum WDXReason
    {
        Withdrawn = 1,
        Excluded = 2,
        NoShow = 3,
        IllegalEquip = 4,

        Withdrew = Withdrawn,
        WITHDREW = Withdrawn,
        EXCLUDED = Excluded,
        Black = Excluded,
        Scratched = NoShow,
        FTA = NoShow
    }
}
