namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer's registration at a tournament: what was paid of the registration fee and the
    /// registration desk's notes (shown when the fencer checks in).
    /// </summary>
    public class TournamentRegistration
    {
        public Person Person { get; set; }
        public float FeePaid { get; set; }
        public string Notes { get; set; } = "";
    }
}
