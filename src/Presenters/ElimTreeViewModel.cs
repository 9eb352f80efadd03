using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// An elimination tree as the tableau draws it: its tables and their bouts; or a blank tree
    /// of a given size (blank tableau sheets).
    /// </summary>
    public class ElimTreeViewModel
    {
        private readonly List<TreeTableViewModel> m_tables = new List<TreeTableViewModel>();
        private readonly List<List<ElimBoutViewModel>> m_bouts = new List<List<ElimBoutViewModel>>();
        private readonly int m_treeSize;

        public ElimTreeViewModel(EliminationTree tree, ICompetitorNameBuilder cnb, IRefereeNameBuilder rnb)
        {
            TreeNum = tree.TreeNum;
            ElimType = tree.ParentRound.ElimType;
            UseFinalsNotation = tree.ParentRound.NumByes == 0;
            m_treeSize = tree.TreeSize;
            foreach (TreeTable t in tree.Tables)
            {
                TreeTableViewModel tvm = new TreeTableViewModel(this, t.TableNum, t.TableSize);
                m_tables.Add(tvm);
                m_bouts.Add(t.Bouts.Select(b => new ElimBoutViewModel(tvm, b, cnb, rnb)).ToList());
            }
        }

        /// <summary>
        /// A blank single elimination tree of that size, fenced to one.
        /// </summary>
        public ElimTreeViewModel(int blankSize)
        {
            ElimType = EliminationType.SingleElim;
            UseFinalsNotation = true;
            m_treeSize = blankSize;
            int t = 0;
            for (int size = blankSize; size >= 2; size /= 2, t++)
            {
                TreeTableViewModel tvm = new TreeTableViewModel(this, t, size);
                m_tables.Add(tvm);
                m_bouts.Add(Enumerable.Range(0, size / 2).Select(b => new ElimBoutViewModel(tvm, b)).ToList());
            }
        }

        public int TreeNum { get; private set; }
        public EliminationType ElimType { get; private set; }

        /// <summary>
        /// True when the last tables are called the semi-finals and final (no byes past the round).
        /// </summary>
        public bool UseFinalsNotation { get; private set; }

        public int NumTables
        {
            get { return m_tables.Count; }
        }

        public int GetTableSize(int tableNum)
        {
            return m_treeSize >> tableNum;
        }

        /// <summary>
        /// The bout of the table; never null for a table and bout the tree has.
        /// </summary>
        public ElimBoutViewModel GetTableBout(int tableNum, int boutNum)
        {
            return m_bouts[tableNum][boutNum];
        }

        /// <summary>
        /// The bouts to be fenced now: both competitors known, no result.
        /// </summary>
        public IEnumerable<ElimBoutViewModel> GetActiveBouts()
        {
            return m_bouts.SelectMany(l => l).Where(b => b.IsActive);
        }

        public IEnumerable<ElimBoutViewModel> AllBouts
        {
            get { return m_bouts.SelectMany(l => l); }
        }
    }
}
