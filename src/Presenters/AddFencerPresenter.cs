using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Finds fencers in the people database for AddFencerForm, on the caller's unit of work: by
    /// the start of the last name and of the first name or nickname, at most kMaxResults of them.
    /// For an event, it tells who is already entered (alone or on a team) and who may not fence.
    /// </summary>
    public class AddFencerPresenter : UowPresenter
    {
        /// <summary>
        /// The most people one search lists.
        /// </summary>
        public const int kMaxResults = 200;

        private readonly FencingEvent m_event;
        private readonly Tournament m_tourn;
        private readonly Authority m_auth;
        private readonly IAuthorityData m_authData;
        private readonly int m_maxToAdd;

        /// <summary>
        /// ev may be null (a point list's fencers); auth is then the authority of the ratings
        /// and memberships shown. maxToAdd is the most fencers the caller takes, 0 for any number.
        /// </summary>
        public AddFencerPresenter(IUnitOfWork uow, FencingEvent ev, Authority auth, long tournID, int maxToAdd, IAuthorityData authData)
            : base(uow)
        {
            m_event = ev;
            m_maxToAdd = maxToAdd;
            m_authData = authData;
            m_tourn = tournID == 0 ? null : IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID);
            m_auth = (ev == null ? null : ev.Authority) ?? auth ?? (m_tourn == null ? null : m_tourn.Authority)
                     ?? IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, authData.AuthAbbr);
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        /// <summary>
        /// The authority whose ratings and memberships are shown, and under which a new fencer is
        /// made.
        /// </summary>
        public Authority Authority
        {
            get { return m_auth; }
        }

        public int MaxToAdd
        {
            get { return m_maxToAdd; }
        }

        public bool IsTeamEvent
        {
            get { return m_event != null && m_event.Type == EventType.Team; }
        }

        /// <summary>
        /// The people whose names start so, by last and first name; limited is true when there
        /// were more than kMaxResults.
        /// </summary>
        public IList<Person> Search(string firstName, string lastName, out bool limited)
        {
            IList<Person> found = IoC.Resolve<IPersonRepository>().SearchByName(UnitOfWork, firstName, lastName);
            limited = found.Count > kMaxResults;
            return found.Take(kMaxResults).ToList();
        }

        public Person GetPerson(long id)
        {
            return IoC.Resolve<IPersonRepository>().GetByID(UnitOfWork, id);
        }

        /// <summary>
        /// True when the person is already in the event, as a fencer or on a team.
        /// </summary>
        public bool IsEntered(Person p)
        {
            if (m_event == null)
                return false;
            foreach (Competitor c in m_event.AllCompetitors)
            {
                Individual ind = c as Individual;
                Team team = c as Team;
                if ((ind != null && ind.Fencer == p) || (team != null && team.TeamMembers.Any(ef => ef.Fencer == p)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Why the person may not fence in the event (Eligible without an event).
        /// </summary>
        public Eligibility GetEligibility(Person p)
        {
            return m_event == null ? Eligibility.Eligible : EligibilityChecker.Check(m_event, p);
        }

        /// <summary>
        /// The rating in the event's weapon, or the foil, epee and saber ratings without an event;
        /// empty for an authority without weapon ratings.
        /// </summary>
        public string GetRatingText(Person p)
        {
            IWeaponRatingFactory factory = m_authData.WeaponRatingFactory;
            if (factory == null)
                return "";
            Weapon[] weapons = m_event != null ? new[] { m_event.Weapon } : new[] { Weapon.Foil, Weapon.Epee, Weapon.Saber };
            return string.Join(" / ", weapons.Select(w =>
            {
                WeaponRating r = p.GetWeaponRating(w, m_auth);
                return r == null ? factory.UnratedStr : r.ToString();
            }));
        }

        /// <summary>
        /// The person's member number under the authority, or "".
        /// </summary>
        public string GetMemberNum(Person p)
        {
            Membership m = p.GetMembership(m_auth);
            return m == null ? "" : m.MemberNum;
        }
    }
}
