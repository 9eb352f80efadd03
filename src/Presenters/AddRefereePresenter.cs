using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Finds people in the database to make referees of a tournament (AddRefereeForm), on the
    /// caller's unit of work: by name, member number, club, division, country and referee rating
    /// under the tournament's authority, at most a given number of them.
    /// </summary>
    public class AddRefereePresenter : UowPresenter, IRefRatingEditor
    {
        private readonly Tournament m_tourn;
        private readonly IAuthorityData m_authData;

        public AddRefereePresenter(IUnitOfWork uow, Tournament t)
            : base(uow)
        {
            m_tourn = t;
            m_authData = AuthDataFactory.GetAuthData(t.Authority);
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        public IAuthorityData AuthData
        {
            get { return m_authData; }
        }

        public IEnumerable<FencingClub> OnGetClubs()
        {
            return IoC.Resolve<IClubRepository>().GetAll(UnitOfWork).OrderBy(c => c.Name).ToList();
        }

        public IEnumerable<Country> OnGetCountries()
        {
            return IoC.Resolve<ICountryRepository>().GetAll(UnitOfWork).OrderBy(c => c.Abbreviation).ToList();
        }

        /// <summary>
        /// The divisions of the tournament's authority, by name.
        /// </summary>
        public IEnumerable<Division> OnGetDivisions()
        {
            if (m_tourn.Authority == null || !m_authData.HasDivisions)
                return new List<Division>();
            return IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, m_tourn.Authority).OrderBy(d => d.Name).ToList();
        }

        /// <summary>
        /// The people the criteria ask for, by name; limited is true when there were more than
        /// maxResults (all of them for 0 or less).
        /// </summary>
        public IList<Person> Search(PersonSearchCriteria psc, int maxResults, out bool limited)
        {
            IList<Person> found = IoC.Resolve<IPersonRepository>().Search(UnitOfWork, psc, maxResults <= 0 ? 0 : maxResults + 1);
            limited = maxResults > 0 && found.Count > maxResults;
            return limited ? found.Take(maxResults).ToList() : found;
        }

        public Person GetPerson(long id)
        {
            return IoC.Resolve<IPersonRepository>().GetByID(UnitOfWork, id);
        }

        /// <summary>
        /// True when the person referees at the tournament already.
        /// </summary>
        public bool IsReferee(Person p)
        {
            return m_tourn.FindReferee(p) != null;
        }

        /// <summary>
        /// The person's foil, epee and saber referee ratings ("" for unrated).
        /// </summary>
        public string[] GetRatingTexts(Person p)
        {
            return new[] { Weapon.Foil, Weapon.Epee, Weapon.Saber }.Select(w =>
            {
                RefRating r = p.GetRefRating(w, m_tourn.Authority);
                return r == null ? "" : r.ToString();
            }).ToArray();
        }

        #region IRefRatingEditor

        public RefRating OnGetRefRating(Person per, Weapon weapon, string authAbbr)
        {
            return RefRatingEditing.GetRefRating(UnitOfWork, per, weapon, authAbbr);
        }

        public void OnSetRefRating(Person per, IRefRatingFactory factory, Weapon weapon, string text, string authAbbr)
        {
            RefRatingEditing.SetRefRating(UnitOfWork, per, factory, weapon, text, authAbbr);
        }

        public void OnClearRefRating(Person per, Weapon weapon, string authAbbr)
        {
            RefRatingEditing.ClearRefRating(UnitOfWork, per, weapon, authAbbr);
        }

        public RefRating OnCreateRefRating(IRefRatingFactory factory, Weapon weapon, string text, string authAbbr)
        {
            return RefRatingEditing.CreateRefRating(UnitOfWork, factory, weapon, text, authAbbr);
        }

        public Authority OnGetAuthority(string authAbbr)
        {
            return RefRatingEditing.GetAuthority(UnitOfWork, authAbbr);
        }

        #endregion
    }
}
