namespace ValneTix.Common
{
    /// <summary>
    /// Called by OneSecondTimer once a second.
    /// </summary>
    public delegate void OneSecondTickEventHandler();
}
