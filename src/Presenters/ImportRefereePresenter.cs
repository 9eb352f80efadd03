using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.CsvImport;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Imports a tournament's referees from a CSV file (ImportRefereeWizard) on the caller's unit
    /// of work, as the registration import reads its file: the first row names the columns by
    /// the names ModelStrings gives the fields (any order, any case). A row: Last Name and First
    /// Name, or Full Name ("Last, First"), and/or Member #; Middle Initial, Suffix, Nickname,
    /// Gender (M/F), Primary Club Name and Abbreviation, Division, Country (abbreviations), and
    /// the Foil, Epee and Saber Referee Ratings (texts of the authority's ratings; an unknown one
    /// is a warning and leaves the rating as it was). The referee is the database's person of
    /// that member number, else of that name, else a new person. Import makes them referees of
    /// the tournament (one already refereeing takes the new details) and saves.
    /// </summary>
    public class ImportRefereePresenter : UowPresenter, ICsvImportPresenter
    {
        private const int kLast = 0, kFirst = 1, kFull = 2, kMiddle = 3, kSuffix = 4, kNick = 5, kGender = 6,
                          kClub = 7, kClubAbbr = 8, kMemberNum = 9, kDivision = 10, kCountry = 11, kFoil = 12;

        private static readonly Weapon[] s_weapons = { Weapon.Foil, Weapon.Epee, Weapon.Saber };
        private static readonly StringCode[] s_badRating = { StringCode.FoilRefRatingUnknown_XYZ, StringCode.EpeeRefRatingUnknown_XYZ, StringCode.SabreRefRatingUnknown_XYZ };

        private readonly Authority m_auth;
        private readonly IAuthorityData m_authData;
        private readonly Dictionary<int, string> m_fields = new Dictionary<int, string>();
        private readonly List<string> m_messages = new List<string>();
        private readonly List<Person> m_pending = new List<Person>();
        private readonly Dictionary<Person, List<Action>> m_changes = new Dictionary<Person, List<Action>>();
        private readonly List<object> m_newObjects = new List<object>();
        private readonly List<Referee> m_imported = new List<Referee>();
        private HashSet<int> m_named;

        public ImportRefereePresenter(IUnitOfWork uow, Authority auth)
            : base(uow)
        {
            m_auth = auth;
            m_authData = AuthDataFactory.GetAuthData(auth);
            StringCode[] codes =
            {
                StringCode.Fencer_Last_Name, StringCode.Fencer_First_Name, StringCode.Fencer_Full_Name, StringCode.Fencer_Middle_Name,
                StringCode.Fencer_Suffix, StringCode.Fencer_Nickname, StringCode.Fencer_Gender, StringCode.Fencer_Primary_Club_Name,
                StringCode.Fencer_Primary_Abbrev, StringCode.Fencer_Team_Number, StringCode.Parse_Division, StringCode.Parse_Country,
                StringCode.Foil_Referee_Rating, StringCode.Epee_Referee_Rating, StringCode.Sabre_Referee_Rating
            };
            for (int i = 0; i < codes.Length; i++)
                m_fields[i] = StringRepository.GetString(codes[i]);
        }

        /// <summary>
        /// The tournament the referees join.
        /// </summary>
        public Tournament Tournament { get; set; }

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
        /// The people the last file read would make referees.
        /// </summary>
        public int NumPending
        {
            get { return PendingPeople.Count(); }
        }

        public IEnumerable<Person> PendingPeople
        {
            get { return m_pending; }
        }

        /// <summary>
        /// The referees the last Import made or took again.
        /// </summary>
        public IEnumerable<Referee> Imported
        {
            get { return m_imported; }
        }

        /// <summary>
        /// Reads and checks the file. Raises FTValidationException when its columns can't name a
        /// referee, FTException when it can't be read.
        /// </summary>
        public void ReadFile(string path)
        {
            m_messages.Clear();
            m_pending.Clear();
            m_changes.Clear();
            m_newObjects.Clear();
            if (!File.Exists(path))
                throw new FTException(FTErrorCode.XmlFileNotFound);

            List<string> header = new List<string>();
            using (CsvFile file = new CsvFile())
            {
                // Columns are asked for by names no header has, so the first row comes back as it is.
                file.Load(path, (f, line) =>
                {
                    header.AddRange(f.Where(h => h.Length > 0));
                    return false;
                }, ',', Enumerable.Range(0, 256).ToDictionary(i => i, i => "\u0001"));
            }
            m_named = new HashSet<int>(m_fields.Where(f => header.Any(h => Same(h, f.Value))).Select(f => f.Key));
            bool last = m_named.Contains(kLast), first = m_named.Contains(kFirst), full = m_named.Contains(kFull);
            if (full && (last || first))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvFullNameMeararnment);
            if (!full && !last && !first && !m_named.Contains(kMemberNum))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingFencerNameAndMembershipNumbers);
            if (last != first && !full)
                throw new FTValidationException(FTErrorCode.TournamentImportCsvPartiallySpecifiedNames);

            using (CsvFile file = new CsvFile())
                file.Load(path, ReadRow, ',', m_fields);
        }

        /// <summary>
        /// Makes the people read referees of the tournament, with the details the file gives, and
        /// saves; the number imported.
        /// </summary>
        public int Import()
        {
            m_imported.Clear();
            foreach (object o in m_newObjects)
                UnitOfWork.Add(o);
            foreach (Person p in m_pending)
            {
                foreach (Action change in m_changes[p])
                    change();
                m_imported.Add(Tournament.AddReferee(p));
            }
            UnitOfWork.Save();
            m_pending.Clear();
            m_newObjects.Clear();
            return m_imported.Count;
        }

        private bool ReadRow(IList<string> f, long line)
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
                p = FindByName(last, first) ?? MakePerson(f, last, first, num, line);
            }
            if (m_pending.Contains(p))
                return true;

            List<Action> changes = new List<Action>();
            ReadAffiliations(f, p, line, changes);
            for (int i = 0; i < s_weapons.Length; i++)
            {
                string text = f[kFoil + i];
                if (text.Length == 0)
                    continue;
                try
                {
                    RefRating r = m_authData.RefRatingFactory.Create(s_weapons[i], text, m_auth);
                    changes.Add(() => p.SetRefRating(r));
                }
                catch (FTValidationException)
                {
                    m_messages.Add(Message(s_badRating[i], text, line));
                }
            }
            m_changes[p] = changes;
            m_pending.Add(p);
            return true;
        }

        private void ReadAffiliations(IList<string> f, Person p, long line, List<Action> changes)
        {
            string div = f[kDivision], country = f[kCountry];
            if (div.Length > 0 && m_auth != null)
            {
                Division d = IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, m_auth)
                                .FirstOrDefault(x => Same(x.Abbreviation, div) || Same(x.Name, div));
                if (d == null)
                    m_messages.Add(Message(StringCode.DivisionUnknown_XYZ, div, line));
                else
                    changes.Add(() => p.Division = d);
            }
            if (country.Length > 0)
            {
                Country c = IoC.Resolve<ICountryRepository>().GetByAbbr(UnitOfWork, country);
                if (c == null)
                    m_messages.Add(Message(StringCode.CountryCodeUnknown_XYZ, country, line));
                else
                    changes.Add(() => p.Country = c);
            }
        }

        private Person MakePerson(IList<string> f, string last, string first, string num, long line)
        {
            Person p = new Person
            {
                LastName = last, FirstName = first, MiddleName = f[kMiddle], Suffix = f[kSuffix], NickName = f[kNick],
                Country = m_auth == null ? null : m_auth.Country
            };
            string gender = f[kGender].ToUpperInvariant();
            if (gender.StartsWith("M") || gender.StartsWith("F"))
                p.IsMale = gender.StartsWith("M");
            else if (m_named.Contains(kGender))
                m_messages.Add(Message(StringCode.FencerInvalidGender_XYZ, f[kGender], line));

            string club = f[kClub];
            if (club.Length > 0)
                p.Club1 = IoC.Resolve<IClubRepository>().GetByName(UnitOfWork, club).FirstOrDefault() ?? NewClub(club, f[kClubAbbr]);
            if (num.Length > 0 && m_auth != null)
                p.Memberships.Add(new Membership(m_auth) { MemberNum = num });
            m_newObjects.Add(p);
            return p;
        }

        private FencingClub NewClub(string name, string abbr)
        {
            FencingClub club = m_newObjects.OfType<FencingClub>().FirstOrDefault(c => Same(c.Name, name));
            if (club == null)
            {
                club = new FencingClub { Name = name, Abbreviation = abbr, Country = m_auth == null ? null : m_auth.Country };
                m_newObjects.Insert(0, club);
            }
            return club;
        }

        private Person FindByNumber(string num)
        {
            Person made = m_newObjects.OfType<Person>().FirstOrDefault(p => p.Memberships.Any(m => m.MemberNum == num));
            return made ?? IoC.Resolve<IPersonRepository>().GetByMemberNum(UnitOfWork, m_auth, num).FirstOrDefault();
        }

        /// <summary>
        /// The one person of the name among those of the database and those this file makes;
        /// null when there is none or more than one.
        /// </summary>
        private Person FindByName(string last, string first)
        {
            IEnumerable<Person> all = IoC.Resolve<IPersonRepository>().SearchByName(UnitOfWork, first, last).Concat(m_newObjects.OfType<Person>());
            List<Person> same = all.Where(p => Same(p.LastName, last) && Same(p.FirstName, first)).Distinct().ToList();
            return same.Count == 1 ? same[0] : null;
        }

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

        private bool Error(StringCode code, long line)
        {
            m_messages.Add(Message(code, line));
            return true;
        }

        private static string Message(StringCode code, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, StringRepository.GetString(code), args);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
