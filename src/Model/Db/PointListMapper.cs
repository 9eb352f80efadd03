using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps PointList to the PointList table, owned by its tournament.
    /// </summary>
    internal class PointListMapper : EntityMapper<PointList>
    {
        public PointListMapper()
            : base("PointList", p => p.ID, (p, id) => p.ID = id)
        {
            Reference<Tournament>("TournamentID", p => p.ParentTournament, (p, v) => p.ParentTournament = v);
            Column("Name", p => p.Name, (p, v) => p.Name = v);
            Column("Abbreviation", p => p.Abbreviation, (p, v) => p.Abbreviation = v);
            // Point ranks: the list's ranks.
            OwnedList<RankValue>("PointListID", p => p.Ranks, (r, p) => r.PointList = p);
        }

        public override string DefaultOrder
        {
            get { return "Name, ID"; }
        }
    }
}
