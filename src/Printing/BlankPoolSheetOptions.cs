/*
 * Settings for a blank pool sheet: pool size, orientation and total columns.
 */
namespace ValneTix.UI.Printing
{
    internal class BlankPoolSheetOptions
    {
        public int PoolSize = 7;
        public bool Landscape = true;
        public bool TotalCols = true;
    }
}
