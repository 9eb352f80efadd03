using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Imports a point list's ranks in one weapon, for the fencers of a gender, from a CSV file
    /// (ImportPointRanksWizard), as CsvImportPresenter reads it. A row: Last Name and First Name,
    /// or Full Name, and/or Member #, and the Ranking (a number above 0). A fencer is found by the
    /// authority's membership number, else by last and first name (or nickname; of the gender
    /// when the name alone matches more than one); the last row of a fencer wins. Import sets the
    /// ranks in the caller's unit of work, unsaved (the caller saves); with ReplaceExisting the
    /// list's other ranks in the weapon (of the gender's fencers) are taken off.
    /// </summary>
    public class ImportPointRanksPresenter : CsvImportPresenter<RankValue>
    {
        private const int kMemberNum = 3, kRank = 4;

        private readonly PointList m_pointList;
        private readonly Weapon m_weapon;
        private readonly GenderMix m_gender;

        public ImportPointRanksPresenter(IUnitOfWork uow, Authority auth, PointList pl, Weapon weapon, GenderMix gender)
            : base(uow, auth)
        {
            m_pointList = pl;
            m_weapon = weapon;
            m_gender = gender;
            StringCode[] codes = { StringCode.Fencer_Last_Name, StringCode.Fencer_First_Name, StringCode.Fencer_Full_Name, StringCode.Fencer_Team_Number, StringCode.Rating_Code };
            for (int i = 0; i < codes.Length; i++)
                Field(i, codes[i]);
        }

        /// <summary>
        /// Whether the import takes the fencers not in the file off the list.
        /// </summary>
        public bool ReplaceExisting { get; set; }

        /// <summary>
        /// Sets the ranks read; the number of fencers ranked.
        /// </summary>
        public override int Import()
        {
            if (ReplaceExisting)
                m_pointList.Ranks.RemoveAll(r => r.Weapon == m_weapon && r.Fencer != null && ViewPointRanksPresenter.IsOfGender(r.Fencer, m_gender)
                                                 && !m_pending.Any(rv => rv.Fencer == r.Fencer));
            foreach (RankValue rv in m_pending)
            {
                RankValue old = m_pointList.GetRank(rv.Fencer, m_weapon);
                if (old == null)
                    m_pointList.Ranks.Add(rv);
                else
                    old.Value = rv.Value;
            }
            int count = m_pending.Count;
            m_pending.Clear();
            return count;
        }

        protected override void CheckColumns()
        {
            if (!IsNamed(kRank))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingFencerRanking);
            CheckNameColumns(kMemberNum);
        }

        protected override bool ReadRow(IList<string> f, long line)
        {
            string last, first, num = f[kMemberNum], rankText = f[kRank];
            ReadName(f, out last, out first);
            float value;
            Person p = null;
            if (last.Length == 0 && num.Length == 0)
                AddMessage(StringCode.FencerMissingLastName_X, line);
            else if ((p = FindFencer(last, first, num)) == null)
                AddMessage(StringCode.UnknownFencer_X, line);
            else if (!ViewPointRanksPresenter.IsOfGender(p, m_gender))
                AddMessage(StringCode.NyRankMixedGender_XYZ, p.LastName, p.FirstName, line);
            else if (!TryParseRank(rankText, out value))
                AddMessage(StringCode.BadRanking_XYZ_RightColumnLeft, rankText, p.LastName, p.FirstName);
            else
            {
                m_pending.RemoveAll(rv => rv.Fencer == p);
                m_pending.Add(new RankValue(p, m_weapon, m_pointList, value));
            }
            return true;
        }

        /// <summary>
        /// The person with the membership number, else the one with the name (of the gender when
        /// the name alone matches more than one); null when there is none or no single one.
        /// </summary>
        private Person FindFencer(string last, string first, string num)
        {
            Person p = num.Length > 0 ? FindByNumber(num) : null;
            if (p != null || last.Length == 0)
                return p;

            List<Person> byName = IoC.Resolve<IPersonRepository>().SearchByName(UnitOfWork, first, last)
                .Where(x => Same(x.LastName, last) && (first.Length == 0 || Same(x.FirstName, first) || Same(x.NickName, first)))
                .ToList();
            if (byName.Count > 1)
                byName = byName.Where(x => ViewPointRanksPresenter.IsOfGender(x, m_gender)).ToList();
            return byName.Count == 1 ? byName[0] : null;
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
    }
}
