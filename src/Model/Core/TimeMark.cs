using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A moment in the life of an event (check-in closed, a round started...), with what
    /// happened then.
    /// </summary>
    public class TimeMark
    {
        public DateTime Time { get; set; }
        public string Text { get; set; } = "";
    }
}
