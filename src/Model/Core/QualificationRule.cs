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

        public override string ToString()
        {
            return Name;
        }
    }
}
