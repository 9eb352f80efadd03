// Stand-in for the client of the authorities' membership web service of the published
// program. Which person fields a membership check brings over from the service is kept in the
// MembershipSync* preferences that EditPrefsForm edits. Instead of the web service, this one
// answers from a membership file, a CSV file named by the MembershipFile preference, with a
// header row naming its columns (any order, any case; the missing ones are empty):
//   Authority, MemberNum, LastName, FirstName, MiddleName, Suffix, NickName, BirthDate
//   (yyyy-mm-dd), Gender (M/F), Club1, Club1Abbr, Club2, Club2Abbr, Division (its
//   abbreviation), Country (its abbreviation), Expires (yyyy-mm-dd, empty: never), Foil, Epee,
//   Saber (the weapon ratings, U for unrated), Qualifications ("Y14MF=Q;CDTWE=P": a state for
//   each event code).
// A file that can't be read is the service being offline.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.CsvImport;
using ValneTix.Model.Repository;
using ValneTix.UI;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Checks memberships against an authority's membership service: finds the person's member
    /// record (by member number, else by name and birth date), brings the fields the
    /// MembershipSync* preferences name over to the person, updates the membership, and saves
    /// through the caller's unit of work. Each check adds a line to Log.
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

        /// <summary>
        /// The membership file that stands in for the service; empty for none.
        /// </summary>
        [FTPreference("MembershipSync", "MembershipFile")]
        public static string MembershipFile = "";

        private const int kAuthority = 0, kMemberNum = 1, kLastName = 2, kFirstName = 3, kMiddleName = 4, kSuffix = 5,
                          kNickName = 6, kBirthDate = 7, kGender = 8, kClub1 = 9, kClub1Abbr = 10, kClub2 = 11,
                          kClub2Abbr = 12, kDivision = 13, kCountry = 14, kExpires = 15, kFoil = 16, kEpee = 17,
                          kSaber = 18, kQualifications = 19;

        private static readonly string[] s_columns =
        {
            "AUTHORITY", "MEMBERNUM", "LASTNAME", "FIRSTNAME", "MIDDLENAME", "SUFFIX", "NICKNAME", "BIRTHDATE", "GENDER",
            "CLUB1", "CLUB1ABBR", "CLUB2", "CLUB2ABBR", "DIVISION", "COUNTRY", "EXPIRES", "FOIL", "EPEE", "SABER",
            "QUALIFICATIONS"
        };

        private readonly IUnitOfWork m_uow;
        private readonly Authority m_auth;
        private readonly List<string> m_log = new List<string>();
        private List<IList<string>> m_records;
        private string m_eventCode = "";

        public MembershipChecker(IUnitOfWork uow, Authority auth)
        {
            m_uow = uow;
            m_auth = auth;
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
        /// True when memberships of the authority can be checked: a membership file is named.
        /// </summary>
        public bool IsAuthSupported()
        {
            return m_auth != null && !string.IsNullOrEmpty(MembershipFile);
        }

        /// <summary>
        /// Reads the membership file; when it can't, tells the responder and returns false.
        /// </summary>
        public bool IsServiceOnline(IMembershipResponder responder)
        {
            string reason;
            if (ReadRecords(out reason))
                return true;
            m_log.Add(reason);
            responder.OnServiceOffline(reason);
            return false;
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
        /// abortingSync is true when the service was lost, and the remaining checks are useless.
        /// </summary>
        public bool CheckMembership(Person p, IMembershipResponder responder, out string state, out bool abortingSync)
        {
            state = null;
            abortingSync = false;
            string reason;
            if (!File.Exists(MembershipFile) || (m_records == null && !ReadRecords(out reason)))
            {
                abortingSync = true;
                reason = "The membership file " + MembershipFile + " can no longer be read.";
                m_log.Add(p + ": " + reason);
                responder.OnServiceOffline(reason);
                return false;
            }

            IList<string> rec = FindRecord(p);
            if (rec == null)
                return false;

            List<string> updated = Apply(p, rec);
            m_uow.Save();
            state = GetQualState(rec[kQualifications]);

            Membership m = p.GetMembership(m_auth);
            string expiry = !m.ExpirationDate.HasValue ? "with no expiry"
                : (m.IsCurrent(DateTime.Today) ? "current through " : "expired on ") + m.ExpirationDate.Value.ToShortDateString();
            m_log.Add(string.Format("{0}: {1} member {2}, {3}; {4}", p, m_auth.Abbreviation, m.MemberNum, expiry,
                                    updated.Count == 0 ? "no changes" : "updated " + string.Join(", ", updated)));
            return true;
        }

        private bool ReadRecords(out string reason)
        {
            reason = null;
            if (string.IsNullOrEmpty(MembershipFile))
            {
                reason = "No membership file is set.";
                return false;
            }
            List<IList<string>> records = new List<IList<string>>();
            Dictionary<int, string> columns = Enumerable.Range(0, s_columns.Length).ToDictionary(i => i, i => s_columns[i]);
            try
            {
                using (CsvFile file = new CsvFile())
                {
                    file.Load(MembershipFile, (fields, line) =>
                    {
                        if (m_auth != null && string.Equals(fields[kAuthority], m_auth.Abbreviation, StringComparison.OrdinalIgnoreCase))
                            records.Add(fields);
                        return true;
                    }, ',', columns);
                }
            }
            catch (IOException ex)
            {
                reason = "The membership file " + MembershipFile + " can't be read: " + ex.Message;
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                reason = "The membership file " + MembershipFile + " can't be read: " + ex.Message;
                return false;
            }
            m_records = records;
            return true;
        }

        /// <summary>
        /// The record of the person's member number, else the only one with the person's name
        /// (and birth date, when both are known); null, with a log line, when there is none.
        /// </summary>
        private IList<string> FindRecord(Person p)
        {
            Membership m = p.GetMembership(m_auth);
            if (m != null && m.MemberNum.Length > 0)
            {
                IList<string> byNum = m_records.FirstOrDefault(r => Same(r[kMemberNum], m.MemberNum));
                if (byNum == null)
                    m_log.Add(string.Format("{0}: no {1} member has the number {2}.", p, m_auth.Abbreviation, m.MemberNum));
                return byNum;
            }

            List<IList<string>> byName = m_records.Where(r => Same(r[kLastName], p.LastName) && Same(r[kFirstName], p.FirstName)
                                                              && (!p.BirthDate.HasValue || !ParseDate(r[kBirthDate]).HasValue
                                                                  || ParseDate(r[kBirthDate]) == p.BirthDate.Value.Date)).ToList();
            if (byName.Count == 1)
                return byName[0];
            m_log.Add(byName.Count == 0
                ? string.Format("{0}: no {1} member has this name.", p, m_auth.Abbreviation)
                : string.Format("{0}: {1} {2} members have this name; enter the member number.", p, byName.Count, m_auth.Abbreviation));
            return null;
        }

        /// <summary>
        /// Brings the record over to the person: the membership always, the other fields as the
        /// preferences say. The names of the fields changed.
        /// </summary>
        private List<string> Apply(Person p, IList<string> rec)
        {
            List<string> updated = new List<string>();
            if (MembershipSyncName)
            {
                bool changed = SetText(rec[kFirstName], () => p.FirstName, v => p.FirstName = v);
                changed |= SetText(rec[kLastName], () => p.LastName, v => p.LastName = v);
                changed |= SetText(rec[kMiddleName], () => p.MiddleName, v => p.MiddleName = v);
                changed |= SetText(rec[kSuffix], () => p.Suffix, v => p.Suffix = v);
                changed |= SetText(rec[kNickName], () => p.NickName, v => p.NickName = v);
                if (changed)
                    updated.Add("name");
            }
            string gender = rec[kGender].ToUpperInvariant();
            if (MembershipSyncGender && (gender.StartsWith("M") || gender.StartsWith("F")) && p.IsMale != gender.StartsWith("M"))
            {
                p.IsMale = gender.StartsWith("M");
                updated.Add("gender");
            }
            DateTime? born = ParseDate(rec[kBirthDate]);
            if (MembershipSyncBirthdate && born.HasValue && p.BirthDate != born)
            {
                p.BirthDate = born;
                updated.Add("birth date");
            }
            if (MembershipSyncClubs && (rec[kClub1].Length > 0 || rec[kClub2].Length > 0))
            {
                FencingClub c1 = FindOrAddClub(rec[kClub1], rec[kClub1Abbr]);
                FencingClub c2 = FindOrAddClub(rec[kClub2], rec[kClub2Abbr]);
                if (c1 != p.Club1 || c2 != p.Club2)
                {
                    p.SetClubs(c1, c2);
                    updated.Add("clubs");
                }
            }
            if (MembershipSyncDiv && rec[kDivision].Length > 0)
            {
                Division div = IoC.Resolve<IDivisionRepository>().GetByAuthority(m_uow, m_auth).FirstOrDefault(d => Same(d.Abbreviation, rec[kDivision]));
                if (div == null)
                    m_log.Add(string.Format("{0}: the division {1} is unknown.", p, rec[kDivision]));
                else if (div != p.Division)
                {
                    p.Division = div;
                    updated.Add("division");
                }
            }
            if (MembershipSyncCountry && rec[kCountry].Length > 0)
            {
                Country country = IoC.Resolve<ICountryRepository>().GetByAbbr(m_uow, rec[kCountry]);
                if (country != null && country != p.Country)
                {
                    p.Country = country;
                    updated.Add("country");
                }
            }
            if (MembershipSyncRatings && ApplyRatings(p, rec))
                updated.Add("ratings");

            Membership m = p.GetMembership(m_auth);
            if (m == null)
            {
                m = new Membership(m_auth);
                p.Memberships.Add(m);
            }
            DateTime? expires = ParseDate(rec[kExpires]);
            if (m.MemberNum != rec[kMemberNum] || m.ExpirationDate != expires)
            {
                m.MemberNum = rec[kMemberNum];
                m.ExpirationDate = expires;
                updated.Add("membership");
            }
            return updated;
        }

        private bool ApplyRatings(Person p, IList<string> rec)
        {
            IWeaponRatingFactory factory = AuthDataFactory.GetAuthData(m_auth).WeaponRatingFactory;
            if (factory == null)
                return false;
            bool changed = false;
            Weapon[] weapons = { Weapon.Foil, Weapon.Epee, Weapon.Saber };
            int[] cols = { kFoil, kEpee, kSaber };
            for (int i = 0; i < weapons.Length; i++)
            {
                if (rec[cols[i]].Length == 0)
                    continue;
                WeaponRating rating;
                try
                {
                    rating = factory.Create(weapons[i], rec[cols[i]], m_auth);
                }
                catch (FTValidationException)
                {
                    m_log.Add(string.Format("{0}: the {1} rating {2} is not valid.", p, weapons[i], rec[cols[i]]));
                    continue;
                }
                WeaponRating old = p.GetWeaponRating(weapons[i], m_auth);
                if ((old == null ? "" : old.ToString()) == (rating == null ? "" : rating.ToString()))
                    continue;
                if (rating == null)
                    p.ClearWeaponRating(weapons[i], m_auth);
                else
                    p.SetWeaponRating(rating);
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// The club of the name, added to the database when it isn't there; null for no name.
        /// </summary>
        private FencingClub FindOrAddClub(string name, string abbr)
        {
            if (name.Length == 0)
                return null;
            IClubRepository clubs = IoC.Resolve<IClubRepository>();
            FencingClub club = clubs.GetByName(m_uow, name).FirstOrDefault();
            if (club == null)
            {
                club = new FencingClub { Name = name, Abbreviation = abbr.Length > 0 ? abbr : name, Country = m_auth.Country };
                clubs.Add(m_uow, club);
            }
            return club;
        }

        private string GetQualState(string qualifications)
        {
            foreach (string entry in qualifications.Split(';'))
            {
                string[] parts = entry.Split('=');
                if (parts.Length == 2 && m_eventCode.Length > 0 && Same(parts[0], m_eventCode))
                    return parts[1].Trim();
            }
            return null;
        }

        private static bool SetText(string value, Func<string> get, Action<string> set)
        {
            if (value.Length == 0 || value == get())
                return false;
            set(value);
            return true;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static DateTime? ParseDate(string text)
        {
            DateTime d;
            if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }
    }
}
