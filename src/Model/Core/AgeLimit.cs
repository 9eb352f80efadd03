namespace ValneTix.Model.Core
{
    /// <summary>
    /// An age category of events (Y14, Cadet, Junior, Senior...).
    /// </summary>
    public class AgeLimit
    {
        public long ID { get; set; }
        public string Abbreviation { get; set; } = "";
        public string Name { get; set; } = "";
        public string ShortName { get; set; } = "";

        public override string ToString()
        {
            return Name;
        }
    }
}
