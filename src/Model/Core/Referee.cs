namespace ValneTix.Model.Core
{
    /// <summary>
    /// A person refereeing at a tournament.
    /// </summary>
    public class Referee
    {
        public long ID { get; set; }
        public Person Person { get; set; }
        public Tournament ParentTournament { get; set; }
    }
}
