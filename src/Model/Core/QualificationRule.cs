namespace ValneTix.Model.Core
{
    /// <summary>
    /// A qualification rule: the competition an event's results qualify its fencers for. An
    /// event keeps the rule's ID (0 for none).
    /// </summary>
    public class QualificationRule
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";

        /// <summary>
        /// The short mark of the qualification in the results ("DIV1", "JR"...).
        /// </summary>
        public string Code { get; set; } = "";

        /// <summary>
        /// The share (percent, rounded up) of an event's placed competitors who qualify.
        /// </summary>
        public int Percent { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
