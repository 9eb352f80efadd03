using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A plain direct elimination: one tree fenced down to its end size; with a fence-off for
    /// third (tree 1) the losers of the semi-finals fence for 3rd and 4th place.
    /// </summary>
    public class SingleElimination : EliminationBehaviorBase
    {
        public SingleElimination(EliminationRound round)
            : base(round)
        {
        }

        public EliminationTree SingleElimTree
        {
            get { return GetTree(0); }
        }

        /// <summary>
        /// The fence-off for third, or null.
        /// </summary>
        public EliminationTree FenceOffTree
        {
            get { return GetTree(1); }
        }

        protected override IEnumerable<Tuple<int, int, bool, int, int>> Links
        {
            get
            {
                EliminationTree tree = SingleElimTree;
                int semis = tree == null ? -1 : tree.GetTableNumOfSize(4);
                if (semis >= 0 && FenceOffTree != null)
                    yield return Tuple.Create(0, semis, false, 1, 0);
            }
        }

        public override object AcceptVisitor(IElimTypeVisitor visitor, params object[] args)
        {
            return visitor.VisitSingleElim(this, args);
        }

        public override List<EliminationTree> BuildTrees(int numFencing, int endSize, bool fenceOff)
        {
            int size = TableSizeFor(numFencing);
            int end = Math.Max(1, Math.Min(endSize, size / 2));
            return fenceOff && end <= 2 && size >= 4 ? MakeTrees(size, end, 2, 1) : MakeTrees(size, end);
        }

        public override int GetWinnerPlace(EliminationTree tree)
        {
            return tree.TreeNum == 1 ? 3 : 1;
        }

        public override int GetLoserPlace(TreeTable table)
        {
            return (table.TableSize / 2) + 1;
        }
    }
}
