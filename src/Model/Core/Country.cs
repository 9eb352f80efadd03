namespace ValneTix.Model.Core
{
    /// <summary>
    /// A country, by its three-letter abbreviation.
    /// </summary>
    public class Country
    {
        public long ID { get; set; }
        public string Abbreviation { get; set; } = "";
        public string Name { get; set; } = "";

        /// <summary>
        /// The name followed by the abbreviation, as lists show a country: "United States (USA)".
        /// </summary>
        public string NameAbbr
        {
            get { return string.Format("{0} ({1})", Name, Abbreviation); }
        }

        public override string ToString()
        {
            return NameAbbr;
        }
    }
}
