namespace ValneTix.Model.Core
{
    /// <summary>
    /// The wheelchair category of an event; NotApplicable and Abled name the able-bodied None.
    /// </summary>
    public enum WheelchairCategory
    {
        None = 0,
        Category = 1,
        A = 2,
        B = 3,
        C = 4,
        NotApplicable = None,
        Abled = None
    }
}
