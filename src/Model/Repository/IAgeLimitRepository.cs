using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The age categories of events; GetAll lists them youngest first.
    /// </summary>
    public interface IAgeLimitRepository : IRepository<AgeLimit>
    {
        /// <summary>
        /// The age limit with the abbreviation (Y14, CDT, JR, SR...; any case), or null.
        /// </summary>
        AgeLimit GetByAbbr(IUnitOfWork uow, string abbr);
    }
}
