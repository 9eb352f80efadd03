namespace ValneTix.Model.Core
{
    /// <summary>
    /// A named list of points or ranks (a national points list, a state ranking...) that a
    /// tournament's events seed by; the tournament finds it by its abbreviation.
    /// </summary>
    public class PointList
    {
        public long ID { get; set; }
        public Tournament ParentTournament { get; set; }
        public string Name { get; set; } = "";
        public string Abbreviation { get; set; } = "";

        public override string ToString()
        {
            return Name;
        }
    }
}
