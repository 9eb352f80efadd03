namespace ValneTix.Model.Core
{
    /// <summary>
    /// What the withdrawal dialog chose: the competitor and the reason, or the removal of a
    /// competitor entered in error.
    /// </summary>
    public class WithdrawParams
    {
        public Competitor Competitor { get; set; }
        public WDXReason Reason { get; set; }

        /// <summary>
        /// The competitor should never have been in the round: it is taken out of the pool and
        /// the event's check-in.
        /// </summary>
        public bool EnteredInError { get; set; }
    }
}
