using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A tree of tables: the first holds TreeSize competitors, each next one half as many, down
    /// to the table whose winners are EndSize competitors (1: fenced to a single winner).
    /// </summary>
    public class EliminationTree
    {
        private readonly List<TreeTable> m_tables = new List<TreeTable>();

        public EliminationTree()
        {
        }

        /// <summary>
        /// A tree with its tables and their empty bouts.
        /// </summary>
        public EliminationTree(EliminationRound round, int treeNum, int treeSize, int endSize)
        {
            ParentRound = round;
            TreeNum = treeNum;
            TreeSize = treeSize;
            EndSize = endSize;
            int t = 0;
            for (int size = treeSize; size > endSize && size >= 2; size /= 2, t++)
            {
                TreeTable table = new TreeTable { ParentTree = this, TableNum = t, TableSize = size };
                for (int b = 0; b < size / 2; b++)
                    table.Bouts.Add(new EliminationBout { ParentTable = table, BoutIndex = b });
                m_tables.Add(table);
            }
        }

        public long ID { get; set; }
        public EliminationRound ParentRound { get; set; }
        public int TreeNum { get; set; }
        public int TreeSize { get; set; }
        public int EndSize { get; set; }

        public List<TreeTable> Tables
        {
            get { return m_tables; }
        }

        public int NumTables
        {
            get { return m_tables.Count; }
        }

        public bool IsDeTo1
        {
            get { return EndSize == 1; }
        }

        public int GetTableSize(int tableNum)
        {
            return TreeSize >> tableNum;
        }

        /// <summary>
        /// The number of the table of that size, -1 when the tree has none.
        /// </summary>
        public int GetTableNumOfSize(int size)
        {
            for (int t = 0; t < m_tables.Count; t++)
            {
                if (m_tables[t].TableSize == size)
                    return t;
            }
            return -1;
        }
    }
}
