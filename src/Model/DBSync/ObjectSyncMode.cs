namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// How a synchronization resolves a difference between the database and an outside source:
    /// take the outside values, keep the database's, or let the user choose for each object.
    /// </summary>
    public enum ObjectSyncMode
    {
        AcceptExternal,
        AcceptInternal,
        ManuallyResolve
    }
}
