namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// The fields of a club that a synchronization compares, one per row of SyncClubForm.
    /// </summary>
    public enum ClubSyncFields
    {
        Name,
        Abbreviation,
        MemberNum,
        Location,
        Division,
        Country
    }
}
