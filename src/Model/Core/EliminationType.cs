namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kind of a direct elimination round or tree; Rep16/Rep32 and SingleElim name the same
    /// kinds as REP16/REP32 and SE.
    /// </summary>
    public enum EliminationType
    {
        NoElimination = 0,
        DE = 1,
        REP16 = 2,
        REP32 = 3,
        APF = 4,
        APF8 = 5,
        APF16 = 6,
        FIELD = 7,
        SE = 8,
        Rep16 = REP16,
        Rep32 = REP32,
        SingleElim = SE
    }
}
