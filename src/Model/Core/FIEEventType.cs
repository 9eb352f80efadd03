namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kind of competition a tournament is under FIE rules, where it changes what reports
    /// show: an open national competition lists each fencer's club.
    /// </summary>
    public enum FIEEventType
    {
        None = 0,
        OPENNAT = 1
    }
}
