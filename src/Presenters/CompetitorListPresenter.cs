using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Registers the competitors of a tournament's events (CompetitorListForm): one event at a
    /// time, its fencers or teams added, edited, removed, their fees and notes, check-in and
    /// scratch, and check-in closed or reopened. Every change is saved through the unit of work
    /// as it is made. A fencer is entered once in an event; the person itself is the shared one
    /// of the people database.
    /// </summary>
    public class CompetitorListPresenter : HasPersonGridPresenter, IWeaponRatingEditor
    {
        /// <summary>
        /// How long before check-in opens an event counts as registering soon.
        /// </summary>
        private static readonly TimeSpan s_regSoon = TimeSpan.FromHours(1);

        private readonly ICompetitorListView m_view;
        private readonly Tournament m_tourn;
        private FencingEvent m_event;

        /// <summary>
        /// uow is the caller's unit of work, or null for one of the presenter's own.
        /// </summary>
        public CompetitorListPresenter(IUnitOfWork uow, ICompetitorListView view, long tournID)
            : base(uow, view)
        {
            m_view = view;
            m_tourn = IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID);
            if (m_tourn == null)
                throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        /// <summary>
        /// The event whose competitors are shown.
        /// </summary>
        public FencingEvent CurEvent
        {
            get { return m_event; }
        }

        #region Events and check-in times

        /// <summary>
        /// Shows the event with the id; with 0 (or an id not in the tournament), the event whose
        /// check-in comes first among those not started, else the first event. On a server the
        /// tournament is read again first (the list's Refresh), for other stations' changes.
        /// </summary>
        public FencingEvent OnSelectEvent(long eventID)
        {
            if (AppInitializer.UseServer)
                RefreshEvent();
            FencingEvent ev = m_tourn.Events.Find(e => e.ID == eventID);
            if (ev == null)
            {
                ev = m_tourn.Events.Where(e => !e.IsStarted).OrderBy(e => e.DateAndTime - e.RegDuration).FirstOrDefault()
                     ?? m_tourn.Events.FirstOrDefault();
            }
            m_event = ev;
            return ev;
        }

        /// <summary>
        /// Reads the tournament's events and competitors again, as other stations may have
        /// changed them.
        /// </summary>
        public void RefreshEvent()
        {
            try
            {
                IoC.Resolve<ITournamentRepository>().Refresh(UnitOfWork, m_tourn);
            }
            catch (FTDatabaseException ex)
            {
                HandleDatabaseError(ex);
            }
        }

        /// <summary>
        /// The tournament's events, all of them or only those whose check-in is open or opens
        /// within an hour (and not started).
        /// </summary>
        public IEnumerable<FencingEvent> OnGetEvents(bool bOnlyRegSoon)
        {
            DateTime now = DateTime.Now;
            return m_tourn.Events.Where(e => !bOnlyRegSoon || (!e.IsStarted && e.DateAndTime - e.RegDuration - now <= s_regSoon)).ToList();
        }

        /// <summary>
        /// The time until check-in opens (the event's start less its check-in time), negative
        /// once it is open.
        /// </summary>
        public TimeSpan GetTimeUntilOpenReg()
        {
            return m_event.DateAndTime - m_event.RegDuration - DateTime.Now;
        }

        /// <summary>
        /// The time until check-in should close (the event's start), negative when overdue.
        /// </summary>
        public TimeSpan GetTimeUntilCloseReg()
        {
            return m_event.DateAndTime - DateTime.Now;
        }

        public void OnCloseRegistration(string timeMark)
        {
            m_event.IsRegistrationClosed = true;
            m_event.AddTimeMark(timeMark);
            OnSaveChanges();
        }

        public void OnReopenRegistration(string timeMark)
        {
            m_event.IsRegistrationClosed = false;
            m_event.AddTimeMark(timeMark);
            OnSaveChanges();
        }

        #endregion

        #region Counts and lists

        public int NumAbsent
        {
            get { return m_event.AllCompetitors.Count(c => c.CheckInState == CheckInState.NotCheckedIn); }
        }

        public int NumCheckedIn
        {
            get { return m_event.AllCompetitors.Count(c => c.CheckInState == CheckInState.CheckedIn); }
        }

        /// <summary>
        /// The competitors scratched (checked out).
        /// </summary>
        public int NumScratched
        {
            get { return m_event.AllCompetitors.Count(c => c.CheckInState == CheckInState.CheckedOut || c.CheckInState == CheckInState.Scratched); }
        }

        public IEnumerable<string> OnGetAuthAbbrs()
        {
            return IoC.Resolve<IAuthorityRepository>().GetAll(UnitOfWork).Select(a => a.Abbreviation).ToList();
        }

        /// <summary>
        /// The clubs of the database, by name.
        /// </summary>
        public IEnumerable<FencingClub> OnGetClubs()
        {
            return IoC.Resolve<IClubRepository>().GetAll(UnitOfWork).OrderBy(c => c.Name).ToList();
        }

        /// <summary>
        /// The countries, by abbreviation or by name.
        /// </summary>
        public IEnumerable<Country> OnGetCountries(bool bByAbbreviation)
        {
            IList<Country> all = IoC.Resolve<ICountryRepository>().GetAll(UnitOfWork);
            return (bByAbbreviation ? all.OrderBy(c => c.Abbreviation) : all.OrderBy(c => c.Name)).ToList();
        }

        /// <summary>
        /// The divisions of the authority, by name (none for an authority without divisions).
        /// </summary>
        public IEnumerable<Division> OnGetDivisions(string authAbbr)
        {
            Authority auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, authAbbr);
            if (auth == null)
                return new List<Division>();
            return IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, auth).OrderBy(d => d.Name).ToList();
        }

        /// <summary>
        /// True when the person has fenced in another event of the tournament already started.
        /// </summary>
        public bool CheckIfAlreadyFenced(Person p)
        {
            return m_tourn.Events.Any(e => e != m_event && e.IsStarted && e.AllCompetitors.Any(c => IsPerson(c, p)));
        }

        /// <summary>
        /// The person's entry in the event shown, or null.
        /// </summary>
        public Individual GetIndividual(Person p)
        {
            return m_event == null ? null : m_event.AllCompetitors.OfType<Individual>().FirstOrDefault(i => SamePerson(i.Fencer, p));
        }

        #endregion

        #region Adding and removing

        /// <summary>
        /// Enters the fencers in the event. One already in it is refused (the user is told, and
        /// may stop adding the rest); once check-in is open the user is asked whether the new
        /// entries are checked in.
        /// </summary>
        public void OnAddFencers(IEnumerable<Person> fencers)
        {
            List<Competitor> added = new List<Competitor>();
            bool? bCheckIn = null;
            foreach (Person p in fencers)
            {
                if (IsEntered(p))
                {
                    if (!m_view.WarnFencerAlreadyInEvent(p))
                        break;
                    continue;
                }
                Individual ind = new Individual { Fencer = p };
                m_event.AddCompetitor(ind);
                ind.Snapshot();
                if (IsCheckInOpen())
                {
                    if (!bCheckIn.HasValue)
                        bCheckIn = m_view.ConfirmAddAsCheckedIn();
                    if (bCheckIn.Value)
                        ind.CheckInState = CheckInState.CheckedIn;
                }
                added.Add(ind);
            }
            if (added.Count == 0)
                return;
            OnSaveChanges();
            m_view.UpdateAfterCompetitorsAdded(added);
        }

        /// <summary>
        /// Enters a team made in EditTeamForm.
        /// </summary>
        public void OnAddTeam(Team t)
        {
            if (t == null || m_event.AllCompetitors.Contains(t))
                return;
            m_event.AddCompetitor(t);
            if (IsCheckInOpen() && m_view.ConfirmAddAsCheckedIn())
                t.CheckInState = CheckInState.CheckedIn;
            OnSaveChanges();
            m_view.UpdateAfterCompetitorsAdded(new Competitor[] { t });
        }

        /// <summary>
        /// Enters the school teams read from roster files: each school becomes a team with its
        /// club (made when the database has none of that name), its district as division where the
        /// authority has one of that abbreviation, its coach as captain and its points; each
        /// fencer is the person of that name (made when there is none), up to the most members a
        /// team may have. A school already entered, and a fencer already on a team of the
        /// event, are left out.
        /// </summary>
        public void OnImportTeamRosters(List<ImportedSchoolTeam> teams)
        {
            TeamEvent ev = m_event as TeamEvent;
            if (ev == null)
                return;
            IList<Division> divisions = ev.Authority == null
                ? new List<Division>()
                : IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, ev.Authority);
            List<Competitor> added = new List<Competitor>();
            foreach (ImportedSchoolTeam school in teams)
            {
                string name = school.SchoolName.Trim();
                if (name.Length == 0 || ev.AllCompetitors.OfType<Team>().Any(t => SameText(t.Name, name)))
                    continue;

                FencingClub club = FindOrMakeClub(name, school.SchoolAbbr);
                Team team = new Team { Name = name, Captain = school.CoachName.Trim(), TeamPoints = school.SeedingPoints };
                team.SetClub(club);
                team.SetDivision(divisions.FirstOrDefault(d => SameText(d.Abbreviation, school.District)));
                team.SetCountry(club.Country ?? (m_tourn.Authority == null ? null : m_tourn.Authority.Country));
                ev.AddCompetitor(team);

                foreach (Tuple<string, string> fencer in school.Fencers)
                {
                    if (team.TeamMembers.Count >= Team.GetMaxMembers(ev))
                        break;
                    Person p = FindOrMakeFencer(fencer.Item1, fencer.Item2, club, ev);
                    if (p != null && !IsEntered(p))
                        team.AddMember(p);
                }
                added.Add(team);
            }
            if (added.Count == 0)
                return;
            OnSaveChanges();
            m_view.UpdateAfterCompetitorsAdded(added);
        }

        /// <summary>
        /// Takes a (scratched) competitor out of the event.
        /// </summary>
        public void OnRemoveCompetitor(Competitor c)
        {
            m_event.RemoveCompetitor(c);
            OnSaveChanges();
        }

        #endregion

        #region Check-in

        /// <summary>
        /// Sets the competitor's check-in state; the caller saves.
        /// </summary>
        public void OnChangeCheckInState(Competitor c, CheckInState state)
        {
            c.CheckInState = state;
        }

        /// <summary>
        /// Checks the competitor in once the user has seen its registration notes, an expired
        /// membership and fees not fully paid (and confirmed its details, when wanted); when the
        /// user declines, its row shows its state again.
        /// </summary>
        public void OnQuickCheckIn(Competitor c, bool bScrollToCompetitor)
        {
            if (c.CheckInState == CheckInState.CheckedIn)
            {
                // Already in: the quick check-in box only brings the row into view (the grid,
                // which passes false, is showing it already).
                if (bScrollToCompetitor)
                    m_view.UpdateAfterQuickCheckIn(c, true);
                return;
            }
            if (!m_view.ConfirmQuickCheckIn(c, GetRegNotes(c), HasExpiredMembership(c), IsUnpaid(c)))
            {
                m_view.UpdateAfterQuickCheckIn(c, false);
                return;
            }
            c.CheckInState = CheckInState.CheckedIn;
            OnSaveChanges();
            m_view.UpdateAfterQuickCheckIn(c, bScrollToCompetitor);
        }

        /// <summary>
        /// Checks in the competitor whose fencer (or a team member) holds the membership number.
        /// </summary>
        public void OnCheckInByMemberNum(string memNum)
        {
            string num = (memNum ?? "").Trim();
            if (num.Length == 0)
                return;
            Competitor found = m_event.AllCompetitors.FirstOrDefault(c => PeopleOf(c).Any(p => HoldsNumber(p, num)));
            if (found == null)
                m_view.WarnFencerNotFound(num);
            else
                OnQuickCheckIn(found, true);
        }

        #endregion

        #region Fees, notes, memberships, ranks

        /// <summary>
        /// What the fencer has paid of the tournament's registration fee.
        /// </summary>
        public float OnGetRegFeePaid(Individual ind)
        {
            return m_tourn.GetRegFeePaid(ind.Fencer);
        }

        public void OnSetRegFeePaid(Competitor c, float paid)
        {
            Team t = c as Team;
            if (t != null)
                t.RegFeePaid = paid;
            else
                m_tourn.SetRegFeePaid(((Individual)c).Fencer, paid);
        }

        public string OnGetRegNotes(Individual ind)
        {
            return m_tourn.GetRegNotes(ind.Fencer);
        }

        public void OnSetRegNotes(Competitor c, string notes)
        {
            Team t = c as Team;
            if (t != null)
                t.RegNotes = notes ?? "";
            else
                m_tourn.SetRegNotes(((Individual)c).Fencer, notes);
        }

        /// <summary>
        /// Raises FTValidationException (PersonDuplicateMembershipNumber) when another person
        /// holds the number ("number" under the event's authority, or "authority number").
        /// </summary>
        public void ValidateMemberNum(Individual ind, string text)
        {
            Authority auth;
            string num = ParseMembership(text, out auth);
            if (num.Length == 0 || auth == null)
                return;
            if (IoC.Resolve<IPersonRepository>().GetByMemberNum(UnitOfWork, auth, num).Any(p => !SamePerson(p, ind.Fencer)))
                throw new FTValidationException(FTErrorCode.PersonDuplicateMembershipNumber);
        }

        /// <summary>
        /// Gives the fencer the membership ("number" under the event's authority, or "authority
        /// number"); an empty text drops the membership of the event's authority.
        /// </summary>
        public void OnSetMembership(Individual ind, string text)
        {
            Authority auth;
            string num = ParseMembership(text, out auth);
            if (auth == null)
                return;
            Membership m = ind.Fencer.GetMembership(auth);
            if (num.Length == 0)
            {
                if (m != null)
                    ind.Fencer.Memberships.Remove(m);
            }
            else if (m == null)
            {
                ind.Fencer.Memberships.Add(new Membership(auth) { MemberNum = num });
            }
            else
            {
                m.MemberNum = num;
            }
            OnSaveChanges();
        }

        /// <summary>
        /// Gives the fencer the value on the point list (0 for none) in the event's weapon.
        /// </summary>
        public void OnSetPointListRank(Person p, PointList list, float value)
        {
            RankValue rv = list.GetRank(p, m_event.Weapon);
            if (rv != null)
                rv.Value = value;
            else if (value > 0)
                list.Ranks.Add(new RankValue(p, m_event.Weapon, list, value));
        }

        /// <summary>
        /// After a membership check found the fencer, marks the fencer qualified when the
        /// service's state for the event's code says so ("Q" qualified, "P" pre-qualified).
        /// </summary>
        public void UpdatePreQualStatus(Individual ind, string eventCode, string state)
        {
            if (string.IsNullOrEmpty(eventCode) || string.IsNullOrEmpty(state))
                return;
            string s = state.Trim().ToUpperInvariant();
            if (s.StartsWith("Q") || s.StartsWith("P"))
            {
                ind.PreQualified = true;
                OnSaveChanges();
            }
        }

        #endregion

        #region Editing

        /// <summary>
        /// After a fencer or team was edited: when a rating or point list value changed, the event
        /// takes it (once the event has started, only if the user agrees).
        /// </summary>
        public void OnEditCompetitorComplete(Competitor c, bool bIndividual)
        {
            Individual ind = bIndividual ? c as Individual : null;
            Team team = bIndividual ? null : c as Team;
            bool stale = ind != null ? ind.IsSnapshotStale : team != null && team.TeamMembers.Any(ef => ef.IsSnapshotStale);
            if (!stale)
                return;
            if (m_event.IsStarted && !m_view.ConfirmPersistChangesInEvent())
                return;
            if (ind != null)
                ind.Snapshot();
            else
                team.TeamMembers.ForEach(ef => ef.Snapshot());
            OnSaveChanges();
        }

        /// <summary>
        /// Edits the team in its dialog; arg (its grid row) goes back to the view.
        /// </summary>
        public void OnEditTeam(Team t, object arg)
        {
            if (m_view.EditTeamDetails(t))
                m_view.UpdateTeamAfterEdit(arg);
        }

        /// <summary>
        /// Raises FTValidationException for an empty name (TeamMissingName) or the name of
        /// another team of the event (TeamDuplicateName).
        /// </summary>
        public void OnValidateTeamName(string name, Team t)
        {
            ValidateTeamName(m_event, name, t);
        }

        /// <summary>
        /// The check of OnValidateTeamName, for the team dialog too.
        /// </summary>
        public static void ValidateTeamName(FencingEvent ev, string name, Team t)
        {
            string n = (name ?? "").Trim();
            if (n.Length == 0)
                throw new FTValidationException(FTErrorCode.TeamMissingName);
            if (ev.AllCompetitors.OfType<Team>().Any(o => o != t && SameText(o.Name, n)))
                throw new FTValidationException(FTErrorCode.TeamDuplicateName);
        }

        /// <summary>
        /// Reads the fencer's entry and person again from the database (as another station may
        /// have changed them), after saving what this one changed.
        /// </summary>
        public void OnRefreshIndividual(Individual ind)
        {
            Reread(ind, ind.Fencer);
        }

        /// <summary>
        /// Reads the team and its members again from the database, after saving what this
        /// station changed.
        /// </summary>
        public void OnRefreshTeam(Team t)
        {
            Reread(new object[] { t }.Concat(t.GetAllPeople()).ToArray());
        }

        public override void OnAcceptPersonChange(Person per)
        {
            OnSaveChanges();
        }

        public WeaponRating OnCreateWeaponRating(IWeaponRatingFactory factory, Weapon weapon, string text)
        {
            Authority auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, factory.AuthAbbr);
            return factory.Create(weapon == Weapon.Unknown ? m_event.Weapon : weapon, text, auth);
        }

        /// <summary>
        /// Saves every change; a database error is shown (a lost server ends the program).
        /// </summary>
        public void OnSaveChanges()
        {
            try
            {
                UnitOfWork.Save();
            }
            catch (FTDatabaseException ex)
            {
                HandleDatabaseError(ex);
            }
        }

        #endregion

        #region Helpers

        private bool IsCheckInOpen()
        {
            return !m_event.IsRegistrationClosed && GetTimeUntilOpenReg() <= TimeSpan.Zero;
        }

        private bool IsEntered(Person p)
        {
            return m_event.AllCompetitors.Any(c => IsPerson(c, p));
        }

        private static bool IsPerson(Competitor c, Person p)
        {
            return PeopleOf(c).Any(o => SamePerson(o, p));
        }

        private static IEnumerable<Person> PeopleOf(Competitor c)
        {
            Individual ind = c as Individual;
            if (ind != null)
                return new[] { ind.Fencer };
            Team t = c as Team;
            return t == null ? Enumerable.Empty<Person>() : t.GetAllPeople();
        }

        private static bool SamePerson(Person a, Person b)
        {
            return a != null && b != null && (a == b || (a.ID != 0 && a.ID == b.ID));
        }

        private static bool HoldsNumber(Person p, string num)
        {
            return p != null && p.Memberships.Any(m => string.Equals(m.MemberNum.Trim(), num, StringComparison.OrdinalIgnoreCase));
        }

        private string GetRegNotes(Competitor c)
        {
            Team t = c as Team;
            return t != null ? t.RegNotes : m_tourn.GetRegNotes(((Individual)c).Fencer);
        }

        /// <summary>
        /// True when a fencer (of the team) holds a membership of the event's authority that has
        /// expired by the event's day.
        /// </summary>
        private bool HasExpiredMembership(Competitor c)
        {
            return PeopleOf(c).Any(p =>
            {
                Membership m = p == null ? null : p.GetMembership(m_event.Authority);
                return m != null && !m.IsCurrent(m_event.DateAndTime);
            });
        }

        private bool IsUnpaid(Competitor c)
        {
            Team t = c as Team;
            float regPaid = t != null ? t.RegFeePaid : m_tourn.GetRegFeePaid(((Individual)c).Fencer);
            return regPaid < (float)m_tourn.RegFee || c.EventFeePaid < m_event.EntryFee;
        }

        /// <summary>
        /// The number of "authority number" or "number" text, and its authority (the event's,
        /// when the text names none).
        /// </summary>
        private string ParseMembership(string text, out Authority auth)
        {
            string t = (text ?? "").Trim();
            auth = m_event.Authority;
            int space = t.IndexOf(' ');
            string first = space > 0 ? t.Substring(0, space) : t;
            Authority named = first.Length == 0 ? null : IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, first);
            if (named == null)
                return t;
            auth = named;
            return space > 0 ? t.Substring(space + 1).Trim() : "";
        }

        private FencingClub FindOrMakeClub(string name, string abbr)
        {
            FencingClub club = IoC.Resolve<IClubRepository>().GetByName(UnitOfWork, name).FirstOrDefault();
            if (club != null)
                return club;
            club = new FencingClub { Name = name, Abbreviation = (abbr ?? "").Trim() };
            club.Country = m_tourn.Authority == null ? null : m_tourn.Authority.Country;
            IoC.Resolve<IClubRepository>().Add(UnitOfWork, club);
            return club;
        }

        /// <summary>
        /// The person of the name (one of the school's when there are several), else a new one
        /// of the school, of the event's gender; null for an empty name.
        /// </summary>
        private Person FindOrMakeFencer(string lastName, string firstName, FencingClub club, FencingEvent ev)
        {
            string last = (lastName ?? "").Trim();
            string first = (firstName ?? "").Trim();
            if (last.Length == 0 || first.Length == 0)
                return null;
            List<Person> same = IoC.Resolve<IPersonRepository>().SearchByName(UnitOfWork, first, last)
                .Where(p => SameText(p.LastName, last) && SameText(p.FirstName, first)).ToList();
            Person found = same.FirstOrDefault(p => p.Club1 == club || p.Club2 == club) ?? (same.Count == 1 ? same[0] : null);
            if (found != null)
                return found;
            Person made = new Person { LastName = last, FirstName = first, IsMale = ev.GenderMix != GenderMix.Womens };
            made.Club1 = club;
            made.Country = club.Country;
            IoC.Resolve<IPersonRepository>().Add(UnitOfWork, made);
            return made;
        }

        private void Reread(params object[] entities)
        {
            UnitOfWork unit = UnitOfWork as UnitOfWork;
            if (unit == null)
                return;
            try
            {
                unit.Save();
                foreach (object o in entities)
                {
                    if (o != null && unit.Contains(o))
                        unit.Refresh(o);
                }
            }
            catch (FTDatabaseException ex)
            {
                HandleDatabaseError(ex);
            }
        }

        private void HandleDatabaseError(FTDatabaseException ex)
        {
            if (ex.ErrorCode == FTErrorCode.DbConnectionLost)
            {
                m_view.AnnounceLostConnection();
                return;
            }
            m_view.ShowError(ex.ErrorCode);
            // Another station changed the rows: the changes made here are dropped, to be redone
            // on what it saved.
            if (ex.ErrorCode == FTErrorCode.DbOptimisticConcurrency)
                RefreshEvent();
        }

        private static bool SameText(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.CurrentCultureIgnoreCase);
        }

        #endregion
    }
}
