using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Edits a team of a team event, or makes a new one (EditTeamForm): its name, captain, club,
    /// division, country, seeding points or rank, and its members, who are people of the
    /// database (a fencer on another team of the event moves when the user agrees). Members
    /// change only until the event starts. An existing team is saved on OK; a new one is saved
    /// when the caller enters it in the event (CompetitorListPresenter.OnAddTeam).
    /// </summary>
    public class EditTeamPresenter : HasPersonGridPresenter, IWeaponRatingEditor
    {
        private readonly IEditTeamView m_view;
        private readonly Team m_team;
        private readonly TeamEvent m_event;
        private readonly Tournament m_tourn;
        private readonly bool m_isNew;
        private readonly List<Person> m_movedFencers = new List<Person>();

        /// <summary>
        /// t is null for a new team of ev. The defaults for a new team are given as the
        /// preferences keep them: the country's abbreviation, the division as
        /// "authority|division", the club's id (0 for none); a new team takes the club's name, or
        /// defTeamName without a club.
        /// </summary>
        public EditTeamPresenter(IEditTeamView view, IUnitOfWork uow, Team t, TeamEvent ev, long tournID,
                                 string defCountryAbbr, string defDivAbbr, long defClubID, string defTeamName)
            : base(uow, view)
        {
            m_view = view;
            m_event = ev ?? (t == null ? null : t.ParentEvent);
            m_tourn = IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID) ?? m_event.ParentTournament;
            m_isNew = t == null;
            if (m_isNew)
            {
                t = new Team { ParentEvent = m_event };
                FencingClub club = defClubID == 0 ? null : IoC.Resolve<IClubRepository>().GetByID(UnitOfWork, defClubID);
                t.SetClub(club);
                t.Name = club == null ? (defTeamName ?? "") : club.Name;
                t.SetCountry(IoC.Resolve<ICountryRepository>().GetByAbbr(UnitOfWork, defCountryAbbr));
                if (!string.IsNullOrEmpty(defDivAbbr))
                    t.SetDivision(IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(UnitOfWork, defDivAbbr));
            }
            m_team = t;
        }

        public Team Team
        {
            get { return m_team; }
        }

        public TeamEvent CurEvent
        {
            get { return m_event; }
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        /// <summary>
        /// True while the members may change: before the event starts, or for a team not yet
        /// entered (a late entry).
        /// </summary>
        public bool CanChangeFencers
        {
            get { return !m_event.IsStarted || !m_event.AllCompetitors.Contains(m_team); }
        }

        #region Lists

        /// <summary>
        /// The clubs of the database by name, after a null that stands for none.
        /// </summary>
        public IEnumerable<FencingClub> OnGetClubs()
        {
            List<FencingClub> clubs = new List<FencingClub> { null };
            clubs.AddRange(IoC.Resolve<IClubRepository>().GetAll(UnitOfWork).OrderBy(c => c.Name));
            return clubs;
        }

        public IEnumerable<Country> OnGetCountries(bool bByAbbreviation)
        {
            IList<Country> all = IoC.Resolve<ICountryRepository>().GetAll(UnitOfWork);
            return (bByAbbreviation ? all.OrderBy(c => c.Abbreviation) : all.OrderBy(c => c.Name)).ToList();
        }

        public IEnumerable<Division> OnGetDivisions(string authAbbr)
        {
            Authority auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, authAbbr);
            if (auth == null)
                return new List<Division>();
            return IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, auth).OrderBy(d => d.Name).ToList();
        }

        /// <summary>
        /// Lets the user make a club and chooses it.
        /// </summary>
        public void OnNewClub()
        {
            long id = m_view.EditNewClub();
            if (id == 0)
                return;
            FencingClub club = IoC.Resolve<IClubRepository>().GetByID(UnitOfWork, id);
            if (club != null)
                m_view.UpdateClubLists(club);
        }

        #endregion

        #region Members

        /// <summary>
        /// Puts the fencers in the grid (existing: those already there), as many as the team has
        /// room for. A fencer already there is skipped; one on another team of the event joins
        /// only if the user agrees to move it.
        /// </summary>
        public void OnAddFencers(IEnumerable<Person> fencers, List<Person> existing)
        {
            List<Person> toAdd = new List<Person>();
            int room = Team.GetMaxMembers(m_event) - existing.Count;
            foreach (Person p in fencers)
            {
                if (toAdd.Count >= room)
                    break;
                if (existing.Contains(p) || toAdd.Contains(p))
                    continue;
                if (OtherTeamOf(p) != null)
                {
                    bool bCancel;
                    bool bMove = m_view.ConfirmAddFencerAlreadyOnTeam(p, out bCancel);
                    if (bCancel)
                        break;
                    if (!bMove)
                        continue;
                    m_movedFencers.Add(p);
                }
                toAdd.Add(p);
            }
            m_view.AddFencersToGrid(toAdd);
        }

        /// <summary>
        /// Makes the people the team's members, in this order: members not listed leave, new ones
        /// join (taking their rating and point list value now), and a fencer moved from another
        /// team leaves that team.
        /// </summary>
        public void OnSetTeamFencers(List<Person> fencers)
        {
            m_team.TeamMembers.RemoveAll(ef => !fencers.Contains(ef.Fencer));
            foreach (Person p in fencers)
            {
                if (m_team.FindTeamMember(p) != null)
                    continue;
                Team other = OtherTeamOf(p);
                if (other != null && m_movedFencers.Contains(p))
                    other.TeamMembers.RemoveAll(ef => ef.Fencer == p);
                m_team.AddMember(p);
            }
            m_team.TeamMembers.Sort((a, b) => fencers.IndexOf(a.Fencer).CompareTo(fencers.IndexOf(b.Fencer)));
        }

        /// <summary>
        /// Makes the members given the ones who fence for the team; the others stay on its roster.
        /// </summary>
        public void OnUpdateStarters(IEnumerable<EventFencer> starters)
        {
            List<EventFencer> list = starters.ToList();
            foreach (EventFencer ef in m_team.TeamMembers)
                ef.IsStarter = list.Contains(ef);
            if (!m_isNew)
                UnitOfWork.Save();
        }

        /// <summary>
        /// The member's rating in the event's weapon as the event took it (the person's own for a
        /// fencer not yet a member), or null for unrated.
        /// </summary>
        public WeaponRating OnGetTeamMemberWeaponRating(Person p)
        {
            EventFencer ef = m_team.FindTeamMember(p);
            return ef != null ? ef.RatingInEvent as WeaponRating : EventSnapshot.Take(m_event, p).Rating;
        }

        /// <summary>
        /// The member's rank on the event's primary point list, 0 for none.
        /// </summary>
        public int OnGetTeamMemberWeaponRanking(Person p)
        {
            return (int)PrimaryValue(p);
        }

        /// <summary>
        /// The member's points on the event's primary point list (a points list), 0 for none.
        /// </summary>
        public float OnGetTeamMemberPoints(Person p)
        {
            return PrimaryValue(p);
        }

        /// <summary>
        /// The member's rank on the event's primary point list (a ranking), 0 for none.
        /// </summary>
        public float OnGetTeamMemberRank(Person p)
        {
            return PrimaryValue(p);
        }

        /// <summary>
        /// Gives the person the rating the text names in the event's weapon (none for the unrated
        /// text), and the member takes it.
        /// </summary>
        public void OnSetTeamMemberWeaponRating(Person p, IWeaponRatingFactory factory, string text)
        {
            if (factory == null)
                return;
            WeaponRating r = OnCreateWeaponRating(factory, m_event.Weapon, string.IsNullOrWhiteSpace(text) ? factory.UnratedStr : text);
            if (r == null)
                p.ClearWeaponRating(m_event.Weapon, IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, factory.AuthAbbr));
            else
                p.SetWeaponRating(r);
            TakeMemberValues(p);
            UnitOfWork.Save();
        }

        /// <summary>
        /// Gives the person the rank on the event's primary point list, and the member takes it.
        /// </summary>
        public void OnSetTeamMemberWeaponRanking(Person p, int rank)
        {
            PointList list = m_event.SeedStrategy == null ? null : m_event.SeedStrategy.PrimaryPointList;
            if (list == null)
                return;
            RankValue rv = list.GetRank(p, m_event.Weapon);
            if (rv != null)
                rv.Value = rank;
            else if (rank > 0)
                list.Ranks.Add(new RankValue(p, m_event.Weapon, list, rank));
            TakeMemberValues(p);
            UnitOfWork.Save();
        }

        #endregion

        #region Team values

        /// <summary>
        /// Raises FTValidationException for an empty name or another team's name.
        /// </summary>
        public void OnValidateTeamName(string name)
        {
            CompetitorListPresenter.ValidateTeamName(m_event, name, m_team);
        }

        public void OnSetTeamName(string name)
        {
            m_team.Name = (name ?? "").Trim();
        }

        /// <summary>
        /// Raises FTValidationException (PointListNegativePointValues) for negative points.
        /// </summary>
        public void OnSetTeamPoints(float points)
        {
            if (points < 0)
                throw new FTValidationException(FTErrorCode.PointListNegativePointValues);
            if (points != m_team.TeamPoints)
                ReseedManager.Instance.AddEvent(m_event);
            m_team.TeamPoints = points;
        }

        /// <summary>
        /// Raises FTValidationException (PointListNegativeRankValues) for a negative rank.
        /// </summary>
        public void OnSetTeamRank(float rank)
        {
            if (rank < 0)
                throw new FTValidationException(FTErrorCode.PointListNegativeRankValues);
            if (rank != m_team.TeamRank)
                ReseedManager.Instance.AddEvent(m_event);
            m_team.TeamRank = rank;
        }

        /// <summary>
        /// Saves an existing team (a new one is saved when the caller enters it).
        /// </summary>
        public void OnAcceptChanges()
        {
            if (!m_isNew)
                UnitOfWork.Save();
        }

        public override void OnAcceptPersonChange(Person per)
        {
            UnitOfWork.Save();
        }

        public WeaponRating OnCreateWeaponRating(IWeaponRatingFactory factory, Weapon weapon, string text)
        {
            Authority auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, factory.AuthAbbr);
            return factory.Create(weapon == Weapon.Unknown ? m_event.Weapon : weapon, text, auth);
        }

        #endregion

        private Team OtherTeamOf(Person p)
        {
            return m_event.AllCompetitors.OfType<Team>().FirstOrDefault(t => t != m_team && t.FindTeamMember(p) != null);
        }

        private float PrimaryValue(Person p)
        {
            EventFencer ef = m_team.FindTeamMember(p);
            return ef != null ? ef.PrimaryRankInEvent : EventSnapshot.Take(m_event, p).PrimaryRank;
        }

        private void TakeMemberValues(Person p)
        {
            EventFencer ef = m_team.FindTeamMember(p);
            if (ef != null)
                ef.Snapshot();
        }
    }
}
