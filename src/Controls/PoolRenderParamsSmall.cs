namespace ValneTix.UI.Controls
{
    /// <summary>
    /// The small size of the pool grid.
    /// </summary>
    public class PoolRenderParamsSmall : IPoolRenderParams
    {
        public float FontSize
        {
            get { return 8f; }
        }

        public int RowHeight
        {
            get { return 20; }
        }

        public int ScoreWidth
        {
            get { return 28; }
        }
    }
}
