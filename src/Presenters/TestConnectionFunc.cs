namespace ValneTix.Presenters
{
    /// <summary>
    /// Tries a connection to a database server with the given login; true when it succeeds.
    /// </summary>
    public delegate bool TestConnectionFunc(string serverName, string userName, string password);
}
