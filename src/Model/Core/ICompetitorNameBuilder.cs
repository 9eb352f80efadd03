namespace ValneTix.Model.Core
{
    /// <summary>
    /// Builds the long and short names of a competitor.
    /// </summary>
    public interface ICompetitorNameBuilder
    {
        string BuildLong(Competitor c);
        string BuildShort(Competitor c);
    }
}
