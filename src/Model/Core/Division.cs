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

        public override string ToString()
        {
            return Name;
        }
    }
}
