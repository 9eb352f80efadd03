using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Imports a tournament's referees from a CSV file (ImportRefereeWizard) on the caller's unit
    /// of work, as CsvImportPresenter reads it. A row: Last Name and First Name, or Full Name,
    /// and/or Member #; Middle Initial, Suffix, Nickname, Gender (M/F), Primary Club Name and
    /// Abbreviation, Division, Country (abbreviations), and the Foil, Epee and Saber Referee
    /// Ratings (texts of the authority's ratings; an unknown one is a warning and leaves the
    /// rating as it was). The referee is the database's person of that member number, else of
    /// that name, else a new person. Import makes them referees of the tournament (one already
    /// refereeing takes the new details) and saves.
    /// </summary>
    public class ImportRefereePresenter : CsvImportPresenter<Person>
    {
        private const int kMiddle = 3, kSuffix = 4, kNick = 5, kGender = 6,
                          kClub = 7, kClubAbbr = 8, kMemberNum = 9, kDivision = 10, kCountry = 11, kFoil = 12;

        private static readonly Weapon[] s_weapons = { Weapon.Foil, Weapon.Epee, Weapon.Saber };
        private static readonly StringCode[] s_badRating = { StringCode.FoilRefRatingUnknown_XYZ, StringCode.EpeeRefRatingUnknown_XYZ, StringCode.SabreRefRatingUnknown_XYZ };

        private readonly IAuthorityData m_authData;
        private readonly Dictionary<Person, List<Action>> m_changes = new Dictionary<Person, List<Action>>();
        private readonly List<Referee> m_imported = new List<Referee>();

        public ImportRefereePresenter(IUnitOfWork uow, Authority auth)
            : base(uow, auth)
        {
            m_authData = AuthDataFactory.GetAuthData(auth);
            StringCode[] codes =
            {
                StringCode.Fencer_Last_Name, StringCode.Fencer_First_Name, StringCode.Fencer_Full_Name, StringCode.Fencer_Middle_Name,
                StringCode.Fencer_Suffix, StringCode.Fencer_Nickname, StringCode.Fencer_Gender, StringCode.Fencer_Primary_Club_Name,
                StringCode.Fencer_Primary_Abbrev, StringCode.Fencer_Team_Number, StringCode.Parse_Division, StringCode.Parse_Country,
                StringCode.Foil_Referee_Rating, StringCode.Epee_Referee_Rating, StringCode.Sabre_Referee_Rating
            };
            for (int i = 0; i < codes.Length; i++)
                Field(i, codes[i]);
        }

        /// <summary>
        /// The tournament the referees join.
        /// </summary>
        public Tournament Tournament { get; set; }

        /// <summary>
        /// The referees the last Import made or took again.
        /// </summary>
        public IEnumerable<Referee> Imported
        {
            get { return m_imported; }
        }

        /// <summary>
        /// Makes the people read referees of the tournament, with the details the file gives, and
        /// saves; the number imported.
        /// </summary>
        public override int Import()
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
            m_changes.Clear();
            return m_imported.Count;
        }

        protected override void CheckColumns()
        {
            CheckNameColumns(kMemberNum);
        }

        protected override bool ReadRow(IList<string> f, long line)
        {
            string last, first, num = f[kMemberNum];
            ReadName(f, out last, out first);

            Person p = num.Length > 0 ? FindByNumber(num) : null;
            if (p == null)
            {
                if (!HasName(last, first, num, line))
                    return true;
                p = FindByName(last, first, null) ?? MakePerson(f, last, first, num, line);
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
                    AddMessage(s_badRating[i], text, line);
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
                    AddMessage(StringCode.DivisionUnknown_XYZ, div, line);
                else
                    changes.Add(() => p.Division = d);
            }
            if (country.Length > 0)
            {
                Country c = IoC.Resolve<ICountryRepository>().GetByAbbr(UnitOfWork, country);
                if (c == null)
                    AddMessage(StringCode.CountryCodeUnknown_XYZ, country, line);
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
            else if (IsNamed(kGender))
                AddMessage(StringCode.FencerInvalidGender_XYZ, f[kGender], line);

            string club = f[kClub];
            if (club.Length > 0)
                p.Club1 = IoC.Resolve<IClubRepository>().GetByName(UnitOfWork, club).FirstOrDefault() ?? NewClub(club, f[kClubAbbr]);
            if (num.Length > 0 && m_auth != null)
                p.Memberships.Add(new Membership(m_auth) { MemberNum = num });
            m_newObjects.Add(p);
            return p;
        }
    }
}
