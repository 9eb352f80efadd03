namespace ValneTix.Model.Core
{
    /// <summary>
    /// The user interface a MembershipChecker reports to while it checks memberships.
    /// </summary>
    public interface IMembershipResponder
    {
        /// <summary>
        /// Tells the user that the membership service can't be reached, and why.
        /// </summary>
        void OnServiceOffline(string reason);
    }
}
