using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.DBSync;
using ValneTix.Model.Repository;
using ValneTix.UI;
using ValneTix.UI.Properties;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Checks memberships against an authority's membership service: finds the person's member
    /// record (by member number, else by name and birth date, the responder choosing among
    /// several), compares it with the person and the person's clubs through PersonSynchronizer,
    /// resolves the differences of the fields the MembershipSync* preferences name in the mode
    /// the responder gives, updates the membership and saves through the caller's unit of work.
    /// Each check adds a line to Log.
    /// </summary>
    public class MembershipChecker
    {
        [FTPreference("MembershipSync", "Name")]
        public static bool MembershipSyncName = true;

        [FTPreference("MembershipSync", "Gender")]
        public static bool MembershipSyncGender = true;

        [FTPreference("MembershipSync", "Birthdate")]
        public static bool MembershipSyncBirthdate = true;

        [FTPreference("MembershipSync", "Clubs")]
        public static bool MembershipSyncClubs = true;

        [FTPreference("MembershipSync", "Division")]
        public static bool MembershipSyncDiv = true;

        [FTPreference("MembershipSync", "Country")]
        public static bool MembershipSyncCountry = true;

        [FTPreference("MembershipSync", "Ratings")]
        public static bool MembershipSyncRatings = true;

        private readonly IUnitOfWork m_uow;
        private readonly Authority m_auth;
        private readonly MembershipService m_service;
        private readonly List<string> m_log = new List<string>();
        private string m_eventCode = "";

        public MembershipChecker(IUnitOfWork uow, Authority auth)
        {
            m_uow = uow;
            m_auth = auth;
            m_service = new MembershipService(auth == null ? "" : auth.Abbreviation);
        }

        /// <summary>
        /// What the checks since ClearLog found, a line each.
        /// </summary>
        public IEnumerable<string> Log
        {
            get { return m_log; }
        }

        public void ClearLog()
        {
            m_log.Clear();
        }

        /// <summary>
        /// True when the authority has a membership service.
        /// </summary>
        public bool IsAuthSupported()
        {
            return m_auth != null && m_service.IsAvailable;
        }

        /// <summary>
        /// Asks the service whether it answers; when it doesn't, tells the responder and starts
        /// the log afresh with that error.
        /// </summary>
        public bool IsServiceOnline(IMembershipResponder responder)
        {
            try
            {
                m_service.Ping();
                return true;
            }
            catch (FTException ex) when (ex.ErrorCode == FTErrorCode.MembershipWebException)
            {
                string reason = ex.InnerException == null ? "" : ex.InnerException.Message;
                m_log.Clear();
                m_log.Add((Strings.WebMembershipResponder_UnableToConnect + " " + reason).Trim());
                responder.OnServiceOffline(reason);
                return false;
            }
        }

        /// <summary>
        /// The event's code, whose qualification state the next checks give back.
        /// </summary>
        public string GetQualForEventCode(FencingEvent ev)
        {
            m_eventCode = ev == null || ev.Authority == null ? "" : EventNameBuilder.BuildEventCode(ev, false);
            return m_eventCode;
        }

        /// <summary>
        /// Checks the person's membership: true when the member record was found and brought
        /// over. state is the record's qualification state for the event code (null for none).
        /// abortingSync is true when the service was lost or the user cancelled, and the
        /// remaining checks are not to be made.
        /// </summary>
        public bool CheckMembership(Person p, IMembershipResponder responder, out string state, out bool abortingSync)
        {
            state = null;
            abortingSync = false;
            try
            {
                ExternalPerson ext = FindMember(p, responder, out abortingSync);
                if (ext == null)
                    return false;

                List<FencingClub> newClubs = new List<FencingClub>();
                Dictionary<long, FencingClub> clubMap = MapClubs(ext, newClubs);
                PersonSynchronizer sync = new PersonSynchronizer(m_uow, p, ext, m_auth, clubMap);
                List<PersonSyncFields> fields = sync.GetDifferences().Where(IsSynced).ToList();
                List<string> updated = new List<string>();
                if (fields.Count > 0)
                {
                    ObjectSyncMode mode = responder.GetSyncMode();
                    if (mode == ObjectSyncMode.AcceptExternal)
                        sync.AcceptExternal(fields);
                    else if (mode == ObjectSyncMode.ManuallyResolve && !responder.ResolvePerson(m_uow, p, ext, fields, sync, clubMap))
                    {
                        abortingSync = true;
                        m_log.Add(string.Format(Strings.MembershipChecker_Cancelled, p));
                        return false;
                    }
                    IList<PersonSyncFields> left = sync.GetDifferences();
                    updated.AddRange(fields.Where(f => !left.Contains(f)).Select(FieldName));
                    fields.RemoveAll(f => !left.Contains(f));
                }
                foreach (FencingClub club in newClubs.Where(c => c == p.Club1 || c == p.Club2))
                    IoC.Resolve<IClubRepository>().Add(m_uow, club);

                bool cancelled = MembershipSyncClubs && !SyncClubs(p, ext, clubMap, newClubs, responder, updated);
                UpdateMembership(p, ext);
                m_uow.Save();
                if (cancelled)
                {
                    abortingSync = true;
                    m_log.Add(string.Format(Strings.MembershipChecker_Cancelled, p));
                    return false;
                }
                state = m_service.GetQualificationState(ext.MemberNum, m_eventCode);

                Membership m = p.GetMembership(m_auth);
                string line = string.Format(Strings.MembershipChecker_Member, p, m_auth.Abbreviation, m.MemberNum,
                    m.ExpirationDate.HasValue ? m.ExpirationDate.Value.ToShortDateString() : Strings.MembershipChecker_NeverExpires);
                if (updated.Count > 0)
                    line += string.Format(Strings.MembershipChecker_Updated, string.Join(", ", updated));
                if (fields.Count > 0)
                    line += string.Format(Strings.MembershipChecker_Kept, string.Join(", ", fields.Select(FieldName)));
                m_log.Add(line);
                return true;
            }
            catch (FTException ex) when (ex.ErrorCode == FTErrorCode.MembershipWebException)
            {
                abortingSync = true;
                m_log.Add(string.Format(Strings.MembershipChecker_ServiceLost, p));
                responder.OnServiceOffline(ex.InnerException == null ? "" : ex.InnerException.Message);
                return false;
            }
        }

        /// <summary>
        /// The member record of the person's member number, else of the person's name and birth
        /// date (the responder choosing among several); null, with a log line, for none.
        /// </summary>
        private ExternalPerson FindMember(Person p, IMembershipResponder responder, out bool cancelled)
        {
            cancelled = false;
            Membership m = p.GetMembership(m_auth);
            if (m != null && m.MemberNum.Length > 0)
            {
                ExternalPerson byNum = m_service.GetMember(m.MemberNum);
                if (byNum == null)
                    m_log.Add(string.Format(Strings.MembershipChecker_NoMemberNum, p, m_auth.Abbreviation, m.MemberNum));
                return byNum;
            }

            IList<ExternalPerson> byName = m_service.FindMembers(p.LastName, p.FirstName, p.BirthDate);
            if (byName.Count == 1)
                return byName[0];
            if (byName.Count == 0)
            {
                m_log.Add(string.Format(Strings.MembershipChecker_NoMemberName, p, m_auth.Abbreviation));
                return null;
            }
            ExternalPerson match;
            if (!responder.MatchPerson(p, byName, out match))
            {
                cancelled = true;
                m_log.Add(string.Format(Strings.MembershipChecker_Cancelled, p));
            }
            else if (match == null)
                m_log.Add(string.Format(Strings.MembershipChecker_NoneChosen, p, byName.Count));
            return match;
        }

        /// <summary>
        /// The clubs of the database for the service's club ids of the record: the one of the
        /// club's member number, else of its name, else a new club made from the service's
        /// (in newClubs, added to the database only when the person takes it).
        /// </summary>
        private Dictionary<long, FencingClub> MapClubs(ExternalPerson ext, List<FencingClub> newClubs)
        {
            Dictionary<long, FencingClub> map = new Dictionary<long, FencingClub>();
            IClubRepository clubs = IoC.Resolve<IClubRepository>();
            foreach (long id in new[] { ext.Club1ID, ext.Club2ID }.Where(id => id != 0).Distinct())
            {
                ExternalClub extClub = m_service.GetClub(id);
                if (extClub == null)
                    continue;
                FencingClub club = (extClub.MemberNum.Length == 0 ? null
                                       : clubs.GetAll(m_uow).FirstOrDefault(c => c.MemberNum == extClub.MemberNum))
                                   ?? clubs.GetByName(m_uow, extClub.Name).FirstOrDefault();
                if (club == null)
                {
                    club = new FencingClub
                    {
                        Name = extClub.Name, Abbreviation = extClub.Abbreviation.Length > 0 ? extClub.Abbreviation : extClub.Name,
                        MemberNum = extClub.MemberNum, Location = extClub.Location,
                        Division = IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(m_uow, extClub.AuthDivAbbr),
                        Country = (extClub.CountryAbbr.Length == 0 ? null : IoC.Resolve<ICountryRepository>().GetByAbbr(m_uow, extClub.CountryAbbr))
                                  ?? m_auth.Country
                    };
                    newClubs.Add(club);
                }
                map[id] = club;
            }
            return map;
        }

        /// <summary>
        /// Resolves the differences between the person's clubs of the database and the service's
        /// records of them; false when the user cancelled.
        /// </summary>
        private bool SyncClubs(Person p, ExternalPerson ext, Dictionary<long, FencingClub> clubMap, List<FencingClub> newClubs,
                               IMembershipResponder responder, List<string> updated)
        {
            foreach (KeyValuePair<long, FencingClub> pair in clubMap)
            {
                FencingClub club = pair.Value;
                if (newClubs.Contains(club) || (club != p.Club1 && club != p.Club2))
                    continue;
                ExternalClub extClub = m_service.GetClub(pair.Key);
                Division div = IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(m_uow, extClub.AuthDivAbbr);
                Country country = extClub.CountryAbbr.Length == 0 ? null : IoC.Resolve<ICountryRepository>().GetByAbbr(m_uow, extClub.CountryAbbr);
                List<ClubSyncFields> fields = new List<ClubSyncFields>();
                if (extClub.Name.Length > 0 && extClub.Name != club.Name)
                    fields.Add(ClubSyncFields.Name);
                if (extClub.Abbreviation.Length > 0 && extClub.Abbreviation != club.Abbreviation)
                    fields.Add(ClubSyncFields.Abbreviation);
                if (extClub.MemberNum.Length > 0 && extClub.MemberNum != club.MemberNum)
                    fields.Add(ClubSyncFields.MemberNum);
                if (extClub.Location.Length > 0 && extClub.Location != club.Location)
                    fields.Add(ClubSyncFields.Location);
                if (div != null && div != club.Division)
                    fields.Add(ClubSyncFields.Division);
                if (country != null && country != club.Country)
                    fields.Add(ClubSyncFields.Country);
                if (fields.Count == 0)
                    continue;

                ObjectSyncMode mode = responder.GetSyncMode();
                string before = ClubText(club);
                if (mode == ObjectSyncMode.AcceptExternal)
                {
                    club.Name = fields.Contains(ClubSyncFields.Name) ? extClub.Name : club.Name;
                    club.Abbreviation = fields.Contains(ClubSyncFields.Abbreviation) ? extClub.Abbreviation : club.Abbreviation;
                    club.MemberNum = fields.Contains(ClubSyncFields.MemberNum) ? extClub.MemberNum : club.MemberNum;
                    club.Location = fields.Contains(ClubSyncFields.Location) ? extClub.Location : club.Location;
                    club.Division = fields.Contains(ClubSyncFields.Division) ? div : club.Division;
                    club.Country = fields.Contains(ClubSyncFields.Country) ? country : club.Country;
                }
                else if (mode == ObjectSyncMode.ManuallyResolve && !responder.ResolveClub(m_uow, club, extClub, fields))
                    return false;
                if (ClubText(club) != before)
                    updated.Add(Strings.ModelStrings_Club + " " + club.Name);
            }
            return true;
        }

        /// <summary>
        /// Gives the person the membership of the record: its member number and expiration date.
        /// </summary>
        private void UpdateMembership(Person p, ExternalPerson ext)
        {
            Membership m = p.GetMembership(m_auth);
            if (m == null)
            {
                m = new Membership(m_auth);
                p.Memberships.Add(m);
            }
            m.MemberNum = ext.MemberNum;
            m.ExpirationDate = ext.ExpirationDate;
        }

        /// <summary>
        /// True when the preferences let the field take part; handedness, which has no
        /// preference, takes part wherever the service knows it.
        /// </summary>
        private static bool IsSynced(PersonSyncFields field)
        {
            switch (field)
            {
                case PersonSyncFields.Gender: return MembershipSyncGender;
                case PersonSyncFields.Handedness: return true;
                case PersonSyncFields.BirthDate: return MembershipSyncBirthdate;
                case PersonSyncFields.Club1:
                case PersonSyncFields.Club2: return MembershipSyncClubs;
                case PersonSyncFields.Division: return MembershipSyncDiv;
                case PersonSyncFields.Country: return MembershipSyncCountry;
                case PersonSyncFields.WeaponRating:
                case PersonSyncFields.RefRating: return MembershipSyncRatings;
                default: return MembershipSyncName;
            }
        }

        private string FieldName(PersonSyncFields field)
        {
            switch (field)
            {
                case PersonSyncFields.FirstName: return Strings.ModelStrings_First_Name;
                case PersonSyncFields.LastName: return Strings.ModelStrings_Last_Name;
                case PersonSyncFields.MiddleName: return Strings.ModelStrings_Middle_Initial;
                case PersonSyncFields.Suffix: return Strings.ModelStrings_Suffix;
                case PersonSyncFields.NickName: return Strings.ModelStrings_Nickname;
                case PersonSyncFields.Gender: return Strings.ModelStrings_Gender;
                case PersonSyncFields.Handedness: return Strings.MembershipChecker_Handedness;
                case PersonSyncFields.BirthDate: return Strings.ModelStrings_Birthdate;
                case PersonSyncFields.Club1: return Strings.ModelStrings_Primary_Club_Name;
                case PersonSyncFields.Club2: return Strings.ModelStrings_Secondary_Club_Name;
                case PersonSyncFields.Division: return Strings.ModelStrings_Division;
                case PersonSyncFields.Country: return Strings.ModelStrings_Country;
                case PersonSyncFields.WeaponRating: return string.Format(Strings.SyncPersonForm_WeaponRatings, m_auth.Abbreviation);
                default: return string.Format(Strings.SyncPersonForm_RefereeRatings, m_auth.Abbreviation);
            }
        }

        private static string ClubText(FencingClub c)
        {
            return string.Join("|", c.Name, c.Abbreviation, c.MemberNum, c.Location, c.Division == null ? "" : c.Division.Name,
                               c.Country == null ? "" : c.Country.Abbreviation);
        }
    }
}
