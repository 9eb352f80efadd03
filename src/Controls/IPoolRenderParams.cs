namespace ValneTix.UI.Controls
{
    /// <summary>
    /// The size a pool grid draws at: its font and the height of a row and width of a score cell.
    /// </summary>
    public interface IPoolRenderParams
    {
        float FontSize { get; }
        int RowHeight { get; }
        int ScoreWidth { get; }
    }
}
