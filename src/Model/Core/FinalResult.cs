namespace ValneTix.Model.Core
{
    /// <summary>
    /// A competitor's final place in a finished event, as its results round keeps it.
    /// </summary>
    public abstract class FinalResult
    {
        public abstract Competitor Competitor { get; }

        public int FinalPlace { get; set; }

        /// <summary>
        /// True for a competitor excluded from the event (black card).
        /// </summary>
        public bool BlackCarded { get; set; }

        /// <summary>
        /// True for a competitor scratched at the start, who did not fence.
        /// </summary>
        public bool ScratchedNoShow { get; set; }

        public abstract FencingClub Club1 { get; }
        public abstract FencingClub Club2 { get; }
        public abstract Division Division { get; }
        public abstract Country Country { get; }

        public abstract void AcceptVisitor(IResultVisitor visitor);
    }
}
