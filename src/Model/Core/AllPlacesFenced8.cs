/*
 * Runs an all-places-fenced event of 8 as four elimination trees, indexed 0-3: A-B-C, D-E, F and
 * G. BuildTrees lays them out, Links routes each table's losers to the next tree, and kPlaces
 * gives each tree its two places.
 */
using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// All places fenced for 8: tables A-B-C give 1-2; the losers of A fence D-E for 5-6, the
    /// losers of B fence F for 3-4, the losers of D fence G for 7-8.
    /// </summary>
    public class AllPlacesFenced8 : EliminationBehaviorBase
    {
        private static readonly int[] kPlaces = { 1, 5, 3, 7 };

        public AllPlacesFenced8(EliminationRound round)
            : base(round)
        {
        }

        public EliminationTree TreeABC { get { return GetTree(0); } }
        public EliminationTree TreeDE { get { return GetTree(1); } }
        public EliminationTree TreeF { get { return GetTree(2); } }
        public EliminationTree TreeG { get { return GetTree(3); } }

        protected override IEnumerable<Tuple<int, int, bool, int, int>> Links
        {
            get
            {
                // The losers of A (tree 0, table 0) enter D-E, the losers of B enter F, and the
                // losers of D (tree 1, table 0) enter G.
                yield return Tuple.Create(0, 0, false, 1, 0);
                yield return Tuple.Create(0, 1, false, 2, 0);
                yield return Tuple.Create(1, 0, false, 3, 0);
            }
        }

        public override object AcceptVisitor(IElimTypeVisitor visitor, params object[] args)
        {
            return visitor.VisitAPF8(this, args);
        }

        public override List<EliminationTree> BuildTrees(int numFencing, int endSize, bool fenceOff)
        {
            // The numbers pair up per tree, each starting with the tree's field: 8 for A-B-C, 4
            // for A's losers, and 2 each for F and G.
            return MakeTrees(8, 1, 4, 1, 2, 1, 2, 1);
        }

        public override int GetWinnerPlace(EliminationTree tree)
        {
            // Tree 2 (F) gives 3 to its winner, and GetLoserPlace gives 4 to its loser.
            return kPlaces[tree.TreeNum];
        }

        public override int GetLoserPlace(TreeTable table)
        {
            return GetWinnerPlace(table.ParentTree) + 1;
        }

        public override bool LosersTie(TreeTable table)
        {
            return false;
        }
    }
}
