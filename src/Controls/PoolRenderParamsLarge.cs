namespace ValneTix.UI.Controls
{
    /// <summary>
    /// The large size of the pool grid.
    /// </summary>
    public class PoolRenderParamsLarge : IPoolRenderParams
    {
        public float FontSize
        {
            get { return 13f; }
        }

        public int RowHeight
        {
            get { return 34; }
        }

        public int ScoreWidth
        {
            get { return 46; }
        }
    }
}
