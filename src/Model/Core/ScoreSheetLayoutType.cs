namespace ValneTix.Model.Core
{
    /// <summary>
    /// The layout of a direct elimination score sheet: Omar's, or the traditional one.
    /// </summary>
    public enum ScoreSheetLayoutType
    {
        Omar,
        Traditional
    }
}
