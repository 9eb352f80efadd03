using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A change made to an event under FIE rules, when it was made, what changed and the reason
    /// the operator gave.
    /// </summary>
    public class FIEChange
    {
        public FIEChangeType ChangeType { get; set; }
        public DateTime Time { get; set; }

        /// <summary>
        /// The lines telling what changed.
        /// </summary>
        public string Changes { get; set; } = "";

        /// <summary>
        /// The lines of the reason.
        /// </summary>
        public string Reason { get; set; } = "";
    }
}
