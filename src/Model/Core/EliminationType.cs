namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kind of a direct elimination round or tree. Names of one kind are aliases: DE = SE =
    /// SingleElim (one table, perhaps with a fence-off for third), REP16 = Rep16, REP32 = Rep32
    /// (repechage), APF = APF8 and FIELD = APF16 (all places fenced).
    /// </summary>
    public enum EliminationType
    {
        NoElimination = 0,
        DE = 1,
        REP16 = 2,
        REP32 = 3,
        APF8 = 5,
        APF16 = 6,

        SE = DE,
        SingleElim = DE,
        Rep16 = REP16,
        Rep32 = REP32,
        APF = APF8,
        FIELD = APF16
    }
}
