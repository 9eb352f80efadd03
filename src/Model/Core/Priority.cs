namespace ValneTix.Model.Core
{
    /// <summary>
    /// How prominently a feed's announcement is shown.
    /// </summary>
    public enum Priority
    {
        Low,
        Medium,
        High,
    }
}
