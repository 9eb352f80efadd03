/*
 * Runs an all-places-fenced event of 16 as eight elimination trees, indexed 0-7 in the order the
 * Tree properties name them. BuildTrees lays the trees out through MakeTrees, and Links tells
 * which tree each table's losers enter. kPlaces gives each tree's winner place, and its loser
 * takes the next place.
 */
using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// All places fenced for 16: A-B-C-D give 1-2; the losers of A fence E-F-G (9-10), of B I-J
    /// (5-6), of C H (3-4), of E M-N (13-14), of F L (11-12), of I K (7-8), of M O (15-16).
    /// </summary>
    public class AllPlacesFenced16 : EliminationBehaviorBase
    {
        private static readonly int[] kPlaces = { 1, 9, 3, 5, 7, 11, 13, 15 };

        public AllPlacesFenced16(EliminationRound round)
            : base(round)
        {
        }

        public EliminationTree TreeABCD { get { return GetTree(0); } }
        public EliminationTree TreeEFG { get { return GetTree(1); } }
        public EliminationTree TreeH { get { return GetTree(2); } }
        public EliminationTree TreeIJ { get { return GetTree(3); } }
        public EliminationTree TreeK { get { return GetTree(4); } }
        public EliminationTree TreeL { get { return GetTree(5); } }
        public EliminationTree TreeMN { get { return GetTree(6); } }
        public EliminationTree TreeO { get { return GetTree(7); } }

        protected override IEnumerable<Tuple<int, int, bool, int, int>> Links
        {
            get
            {
                // Each tuple sends the losers of one tree's table to another tree. Here, the
                // losers of A (tree 0, table 0) go to E-F-G (tree 1), B's go to I-J (tree 3) and
                // C's go to H (tree 2). The third and fifth items are false and 0 in every link.
                yield return Tuple.Create(0, 0, false, 1, 0);
                yield return Tuple.Create(0, 1, false, 3, 0);
                yield return Tuple.Create(0, 2, false, 2, 0);
                yield return Tuple.Create(1, 0, false, 6, 0);
                yield return Tuple.Create(1, 1, false, 5, 0);
                yield return Tuple.Create(3, 0, false, 4, 0);
                yield return Tuple.Create(6, 0, false, 7, 0);
            }
        }

        public override object AcceptVisitor(IElimTypeVisitor visitor, params object[] args)
        {
            return visitor.VisitAPF16(this, args);
        }

        public override List<EliminationTree> BuildTrees(int numFencing, int endSize, bool fenceOff)
        {
            // The numbers pair up one per tree, and the first of each pair is the field the tree
            // starts with. For example, A-B-C-D starts with 16, E-F-G with the 8 losers of A, and
            // H with the 2 losers of C.
            return MakeTrees(16, 1, 8, 1, 2, 1, 4, 1, 2, 1, 2, 1, 4, 1, 2, 1);
        }

        public override int GetWinnerPlace(EliminationTree tree)
        {
            // kPlaces is indexed by TreeNum, so TreeNum must be 0-7. Tree 1 (E-F-G) gives 9 to its
            // winner.
            return kPlaces[tree.TreeNum];
        }

        public override int GetLoserPlace(TreeTable table)
        {
            // The loser gets one place after its tree's winner place: in tree 2 (H) that is 3 + 1
            // = 4.
            return GetWinnerPlace(table.ParentTree) + 1;
        }

        public override bool LosersTie(TreeTable table)
        {
            return false;
        }
    }
}
