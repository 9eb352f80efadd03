namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kind of round the operator picks to come next; DirectElim is another name of DE.
    /// </summary>
    public enum NewRoundType
    {
        Pools = 0,
        DE = 1,
        DirectElim = DE,
        Repechage = 2,
        APF = 3,
        None = 4
    }
}
