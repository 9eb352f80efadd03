using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The people of the database (fencers, referees, staff), shared by every tournament; a person
    /// comes with clubs, division, country and memberships. Add a person with Add and delete with
    /// Delete; both are written by the unit of work's Save.
    /// </summary>
    public interface IPersonRepository : IRepository<Person>
    {
        /// <summary>
        /// The people whose last name starts with lastName and whose first name or nickname starts
        /// with firstName (any case; an empty part matches all), by last and first name.
        /// </summary>
        IList<Person> SearchByName(IUnitOfWork uow, string firstName, string lastName);

        /// <summary>
        /// The people holding the membership number of the authority.
        /// </summary>
        IList<Person> GetByMemberNum(IUnitOfWork uow, Authority auth, string memberNum);

        /// <summary>
        /// The people who may be the one named (PersonRules.IsSimilar), other than the person with
        /// the id excludeID (0 for none), by last and first name.
        /// </summary>
        IList<Person> GetSimilarPeople(IUnitOfWork uow, string firstName, string lastName, string nickName, long excludeID);

        /// <summary>
        /// The people the criteria ask for, by last and first name, at most maxResults of them
        /// (all for 0 or less).
        /// </summary>
        IList<Person> Search(IUnitOfWork uow, PersonSearchCriteria psc, int maxResults);
    }
}
