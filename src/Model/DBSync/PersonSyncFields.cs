namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// The fields of a person that a synchronization compares, one per row of SyncPersonForm.
    /// </summary>
    public enum PersonSyncFields
    {
        FirstName,
        LastName,
        MiddleName,
        Suffix,
        NickName,
        Gender,
        Handedness,
        BirthDate,
        Club1,
        Club2,
        Division,
        Country,
        WeaponRating,
        RefRating
    }
}
