using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// What a kind of elimination decides for its round: the trees it builds, where a bout's
    /// winner and loser go, and the places of those who go nowhere.
    /// </summary>
    public interface IEliminationBehavior
    {
        object AcceptVisitor(IElimTypeVisitor visitor, params object[] args);

        /// <summary>
        /// Builds the round's trees for numFencing competitors in its first table.
        /// </summary>
        List<EliminationTree> BuildTrees(int numFencing, int endSize, bool fenceOff);

        /// <summary>
        /// The bout the winner (loser) of the bout goes on to, and whether in the top slot; null
        /// when the winner is placed or advances (the loser is placed).
        /// </summary>
        EliminationBout GetWinnerNextBout(EliminationBout b, out bool top);
        EliminationBout GetLoserNextBout(EliminationBout b, out bool top);

        /// <summary>
        /// The place of the winner of a tree's last bout when the tree is fenced to one (its
        /// loser takes the next place).
        /// </summary>
        int GetWinnerPlace(EliminationTree tree);

        /// <summary>
        /// The first place of the table's losers who go nowhere; they take the places from it in
        /// order of seed, or all share it when LosersTie.
        /// </summary>
        int GetLoserPlace(TreeTable table);

        bool LosersTie(TreeTable table);
    }
}
