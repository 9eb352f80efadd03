namespace ValneTix.Model.Core
{
    /// <summary>
    /// A governing body whose rules, divisions and memberships an event follows (NJSIAA, USFA, FIE...).
    /// </summary>
    public class Authority
    {
        public long ID { get; set; }
        public string Abbreviation { get; set; } = "";
        public string Name { get; set; } = "";
        public bool UseFIERules { get; set; }

        /// <summary>
        /// The authority's home country, or null for an international one.
        /// </summary>
        public Country Country { get; set; }

        public override string ToString()
        {
            return Abbreviation;
        }
    }
}
