namespace ValneTix.Model.Core
{
    /// <summary>
    /// A club or school that fencers belong to.
    /// </summary>
    public class FencingClub
    {
        public long ID { get; set; }
        public string Name { get; set; } = "";
        public string Abbreviation { get; set; } = "";
        public string Location { get; set; } = "";
        public string MemberNum { get; set; } = "";
        public Division Division { get; set; }
        public Country Country { get; set; }

        /// <summary>
        /// The abbreviation, or the name when there is none: what narrow columns show.
        /// </summary>
        public string ShortName
        {
            get { return string.IsNullOrEmpty(Abbreviation) ? Name : Abbreviation; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
