using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// What the kinds of elimination share: in a tree the winner of bout i goes to bout i/2 of the
    /// next table, in the top slot when i is even; between trees a kind lists its links: (from
    /// tree, from table, winner (true) or loser, to tree, how): how 0 sends bout i to bout i/2 of
    /// the target's first table (top when i is even), 1 to bout i top, 2 to bout i bottom, 3 to the
    /// bout counted from the end, bottom (so that two who met don't meet again at once).
    /// </summary>
    public abstract class EliminationBehaviorBase : IEliminationBehavior
    {
        protected EliminationBehaviorBase(EliminationRound round)
        {
            Round = round;
        }

        public EliminationRound Round { get; private set; }

        protected abstract IEnumerable<Tuple<int, int, bool, int, int>> Links { get; }

        public abstract object AcceptVisitor(IElimTypeVisitor visitor, params object[] args);

        public abstract List<EliminationTree> BuildTrees(int numFencing, int endSize, bool fenceOff);

        public abstract int GetLoserPlace(TreeTable table);

        public virtual int GetWinnerPlace(EliminationTree tree)
        {
            return 1;
        }

        public virtual bool LosersTie(TreeTable table)
        {
            return table.TableSize == 4 && table.ParentTree.IsDeTo1 && table.TableNum == table.ParentTree.NumTables - 2;
        }

        protected EliminationTree GetTree(int treeNum)
        {
            return Round.Trees.FirstOrDefault(t => t.TreeNum == treeNum);
        }

        public EliminationBout GetWinnerNextBout(EliminationBout b, out bool top)
        {
            top = b.BoutIndex % 2 == 0;
            TreeTable table = b.ParentTable;
            EliminationTree tree = table.ParentTree;
            if (table.TableNum + 1 < tree.NumTables)
                return tree.Tables[table.TableNum + 1].Bouts[b.BoutIndex / 2];
            return Follow(b, true, out top);
        }

        public EliminationBout GetLoserNextBout(EliminationBout b, out bool top)
        {
            return Follow(b, false, out top);
        }

        private EliminationBout Follow(EliminationBout b, bool winner, out bool top)
        {
            top = b.BoutIndex % 2 == 0;
            foreach (Tuple<int, int, bool, int, int> link in Links)
            {
                if (link.Item1 != b.ParentTable.ParentTree.TreeNum || link.Item2 != b.ParentTable.TableNum || link.Item3 != winner)
                    continue;
                EliminationTree target = GetTree(link.Item4);
                if (target == null || target.NumTables == 0)
                    return null;
                List<EliminationBout> bouts = target.Tables[0].Bouts;
                switch (link.Item5)
                {
                    case 1:
                        top = true;
                        return bouts[b.BoutIndex];
                    case 2:
                        top = false;
                        return bouts[b.BoutIndex];
                    case 3:
                        top = false;
                        return bouts[bouts.Count - 1 - b.BoutIndex];
                    default:
                        return bouts[b.BoutIndex / 2];
                }
            }
            return null;
        }

        /// <summary>
        /// The smallest power of two, at least 2, that holds n.
        /// </summary>
        public static int TableSizeFor(int n)
        {
            int size = 2;
            while (size < n)
                size *= 2;
            return size;
        }

        protected List<EliminationTree> MakeTrees(params int[] sizeAndEnd)
        {
            List<EliminationTree> trees = new List<EliminationTree>();
            for (int i = 0; i + 1 < sizeAndEnd.Length; i += 2)
                trees.Add(new EliminationTree(Round, trees.Count, sizeAndEnd[i], sizeAndEnd[i + 1]));
            return trees;
        }
    }
}
