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
    /// A CSV import of the import wizard (the registration, referee and point rank imports) on
    /// the caller's unit of work. The file's first row names its columns by the names
    /// ModelStrings gives the fields (any order, any case; a column it doesn't name is ignored).
    /// ReadFile checks the whole file first: the rows to import (T) are kept, a row that can't be
    /// used is skipped with an error, a doubtful value gets a warning. Import then enters the rows.
    /// A person is named by Last Name and First Name, or Full Name ("Last, First" or "First
    /// Last"), and/or the member number of the authority; the people and clubs the file makes are
    /// found again by later rows.
    /// </summary>
    public abstract class CsvImportPresenter<T> : UowPresenter, ICsvImportPresenter
    {
        protected const int kLast = 0, kFirst = 1, kFull = 2;

        protected readonly Authority m_auth;
        protected readonly List<T> m_pending = new List<T>();
        protected readonly List<object> m_newObjects = new List<object>();
        private readonly Dictionary<int, string> m_fields = new Dictionary<int, string>();
        private readonly List<string> m_messages = new List<string>();
        private HashSet<int> m_named;

        protected CsvImportPresenter(IUnitOfWork uow, Authority auth)
            : base(uow)
        {
            m_auth = auth;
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
        /// The rows the last file read would import.
        /// </summary>
        public int NumPending
        {
            get { return m_pending.Count; }
        }

        /// <summary>
        /// Reads and checks the file. Raises FTValidationException when its columns can't give
        /// what a row needs, FTException when it can't be read.
        /// </summary>
        public void ReadFile(string path)
        {
            m_messages.Clear();
            m_pending.Clear();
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
            CheckColumns();

            using (CsvFile file = new CsvFile())
                file.Load(path, ReadRow, ',', m_fields);
        }

        /// <summary>
        /// Enters the rows read; the number entered.
        /// </summary>
        public abstract int Import();

        /// <summary>
        /// Raises FTValidationException when the file's columns can't give what a row needs.
        /// </summary>
        protected abstract void CheckColumns();

        /// <summary>
        /// Reads a row of the file (the fields in column order) into the pending rows or the
        /// messages; true to go on.
        /// </summary>
        protected abstract bool ReadRow(IList<string> f, long line);

        protected void Field(int col, StringCode code)
        {
            m_fields[col] = StringRepository.GetString(code);
        }

        protected bool IsNamed(int col)
        {
            return m_named.Contains(col);
        }

        /// <summary>
        /// Refuses columns that name no person, or name one both by parts and in full.
        /// </summary>
        protected void CheckNameColumns(int memberNumCol)
        {
            bool last = IsNamed(kLast), first = IsNamed(kFirst), full = IsNamed(kFull);
            if (full && (last || first))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvFullNameConflict);
            if (!full && !last && !first && !IsNamed(memberNumCol))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingFencerNameAndMembershipNumbers);
            if (last != first && !full)
                throw new FTValidationException(FTErrorCode.TournamentImportCsvPartiallySpecifiedNames);
        }

        /// <summary>
        /// The row's last and first name, from their columns or the full name.
        /// </summary>
        protected void ReadName(IList<string> f, out string last, out string first)
        {
            last = f[kLast];
            first = f[kFirst];
            if (IsNamed(kFull))
                SplitFullName(f[kFull], out last, out first);
        }

        /// <summary>
        /// True when a row without a member number found names a person in full; else the error.
        /// </summary>
        protected bool HasName(string last, string first, string num, long line)
        {
            if (last.Length == 0 && first.Length == 0 && IsNamed(kFull) && num.Length == 0)
                AddMessage(StringCode.FencerMissingFullName_X, line);
            else if (last.Length == 0)
                AddMessage(StringCode.FencerMissingLastName_X, line);
            else if (first.Length == 0)
                AddMessage(StringCode.FencerMissingFirstName_X, line);
            else
                return true;
            return false;
        }

        /// <summary>
        /// "Last, First", or else "First Last" (the last word is the last name).
        /// </summary>
        protected static void SplitFullName(string full, out string last, out string first)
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

        protected Person FindByNumber(string num)
        {
            Person made = m_newObjects.OfType<Person>().FirstOrDefault(p => p.Memberships.Any(m => m.MemberNum == num));
            return made ?? IoC.Resolve<IPersonRepository>().GetByMemberNum(UnitOfWork, m_auth, num).FirstOrDefault();
        }

        /// <summary>
        /// The one person of the name (of the birth date too, when both are known), among those
        /// of the database and those this file makes; null when there is none or the name is not
        /// enough to tell.
        /// </summary>
        protected Person FindByName(string last, string first, DateTime? born)
        {
            IEnumerable<Person> all = IoC.Resolve<IPersonRepository>().SearchByName(UnitOfWork, first, last).Concat(m_newObjects.OfType<Person>());
            List<Person> same = all.Where(p => Same(p.LastName, last) && Same(p.FirstName, first)
                                               && (!born.HasValue || !p.BirthDate.HasValue || p.BirthDate.Value.Date == born.Value.Date))
                                   .Distinct().ToList();
            return same.Count == 1 ? same[0] : null;
        }

        /// <summary>
        /// The club this file already made of the name, else a new one.
        /// </summary>
        protected FencingClub NewClub(string name, string abbr)
        {
            FencingClub club = m_newObjects.OfType<FencingClub>().FirstOrDefault(c => Same(c.Name, name));
            if (club == null)
            {
                club = new FencingClub { Name = name, Abbreviation = abbr, Country = m_auth == null ? null : m_auth.Country };
                m_newObjects.Insert(0, club);
            }
            return club;
        }

        protected void AddMessage(StringCode code, params object[] args)
        {
            AddMessage(StringRepository.GetString(code), args);
        }

        protected void AddMessage(string format, params object[] args)
        {
            m_messages.Add(string.Format(CultureInfo.CurrentCulture, format, args));
        }

        protected static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
