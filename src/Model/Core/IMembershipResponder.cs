using System.Collections.Generic;
using ValneTix.Model.DBSync;
using ValneTix.Model.Repository;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The user interface a MembershipChecker reports to while it checks memberships, and asks
    /// how to resolve what the membership service and the database disagree on.
    /// </summary>
    public interface IMembershipResponder
    {
        /// <summary>
        /// Tells the user that the membership service can't be reached, and why.
        /// </summary>
        void OnServiceOffline(string reason);

        /// <summary>
        /// How differences are resolved; asked of the user once for all the checks.
        /// </summary>
        ObjectSyncMode GetSyncMode();

        /// <summary>
        /// Lets the user pick the person's member record among several; match is null for none of
        /// them. False when the user cancelled, which stops the check.
        /// </summary>
        bool MatchPerson(Person per, IList<ExternalPerson> matches, out ExternalPerson match);

        /// <summary>
        /// Lets the user choose the person's value of each differing field, written onto the
        /// person. False when the user cancelled, leaving the person unchanged.
        /// </summary>
        bool ResolvePerson(IUnitOfWork uow, Person per, ExternalPerson extPer, IList<PersonSyncFields> fields,
                           PersonSynchronizer perSync, IDictionary<long, FencingClub> clubMap);

        /// <summary>
        /// Lets the user choose the club's value of each differing field, written onto the club.
        /// False when the user cancelled, leaving the club unchanged.
        /// </summary>
        bool ResolveClub(IUnitOfWork uow, FencingClub club, ExternalClub extClub, IList<ClubSyncFields> fields);
    }
}
