using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A change of a person's field made during a tournament, as the tournament logs it.
    /// </summary>
    public class PersonChange
    {
        public Person Person { get; set; }
        public PersonChangeField Field { get; set; }
        public string OldValue { get; set; } = "";
        public string NewValue { get; set; } = "";
        public DateTime ChangeTime { get; set; }
    }
}
