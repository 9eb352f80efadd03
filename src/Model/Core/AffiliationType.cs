namespace ValneTix.Model.Core
{
    /// <summary>
    /// Which affiliation makes two competitors "teammates" for the pool layout and bout order.
    /// </summary>
    public enum AffiliationType
    {
        atClub,
        atDivision,
        atCountry
    }
}
