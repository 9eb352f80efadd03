using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A team entered in a team event.
    /// </summary>
    public class Team : Competitor
    {
        private readonly List<EventFencer> m_teamMembers = new List<EventFencer>();

        public string Name { get; set; } = "";

        public List<EventFencer> TeamMembers
        {
            get { return m_teamMembers; }
        }

        public override object AcceptVisitor(ICompetitorVisitor visitor, params object[] args)
        {
            return visitor.VisitTeam(this, args);
        }

        // --- Registration ---

        /// <summary>
        /// The most members a relay team has: three who fence and an alternate.
        /// </summary>
        public const int kMaxRelayMembers = 4;

        /// <summary>
        /// The most members on the roster of a school team (a team event other than the relay).
        /// </summary>
        public const int kMaxRosterMembers = 16;

        /// <summary>
        /// The team event the team is entered in.
        /// </summary>
        public new TeamEvent ParentEvent
        {
            get { return (TeamEvent)base.ParentEvent; }
            set { base.ParentEvent = value; }
        }

        public string Captain { get; set; } = "";

        /// <summary>
        /// The number of members who fence for the team.
        /// </summary>
        public int NumMembers
        {
            get { return EventFencers.Count(); }
        }
        public new FencingClub Club1 { get; private set; }

        /// <summary>
        /// A team stands for one club: it has no second club, so this is always null.
        /// </summary>
        public new FencingClub Club2
        {
            get { return null; }
        }

        public new Division Division { get; private set; }
        public new Country Country { get; private set; }

        /// <summary>
        /// The points the team seeds by (manual or from its members).
        /// </summary>
        public float TeamPoints { get; set; }

        /// <summary>
        /// The rank the team seeds by, 0 for none.
        /// </summary>
        public float TeamRank { get; set; }

        /// <summary>
        /// What the team has paid of the tournament's registration fee.
        /// </summary>
        public float RegFeePaid { get; set; }

        public string RegNotes { get; set; } = "";

        /// <summary>
        /// The members who fence for the team: all of them, unless starters were picked.
        /// </summary>
        public override IEnumerable<EventFencer> EventFencers
        {
            get { return m_teamMembers.Where(ef => ef.IsStarter); }
        }

        /// <summary>
        /// The people on the team, in the order of its members.
        /// </summary>
        public IEnumerable<Person> GetAllPeople()
        {
            return m_teamMembers.Select(ef => ef.Fencer);
        }

        /// <summary>
        /// The team's member for the person, or null.
        /// </summary>
        public EventFencer FindTeamMember(Person p)
        {
            return m_teamMembers.FirstOrDefault(ef => ef.Fencer == p);
        }

        /// <summary>
        /// Puts the person on the team (at the end), its rating and point list value taken now.
        /// </summary>
        public EventFencer AddMember(Person p)
        {
            EventFencer ef = new EventFencer { Fencer = p, ParentTeam = this, IsStarter = true };
            ef.Snapshot();
            m_teamMembers.Add(ef);
            return ef;
        }

        public void SetClub(FencingClub club)
        {
            Club1 = club;
        }

        public void SetDivision(Division div)
        {
            Division = div;
        }

        public void SetCountry(Country country)
        {
            Country = country;
        }

        /// <summary>
        /// The team's name, as lists sort teams by it (the seeding report in name order).
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The most members a team of the event may have (a relay team's when ev is null).
        /// </summary>
        public static int GetMaxMembers(FencingEvent ev)
        {
            return ev != null && ev.IsNonRelayTeamEvent ? kMaxRosterMembers : kMaxRelayMembers;
        }

        // --- end of registration ---
    }
}
