namespace ValneTix.Model.Core
{
    /// <summary>
    /// Who may fence in an event; Men/Women and AllTogether name the same values for the callers that use them, and the point ranks take Male/Female/Any as a filter.
    /// </summary>
    public enum GenderMix
    {
        Mixed = 0,
        Mens = 1,
        Womens = 2,
        Men = Mens,
        Women = Womens,
        AllTogether = Mixed,
        Any = Mixed,
        Male = Mens,
        Female = Womens
    }
}
