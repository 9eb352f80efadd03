namespace ValneTix.UI.Controls
{
    /// <summary>
    /// The medium size of the pool grid.
    /// </summary>
    public class PoolRenderParamsMedium : IPoolRenderParams
    {
        public float FontSize
        {
            get { return 10f; }
        }

        public int RowHeight
        {
            get { return 26; }
        }

        public int ScoreWidth
        {
            get { return 36; }
        }
    }
}
