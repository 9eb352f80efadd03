/*
 * Maps a table of an elimination tree: the tree as an id, the table's number and size, its part
 * counts, timing, strip settings and cascade flag. Its bouts are owned rows keyed by TableID.
 * Tables are read grouped by tree in table number order.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps TreeTable to the ElimTable table, owned by its tree, with its bouts.
    /// </summary>
    internal class TreeTableMapper : EntityMapper<TreeTable>
    {
        public TreeTableMapper()
            : base("ElimTable", t => t.ID, (t, id) => t.ID = id)
        {
            // The tree's id is resolved to its object when the row is filled, since Fill sets
            // references after the plain columns.
            Reference<EliminationTree>("TreeID", t => t.ParentTree, (t, v) => t.ParentTree = v);
            Column("TableNum", t => t.TableNum, (t, v) => t.TableNum = v);
            Column("TableSize", t => t.TableSize, (t, v) => t.TableSize = v);
            Column("NumParts", t => t.NumParts, (t, v) => t.NumParts = v);
            Column("NumPartsByBout", t => t.NumPartsByBout, (t, v) => t.NumPartsByBout = v);
            Column("NumPartsByPart", t => t.NumPartsByPart, (t, v) => t.NumPartsByPart = v);
            Column("StartTime", t => t.StartTime, (t, v) => t.StartTime = v);
            Column("BoutDelayMins", t => t.BoutDelayMins, (t, v) => t.BoutDelayMins = v);
            Column("BoutStrips", t => t.BoutStrips, (t, v) => t.BoutStrips = v);
            Column("CycleByStrip", t => t.CycleByStrip, (t, v) => t.CycleByStrip = v);
            Column("CascadeTo8", t => t.CascadeTo8, (t, v) => t.CascadeTo8 = v);
            Column("PartStrips", t => t.PartStrips, (t, v) => t.PartStrips = v);
            // Each bout loaded for this table gets the table as its ParentTable, so its back
            // reference needs no lookup of its own.
            OwnedList<EliminationBout>("TableID", t => t.Bouts, (b, t) => b.ParentTable = t);
        }

        public override string DefaultOrder
        {
            // Ordering by TableNum within each tree keeps a tree's tables in their numbered
            // sequence when loaded.
            get { return "TreeID, TableNum"; }
        }
    }
}
