/*
 * Saves an elimination tree as an ElimTree row under its round, with its number and sizes. Its
 * tables are an owned list whose rows carry the tree's id in TreeID.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps EliminationTree to the ElimTree table, owned by its elimination round, with its
    /// tables.
    /// </summary>
    internal class EliminationTreeMapper : EntityMapper<EliminationTree>
    {
        public EliminationTreeMapper()
            : base("ElimTree", t => t.ID, (t, id) => t.ID = id)
        {
            // The reference is typed as Round, and a round that is not an EliminationRound leaves
            // ParentRound null.
            Reference<Round>("RoundID", t => t.ParentRound, (t, v) => t.ParentRound = v as EliminationRound);
            Column("TreeNum", t => t.TreeNum, (t, v) => t.TreeNum = v);
            Column("TreeSize", t => t.TreeSize, (t, v) => t.TreeSize = v);
            Column("EndSize", t => t.EndSize, (t, v) => t.EndSize = v);
            OwnedList<TreeTable>("TreeID", t => t.Tables, (tt, t) => tt.ParentTree = t);
        }

        public override string DefaultOrder
        {
            get { return "RoundID, TreeNum"; }
        }
    }
}
