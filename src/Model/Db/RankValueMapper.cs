/*
 * Maps one fencer's rank value on a point list: the list and the person as ids, the weapon and the
 * value as plain columns.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps RankValue to the PointRank table, owned by its point list.
    /// </summary>
    internal class RankValueMapper : EntityMapper<RankValue>
    {
        public RankValueMapper()
            : base("PointRank", r => r.ID, (r, id) => r.ID = id)
        {
            Reference<PointList>("PointListID", r => r.PointList, (r, v) => r.PointList = v);
            Reference<Person>("PersonID", r => r.Fencer, (r, v) => r.Fencer = v);
            Column("Weapon", r => r.Weapon, (r, v) => r.Weapon = v);
            Column("RankValue", r => r.Value, (r, v) => r.Value = v);
        }

        /// <summary>
        /// Rows come back sorted by weapon and then by value, with the id breaking ties.
        /// </summary>
        public override string DefaultOrder
        {
            get { return "Weapon, RankValue, ID"; }
        }
    }
}
