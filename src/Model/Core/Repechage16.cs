using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Repechage for 16: A (16) and B (8) leave 4; the losers of A fence C, whose winners meet
    /// the losers of B in D; the winners of B and of D fence E, the semi-finals and the final.
    /// Losers of C take 13-16, of D 9-12, of E 5-8, of the semi-finals 3.
    /// </summary>
    public class Repechage16 : EliminationBehaviorBase
    {
        public Repechage16(EliminationRound round)
            : base(round)
        {
        }

        public EliminationTree TreeAB { get { return GetTree(0); } }
        public EliminationTree TreeC { get { return GetTree(1); } }
        public EliminationTree TreeD { get { return GetTree(2); } }
        public EliminationTree TreeEFG { get { return GetTree(3); } }

        protected override IEnumerable<Tuple<int, int, bool, int, int>> Links
        {
            get
            {
                yield return Tuple.Create(0, 0, false, 1, 0);
                yield return Tuple.Create(1, 0, true, 2, 1);
                yield return Tuple.Create(0, 1, false, 2, 3);
                yield return Tuple.Create(0, 1, true, 3, 1);
                yield return Tuple.Create(2, 0, true, 3, 2);
            }
        }

        public override object AcceptVisitor(IElimTypeVisitor visitor, params object[] args)
        {
            return visitor.VisitRep16(this, args);
        }

        public override List<EliminationTree> BuildTrees(int numFencing, int endSize, bool fenceOff)
        {
            return MakeTrees(16, 4, 8, 4, 8, 4, 8, 1);
        }

        public override int GetLoserPlace(TreeTable table)
        {
            switch (table.ParentTree.TreeNum)
            {
                case 1:
                    return 13;
                case 2:
                    return 9;
                default:
                    return (table.TableSize / 2) + 1;
            }
        }
    }
}
