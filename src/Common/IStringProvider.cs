namespace ValneTix.Common
{
    /// <summary>
    /// Gives the text for a model string code; the UI supplies the localized one.
    /// </summary>
    public interface IStringProvider
    {
        string GetString(StringCode code);
    }
}
