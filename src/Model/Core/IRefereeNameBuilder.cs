namespace ValneTix.Model.Core
{
    /// <summary>
    /// Builds the long and short names of a referee.
    /// </summary>
    public interface IRefereeNameBuilder
    {
        string BuildLong(Referee r);
        string BuildShort(Referee r);
    }
}
