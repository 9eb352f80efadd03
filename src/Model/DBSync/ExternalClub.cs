namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// A club as the membership service gives it, by its numeric id.
    /// </summary>
    public class ExternalClub
    {
        public string Name { get; set; } = "";
        public string Abbreviation { get; set; } = "";
        public string MemberNum { get; set; } = "";
        public string Location { get; set; } = "";

        /// <summary>
        /// The club's division as "AUTH|DIV" (authority and division abbreviations); empty for none.
        /// </summary>
        public string AuthDivAbbr { get; set; } = "";

        public string CountryAbbr { get; set; } = "";
    }
}
