namespace ValneTix.Model.Core
{
    /// <summary>
    /// Where a competitor stands at check-in.
    /// </summary>
    public enum CheckInState
    {
        NotCheckedIn = 0,
        CheckedIn = 1,
        CheckedOut = 2,
        Scratched = 3
    }
}
