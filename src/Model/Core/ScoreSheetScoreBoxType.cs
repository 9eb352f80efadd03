namespace ValneTix.Model.Core
{
    /// <summary>
    /// The guide boxes a score sheet prints for the touches scored: the collapsed or expanded
    /// rows, a box for every touch (Full), or the traditional rows.
    /// </summary>
    public enum ScoreSheetScoreBoxType
    {
        Collapsed,
        Expanded,
        Full,
        Traditional
    }
}
