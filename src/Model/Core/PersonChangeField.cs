namespace ValneTix.Model.Core
{
    /// <summary>
    /// A field of a person whose change during a tournament is recorded in the tournament's log.
    /// </summary>
    public enum PersonChangeField
    {
        LastName,
        Suffix,
        FirstName,
        MiddleName,
        NickName,
        Gender,
        BirthDate,
        Club1,
        Club2,
        Division,
        Country
    }
}
