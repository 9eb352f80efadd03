namespace ValneTix.Model.Core
{
    /// <summary>
    /// How a searched value compares with the one asked for.
    /// </summary>
    public enum SearchCompareOp
    {
        Equals,
        LessThanOrEqual,
        GreaterThanOrEqual
    }
}
