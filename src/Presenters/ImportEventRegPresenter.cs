using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.CsvImport;
using ValneTix.Model.Repository;
using ValneTix.UI;
using ValneTix.UI.Properties;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Imports an event's registrations from a CSV file (ImportEventRegWizard) on the caller's
    /// unit of work. The file's first row names its columns, by the names ModelStrings gives the
    /// fields (any order, any case; a column it doesn't name is ignored).
    /// A fencer's row: Last Name and First Name, or Full Name ("Last, First"), and/or Member #;
    /// Middle Initial, Suffix, Nickname, Gender (M/F), Birthdate, Primary Club Name and
    /// Abbreviation, Membership Expiration Date.
    /// A team's row: Team Name, Team Captain, Fencer #1..#4 Full Name and/or Member #.
    /// Either may give Event Name (rows of other events are left out), Event Fee Paid and
    /// Registration Fee Paid.
    /// ReadFile checks the whole file first: a row lacking what it needs is skipped with an
    /// error, a doubtful value gets a warning, a competitor already in the event (or twice in the
    /// file) is refused. A fencer is the database's person of that member number, else of that
    /// name (and birth date), else a new person. Import then enters the rest and saves.
    /// </summary>
    public class ImportEventRegPresenter : UowPresenter, ICsvImportPresenter
    {
        private const int kLast = 0, kFirst = 1, kFull = 2, kMiddle = 3, kSuffix = 4, kNick = 5, kGender = 6, kBirth = 7,
                          kClub = 8, kClubAbbr = 9, kMemberNum = 10, kExpires = 11;
        private const int kTeamName = 0, kCaptain = 1, kFencerName = 2, kFencerNum = 6;
        private const int kTeamFencers = 4;

        private readonly FencingEvent m_event;
        private readonly Tournament m_tourn;
        private readonly Dictionary<int, string> m_fields = new Dictionary<int, string>();
        private readonly List<string> m_messages = new List<string>();
        private readonly List<Competitor> m_pending = new List<Competitor>();
        private readonly Dictionary<Competitor, float> m_regFees = new Dictionary<Competitor, float>();
        private readonly List<object> m_newObjects = new List<object>();
        private int m_eventNameCol, m_eventFeeCol, m_regFeeCol;
        private HashSet<int> m_named;

        public ImportEventRegPresenter(IUnitOfWork uow, FencingEvent ev)
            : base(uow)
        {
            m_event = ev;
            m_tourn = ev.ParentTournament;
            if (ev.Type == EventType.Team)
            {
                Field(kTeamName, StringCode.Team_Name);
                Field(kCaptain, StringCode.Team_Captain);
                StringCode[] names = { StringCode.Fencer1_Full_Name, StringCode.Fencer2_Full_Name, StringCode.Fencer3_Full_Name, StringCode.Fencer4_Full_Name };
                StringCode[] nums = { StringCode.Fencer1_Member_Num, StringCode.Fencer2_Member_Num, StringCode.Fencer3_Member_Num, StringCode.Fencer4_Member_Num };
                for (int i = 0; i < kTeamFencers; i++)
                {
                    Field(kFencerName + i, names[i]);
                    Field(kFencerNum + i, nums[i]);
                }
            }
            else
            {
                StringCode[] codes =
                {
                    StringCode.Fencer_Last_Name, StringCode.Fencer_First_Name, StringCode.Fencer_Full_Name, StringCode.Fencer_Middle_Name,
                    StringCode.Fencer_Suffix, StringCode.Fencer_Nickname, StringCode.Fencer_Gender, StringCode.Fencer_Birthdate,
                    StringCode.Fencer_Primary_Club_Name, StringCode.Fencer_Primary_Abbrev, StringCode.Fencer_Team_Number,
                    StringCode.Fencer_Member_Expiration_Date
                };
                for (int i = 0; i < codes.Length; i++)
                    Field(i, codes[i]);
            }
            m_eventNameCol = m_fields.Count;
            Field(m_eventNameCol, StringCode.RegEvent_Name);
            m_eventFeeCol = m_fields.Count;
            Field(m_eventFeeCol, StringCode.EventFeePaid);
            m_regFeeCol = m_fields.Count;
            Field(m_regFeeCol, StringCode.RegFeePaid);
        }

        /// <summary>
        /// The column names the file's first row may use.
        /// </summary>
        public IEnumerable<string> ColumnNames
        {
            get { return m_fields.OrderBy(f => f.Key).Select(f => f.Value); }
        }

        /// <summary>
        /// The errors and warnings of the last file read, a line each.
        /// </summary>
        public IList<string> Messages
        {
            get { return m_messages; }
        }

        /// <summary>
        /// The registrations the last file read would enter.
        /// </summary>
        public int NumPending
        {
            get { return PendingCompetitors.Count(); }
        }

        public IEnumerable<Competitor> PendingCompetitors
        {
            get { return m_pending; }
        }

        /// <summary>
        /// Reads and checks the file. Raises FTValidationException when its columns can't give
        /// what a registration needs, FTException (CsvImport file errors) when it can't be read.
        /// </summary>
        public void ReadFile(string path)
        {
            m_messages.Clear();
            m_pending.Clear();
            m_regFees.Clear();
            m_newObjects.Clear();
            if (!File.Exists(path))
                throw new FTException(FTErrorCode.XmlFileNotFound);

            List<string> header = ReadHeader(path);
            m_named = new HashSet<int>(m_fields.Where(f => header.Any(h => Same(h, f.Value))).Select(f => f.Key));
            CheckColumns();

            using (CsvFile file = new CsvFile())
                file.Load(path, ReadRow, ',', m_fields);
        }

        /// <summary>
        /// Enters the registrations read (with the people and clubs they need) and saves; the
        /// number entered.
        /// </summary>
        public int Import()
        {
            foreach (object o in m_newObjects)
                UnitOfWork.Add(o);
            foreach (Competitor c in m_pending)
            {
                m_event.AddCompetitor(c);
                Individual ind = c as Individual;
                if (ind != null)
                {
                    ind.Snapshot();
                    float fee;
                    if (m_regFees.TryGetValue(c, out fee))
                        m_tourn.SetRegFeePaid(ind.Fencer, fee);
                }
            }
            UnitOfWork.Save();
            int count = m_pending.Count;
            m_pending.Clear();
            m_newObjects.Clear();
            return count;
        }

        #region Reading

        private void Field(int col, StringCode code)
        {
            m_fields[col] = StringRepository.GetString(code);
        }

        /// <summary>
        /// The cells of the file's first row that has any.
        /// </summary>
        private static List<string> ReadHeader(string path)
        {
            List<string> header = new List<string>();
            // Columns are asked for by names no header has, so the first row comes back as it is.
            Dictionary<int, string> raw = Enumerable.Range(0, 256).ToDictionary(i => i, i => "\u0001");
            using (CsvFile file = new CsvFile())
            {
                file.Load(path, (fields, line) =>
                {
                    header.AddRange(fields.Where(f => f.Length > 0));
                    return false;
                }, ',', raw);
            }
            return header;
        }

        private void CheckColumns()
        {
            if (m_event.Type == EventType.Team)
            {
                if (!m_named.Contains(kTeamName))
                    throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingTeamName);
                return;
            }
            bool last = m_named.Contains(kLast), first = m_named.Contains(kFirst), full = m_named.Contains(kFull);
            if (full && (last || first))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvFullNameMeararnment);
            if (full && m_named.Contains(kMiddle))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMiddleNameMeararnment);
            if (!full && !last && !first && !m_named.Contains(kMemberNum))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingFencerNameAndMembershipNumbers);
            if (last != first && !full)
                throw new FTValidationException(FTErrorCode.TournamentImportCsvPartiallySpecifiedNames);
        }

        private bool ReadRow(IList<string> f, long line)
        {
            string evName = f[m_eventNameCol];
            if (evName.Length > 0 && !Same(evName, EventNameBuilder.Build(m_event)) && !Same(evName, m_event.AltName)
                && !Same(evName, EventNameBuilder.BuildEventCode(m_event, false)))
                return true;

            Competitor c = m_event.Type == EventType.Team ? ReadTeam(f, line) : ReadFencer(f, line);
            if (c == null)
                return true;
            c.EventFeePaid = ReadFee(f[m_eventFeeCol], StringCode.EventFeePaid, line);
            if (m_named.Contains(m_regFeeCol) && f[m_regFeeCol].Length > 0)
            {
                float regFee = ReadFee(f[m_regFeeCol], StringCode.RegFeePaid, line);
                Team t = c as Team;
                if (t != null)
                    t.RegFeePaid = regFee;
                else
                    m_regFees[c] = regFee;
            }
            m_pending.Add(c);
            return true;
        }

        private Individual ReadFencer(IList<string> f, long line)
        {
            string last = f[kLast], first = f[kFirst], num = f[kMemberNum];
            if (m_named.Contains(kFull))
                SplitFullName(f[kFull], out last, out first);

            Person p = num.Length > 0 ? FindByNumber(num) : null;
            if (p == null)
            {
                if (last.Length == 0 && first.Length == 0 && m_named.Contains(kFull) && num.Length == 0)
                    return Error(StringCode.FencerMissingFullName_X, line);
                if (last.Length == 0)
                    return Error(StringCode.FencerMissingLastName_X, line);
                if (first.Length == 0)
                    return Error(StringCode.FencerMissingFirstName_X, line);
                DateTime? born = ReadDate(f[kBirth], StringCode.Fencer_Birthdate, line);
                p = FindByName(last, first, born) ?? MakePerson(f, last, first, num, born, line);
            }

            if (IsEntered(p))
            {
                m_messages.Add(string.Format(CultureInfo.CurrentCulture, Strings.ImportEventRegPresenter_AlreadyEntered, line, p));
                return null;
            }
            return new Individual { Fencer = p };
        }

        private Team ReadTeam(IList<string> f, long line)
        {
            string name = f[kTeamName];
            if (name.Length == 0)
            {
                m_messages.Add(string.Format(CultureInfo.CurrentCulture, Strings.ImportEventRegPresenter_TeamHasNoName, line));
                return null;
            }
            if (m_event.AllCompetitors.Concat(m_pending).OfType<Team>().Any(t => Same(t.Name, name)))
            {
                m_messages.Add(string.Format(CultureInfo.CurrentCulture, Strings.ImportEventRegPresenter_TeamAlreadyEntered, line, name));
                return null;
            }

            Team team = new Team { Name = name, Captain = f[kCaptain], ParentEvent = (TeamEvent)m_event };
            team.SetClub(IoC.Resolve<IClubRepository>().GetByName(UnitOfWork, name).FirstOrDefault());
            if (team.Club1 != null)
            {
                team.SetDivision(team.Club1.Division);
                team.SetCountry(team.Club1.Country);
            }
            for (int i = 0; i < kTeamFencers; i++)
            {
                Person p = ReadTeamFencer(f, i, name, line);
                if (p == null)
                    continue;
                if (IsEntered(p) || team.FindTeamMember(p) != null)
                {
                    m_messages.Add(string.Format(CultureInfo.CurrentCulture, Strings.ImportEventRegPresenter_AlreadyOnATeam, line, p));
                    continue;
                }
                team.AddMember(p);
            }
            return team;
        }

        /// <summary>
        /// The team's fencer at place i (0..3): the person of its member number, else of its full
        /// name; null for an empty place (a team may have fewer than four) or one not found.
        /// </summary>
        private Person ReadTeamFencer(IList<string> f, int i, string teamName, long line)
        {
            string fullName = f[kFencerName + i], num = f[kFencerNum + i];
            if (num.Length > 0)
            {
                Person byNum = FindByNumber(num);
                if (byNum == null)
                    m_messages.Add(Message(StringCode.Team_Fencer_UnknownNumber, num, teamName));
                return byNum;
            }
            if (fullName.Length == 0)
                return null;
            string last, first;
            SplitFullName(fullName, out last, out first);
            Person p = FindByName(last, first, null);
            if (p == null)
                m_messages.Add(Message(StringCode.Team_Fencer_UnknownName, fullName, teamName));
            return p;
        }

        private Person MakePerson(IList<string> f, string last, string first, string num, DateTime? born, long line)
        {
            Person p = new Person
            {
                LastName = last, FirstName = first, MiddleName = f[kMiddle], Suffix = f[kSuffix], NickName = f[kNick],
                BirthDate = born, Country = m_tourn.Authority == null ? null : m_tourn.Authority.Country
            };
            string gender = f[kGender].ToUpperInvariant();
            if (gender.StartsWith("M") || gender.StartsWith("F"))
                p.IsMale = gender.StartsWith("M");
            else if (m_event.GenderMix != GenderMix.Mixed)
                p.IsMale = m_event.GenderMix == GenderMix.Mens;
            else if (m_named.Contains(kGender))
                m_messages.Add(Message(StringCode.FencerInvalidGender_XYZ, f[kGender], line));

            string club = f[kClub];
            if (club.Length > 0)
                p.Club1 = IoC.Resolve<IClubRepository>().GetByName(UnitOfWork, club).FirstOrDefault() ?? NewClub(club, f[kClubAbbr]);
            else if (m_named.Contains(kClub))
                m_messages.Add(Message(StringCode.FencerClubMissing_X, line));

            if (num.Length > 0 && m_event.Authority != null)
                p.Memberships.Add(new Membership(m_event.Authority) { MemberNum = num, ExpirationDate = ReadDate(f[kExpires], StringCode.Fencer_Member_Expiration_Date, line) });
            m_newObjects.Add(p);
            return p;
        }

        private FencingClub NewClub(string name, string abbr)
        {
            FencingClub club = m_newObjects.OfType<FencingClub>().FirstOrDefault(c => Same(c.Name, name));
            if (club == null)
            {
                club = new FencingClub { Name = name, Abbreviation = abbr, Country = m_tourn.Authority == null ? null : m_tourn.Authority.Country };
                m_newObjects.Insert(0, club);
            }
            return club;
        }

        #endregion

        #region Matching

        private Person FindByNumber(string num)
        {
            Person made = m_newObjects.OfType<Person>().FirstOrDefault(p => p.Memberships.Any(m => m.MemberNum == num));
            return made ?? IoC.Resolve<IPersonRepository>().GetByMemberNum(UnitOfWork, m_event.Authority, num).FirstOrDefault();
        }

        /// <summary>
        /// The one person of the name (of the birth date too, when both are known), among those
        /// of the database and those this file makes; null when there is none or the name is not
        /// enough to tell.
        /// </summary>
        private Person FindByName(string last, string first, DateTime? born)
        {
            IEnumerable<Person> all = IoC.Resolve<IPersonRepository>().SearchByName(UnitOfWork, first, last).Concat(m_newObjects.OfType<Person>());
            List<Person> same = all.Where(p => Same(p.LastName, last) && Same(p.FirstName, first)
                                               && (!born.HasValue || !p.BirthDate.HasValue || p.BirthDate.Value.Date == born.Value.Date))
                                   .Distinct().ToList();
            return same.Count == 1 ? same[0] : null;
        }

        private bool IsEntered(Person p)
        {
            return m_event.AllCompetitors.Concat(m_pending).Any(c =>
            {
                Individual ind = c as Individual;
                Team t = c as Team;
                return (ind != null && ind.Fencer == p) || (t != null && t.FindTeamMember(p) != null);
            });
        }

        #endregion

        #region Values

        /// <summary>
        /// "Last, First", or else "First Last" (the last word is the last name).
        /// </summary>
        private static void SplitFullName(string full, out string last, out string first)
        {
            string s = (full ?? "").Trim();
            int comma = s.IndexOf(',');
            int space = s.LastIndexOf(' ');
            if (comma >= 0)
            {
                last = s.Substring(0, comma).Trim();
                first = s.Substring(comma + 1).Trim();
            }
            else if (space > 0)
            {
                first = s.Substring(0, space).Trim();
                last = s.Substring(space + 1).Trim();
            }
            else
            {
                last = s;
                first = "";
            }
        }

        private DateTime? ReadDate(string text, StringCode field, long line)
        {
            if (text.Length == 0)
                return null;
            DateTime d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.Date;
            m_messages.Add(Message(StringCode.FencerInvalidYWrite_XYZ, StringRepository.GetString(field), text, line));
            return null;
        }

        private float ReadFee(string text, StringCode field, long line)
        {
            string t = text.Trim().TrimStart('$');
            float fee;
            if (t.Length == 0)
                return 0;
            if ((float.TryParse(t, NumberStyles.Float, CultureInfo.CurrentCulture, out fee)
                 || float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out fee)) && fee >= 0)
                return fee;
            m_messages.Add(Message(StringCode.FencerInvalidYWrite_XYZ, StringRepository.GetString(field), text, line));
            return 0;
        }

        private Individual Error(StringCode code, long line)
        {
            m_messages.Add(Message(code, line));
            return null;
        }

        private static string Message(StringCode code, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, StringRepository.GetString(code), args);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
