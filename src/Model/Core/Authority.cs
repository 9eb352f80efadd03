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

        /// <summary>
        /// True for the same authority, even when read by another unit of work: the same object,
        /// the same id, or for unsaved ones the same abbreviation.
        /// </summary>
        public bool IsSameAs(Authority other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            if (ID != 0 && other.ID != 0)
                return ID == other.ID;
            return string.Equals(Abbreviation, other.Abbreviation, System.StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return Abbreviation;
        }
    }
}
