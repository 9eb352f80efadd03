namespace ValneTix.Model.Repository
{
    /// <summary>
    /// What a unit of work will do with a tracked object at its next save.
    /// </summary>
    internal enum EntityState
    {
        /// <summary>Insert it.</summary>
        New,
        /// <summary>Read from the database: update it when it has changed.</summary>
        Loaded,
        /// <summary>Delete it.</summary>
        Deleted
    }
}
