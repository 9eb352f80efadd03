/*
 * Pairs an ElimTreeViewModel with one table's number and size; all three are set only in the
 * constructor, since every setter is private.
 */
namespace ValneTix.Presenters
{
    /// <summary>
    /// A table of a tree view model.
    /// </summary>
    public class TreeTableViewModel
    {
        public TreeTableViewModel(ElimTreeViewModel tree, int tableNum, int tableSize)
        {
            Tree = tree;
            TableNum = tableNum;
            TableSize = tableSize;
        }

        public ElimTreeViewModel Tree { get; private set; }
        public int TableNum { get; private set; }
        public int TableSize { get; private set; }
    }
}
