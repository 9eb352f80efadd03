namespace ValneTix.Model.Core
{
    /// <summary>
    /// A regional division of an authority.
    /// </summary>
    public class Division
    {
        public long ID { get; set; }
        public Authority Authority { get; set; }
        public string Abbreviation { get; set; } = "";
        public string Name { get; set; } = "";

        /// <summary>
        /// The abbreviation, or the name where there is none.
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
