using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Repechage for 32: A (32), B (16) and C (8) leave 4; the losers of A fence D, whose winners
    /// meet the losers of B in E and F; the winners of F meet the losers of C in G; the winners
    /// of C and of G fence H, the semi-finals and the final. Losers of D take 25-32, of E 17-24,
    /// of F 13-16, of G 9-12, of H 5-8, of the semi-finals 3.
    /// </summary>
    public class Repechage32 : EliminationBehaviorBase
    {
        public Repechage32(EliminationRound round)
            : base(round)
        {
        }

        public EliminationTree TreeABC { get { return GetTree(0); } }
        public EliminationTree TreeD { get { return GetTree(1); } }
        public EliminationTree TreeEF { get { return GetTree(2); } }
        public EliminationTree TreeG { get { return GetTree(3); } }
        public EliminationTree TreeHIJ { get { return GetTree(4); } }

        protected override IEnumerable<Tuple<int, int, bool, int, int>> Links
        {
            get
            {
                yield return Tuple.Create(0, 0, false, 1, 0);
                yield return Tuple.Create(1, 0, true, 2, 1);
                yield return Tuple.Create(0, 1, false, 2, 3);
                yield return Tuple.Create(2, 1, true, 3, 1);
                yield return Tuple.Create(0, 2, false, 3, 3);
                yield return Tuple.Create(0, 2, true, 4, 1);
                yield return Tuple.Create(3, 0, true, 4, 2);
            }
        }

        public override object AcceptVisitor(IElimTypeVisitor visitor, params object[] args)
        {
            return visitor.VisitRep32(this, args);
        }

        public override List<EliminationTree> BuildTrees(int numFencing, int endSize, bool fenceOff)
        {
            return MakeTrees(32, 4, 16, 8, 16, 4, 8, 4, 8, 1);
        }

        public override int GetLoserPlace(TreeTable table)
        {
            switch (table.ParentTree.TreeNum)
            {
                case 1:
                    return 25;
                case 2:
                    return table.TableNum == 0 ? 17 : 13;
                case 3:
                    return 9;
                default:
                    return (table.TableSize / 2) + 1;
            }
        }
    }
}
