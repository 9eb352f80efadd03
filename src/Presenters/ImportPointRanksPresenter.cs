using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.CsvImport;
using ValneTix.Model.Repository;
using ValneTix.UI;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The presenter of the point ranks import wizard: reads a CSV file of fencers and their
    /// ranks (through CsvFile) into a point list, in one weapon, for the fencers of a gender. A
    /// fencer is found by the authority's membership number, else by last and first name (or
    /// nickname). A first line naming the fields is matched by name; without it the fields are
    /// taken in the order of Columns. Rows it can't use are skipped and reported in Messages,
    /// which end with the count imported. The import goes into the caller's unit of work, unsaved;
    /// UndoImport takes it back.
    /// </summary>
    public class ImportPointRanksPresenter : UowPresenter
    {
        private readonly Authority m_auth;
        private readonly PointList m_pointList;
        private readonly Weapon m_weapon;
        private readonly GenderMix m_gender;
        private readonly List<StringCode> m_columns = new List<StringCode>
        {
            StringCode.Fencer_Last_Name,
            StringCode.Fencer_First_Name,
            StringCode.Fencer_Team_Number,
            StringCode.Rating_Code,
            StringCode.Fencer_Full_Name
        };
        private readonly List<string> m_messages = new List<string>();

        // What the last import changed, to take it back.
        private readonly List<RankValue> m_added = new List<RankValue>();
        private readonly List<RankValue> m_removed = new List<RankValue>();
        private readonly Dictionary<RankValue, float> m_oldValues = new Dictionary<RankValue, float>();

        public ImportPointRanksPresenter(IUnitOfWork uow, Authority auth, PointList pl, Weapon weapon, GenderMix gender)
            : base(uow)
        {
            m_auth = auth;
            m_pointList = pl;
            m_weapon = weapon;
            m_gender = gender;
        }

        /// <summary>
        /// The fields, in the order of the columns of a file without a header line; the wizard
        /// reorders them.
        /// </summary>
        public List<StringCode> Columns
        {
            get { return m_columns; }
        }

        /// <summary>
        /// What the last import reported: the rows skipped, then the count imported.
        /// </summary>
        public List<string> Messages
        {
            get { return m_messages; }
        }

        /// <summary>
        /// Reads the file and sets the ranks it gives; with replaceExisting, the list's other
        /// ranks in the weapon (of the gender's fencers) are taken off. Returns the number of
        /// fencers ranked. Raises the IOException of a file that can't be read, and
        /// FTValidationException for a file with no ranks (TournamentImportCsvMissingFencerRanking)
        /// or no fencer names or numbers (TournamentImportCsvMissingFencerNameAndMembershipNumbers),
        /// with nothing changed.
        /// </summary>
        public int Import(string path, bool replaceExisting)
        {
            UndoImport();
            m_messages.Clear();

            Dictionary<int, string> map = new Dictionary<int, string>();
            for (int i = 0; i < m_columns.Count; i++)
                map[i] = StringRepository.GetString(m_columns[i]);

            // The last row of a fencer wins.
            Dictionary<Person, float> ranks = new Dictionary<Person, float>();
            List<Person> order = new List<Person>();
            int rows = 0, withRank = 0, withFencer = 0;
            using (CsvFile csv = new CsvFile())
            {
                csv.Load(path, (fields, lineNum) =>
                {
                    rows++;
                    if (Field(fields, StringCode.Rating_Code).Length > 0)
                        withRank++;
                    if (Field(fields, StringCode.Fencer_Last_Name).Length > 0 || Field(fields, StringCode.Fencer_Full_Name).Length > 0
                        || Field(fields, StringCode.Fencer_Team_Number).Length > 0)
                        withFencer++;
                    float value;
                    Person p = ReadRow(fields, lineNum, out value);
                    if (p != null)
                    {
                        if (!ranks.ContainsKey(p))
                            order.Add(p);
                        ranks[p] = value;
                    }
                    return true;
                }, ',', map);
            }
            // A file with no column of ranks, or none naming the fencers, is refused whole.
            if (rows > 0 && withRank == 0)
            {
                m_messages.Clear();
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingFencerRanking);
            }
            if (rows > 0 && withFencer == 0)
            {
                m_messages.Clear();
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingFencerNameAndMembershipNumbers);
            }

            if (replaceExisting)
            {
                foreach (RankValue rv in m_pointList.Ranks.Where(r => r.Weapon == m_weapon && r.Fencer != null
                         && ViewPointRanksPresenter.IsOfGender(r.Fencer, m_gender) && !ranks.ContainsKey(r.Fencer)).ToList())
                {
                    m_pointList.Ranks.Remove(rv);
                    m_removed.Add(rv);
                }
            }
            foreach (Person p in order)
            {
                RankValue rv = m_pointList.GetRank(p, m_weapon);
                if (rv == null)
                {
                    rv = new RankValue(p, m_weapon, m_pointList, ranks[p]);
                    m_pointList.Ranks.Add(rv);
                    m_added.Add(rv);
                }
                else
                {
                    m_oldValues[rv] = rv.Value;
                    rv.Value = ranks[p];
                }
            }

            m_messages.Add(string.Format(StringRepository.GetString(StringCode.NYRanksImportedForHeader_XYZT), order.Count,
                m_pointList.Name, EventNameBuilder.BuildGenderName(m_gender), EventNameBuilder.BuildWeaponName(m_weapon)));
            return order.Count;
        }

        /// <summary>
        /// Takes back what the last import changed.
        /// </summary>
        public void UndoImport()
        {
            foreach (RankValue rv in m_added)
                m_pointList.Ranks.Remove(rv);
            foreach (KeyValuePair<RankValue, float> old in m_oldValues)
                old.Key.Value = old.Value;
            m_pointList.Ranks.AddRange(m_removed);
            m_added.Clear();
            m_oldValues.Clear();
            m_removed.Clear();
        }

        /// <summary>
        /// The fencer of a row and the rank, or null (with the reason in Messages) for a row that
        /// can't be used.
        /// </summary>
        private Person ReadRow(IList<string> fields, long lineNum, out float value)
        {
            value = 0f;
            string last = Field(fields, StringCode.Fencer_Last_Name);
            string first = Field(fields, StringCode.Fencer_First_Name);
            string memberNum = Field(fields, StringCode.Fencer_Team_Number);
            string rankText = Field(fields, StringCode.Rating_Code);
            string full = Field(fields, StringCode.Fencer_Full_Name);
            if (last.Length == 0 && full.Length > 0)
            {
                int comma = full.IndexOf(',');
                last = (comma < 0 ? full : full.Substring(0, comma)).Trim();
                first = comma < 0 ? first : full.Substring(comma + 1).Trim();
            }
            if (last.Length == 0 && memberNum.Length == 0)
            {
                Report(StringCode.FencerMissingLastName_X, lineNum);
                return null;
            }

            Person p = FindFencer(last, first, memberNum);
            if (p == null)
            {
                Report(StringCode.UnknownFencer_X, lineNum);
                return null;
            }
            if (!ViewPointRanksPresenter.IsOfGender(p, m_gender))
            {
                Report(StringCode.NyRankMixedGender_XYZ, p.LastName, p.FirstName, lineNum);
                return null;
            }
            if (!TryParseRank(rankText, out value))
            {
                Report(StringCode.BadRanking_XYZ_RightColumnLeft, rankText, p.LastName, p.FirstName);
                return null;
            }
            return p;
        }

        /// <summary>
        /// The one person with the membership number, else the one with the name (of the gender
        /// when the name alone matches more than one); null when there is none or no single one.
        /// </summary>
        private Person FindFencer(string last, string first, string memberNum)
        {
            IPersonRepository people = IoC.Resolve<IPersonRepository>();
            if (memberNum.Length > 0)
            {
                IList<Person> byNum = people.GetByMemberNum(UnitOfWork, m_auth, memberNum);
                if (byNum.Count == 1)
                    return byNum[0];
            }
            if (last.Length == 0)
                return null;

            List<Person> byName = people.SearchByName(UnitOfWork, first, last)
                .Where(p => Same(p.LastName, last) && (first.Length == 0 || Same(p.FirstName, first) || Same(p.NickName, first)))
                .ToList();
            if (byName.Count > 1)
                byName = byName.Where(p => ViewPointRanksPresenter.IsOfGender(p, m_gender)).ToList();
            return byName.Count == 1 ? byName[0] : null;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), b, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// A rank is a number above 0, written with a point or in the user's way.
        /// </summary>
        private static bool TryParseRank(string text, out float value)
        {
            if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && !float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return false;
            return value > 0f && !float.IsInfinity(value);
        }

        private string Field(IList<string> fields, StringCode code)
        {
            int i = m_columns.IndexOf(code);
            return i >= 0 && i < fields.Count ? (fields[i] ?? "").Trim() : "";
        }

        private void Report(StringCode code, params object[] args)
        {
            m_messages.Add(string.Format(StringRepository.GetString(code), args));
        }
    }
}
