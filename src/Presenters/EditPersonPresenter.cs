using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Edits one person (EditPersonForm): a new one (id 0), given the default country, division
    /// and club, or one of the database. The form checks the values first (ValidateName,
    /// ValidateClubs, ValidateMemberNum, GetSimilarPeople), then copies them into Person and sets
    /// the ratings and memberships through this presenter; OnAcceptChanges adds a new person to
    /// the unit of work and saves it, so the person then has its ID.
    /// </summary>
    public class EditPersonPresenter : UowPresenter, IWeaponRatingEditor
    {
        private readonly IEditPersonView m_view;
        private readonly Person m_person;
        private readonly bool m_isNew;
        private readonly Authority m_defaultAuth;
        private readonly List<string> m_membershipsAsRead;
        private bool m_ratingsOrMembershipsChanged;

        /// <summary>
        /// uow is the caller's unit of work (null for one of its own). The defaults are given as
        /// the preferences keep them: abbreviations, the division as "authority|division" and the
        /// club's id (0 for none). The tournament's authority, when there is one, is the default
        /// authority.
        /// </summary>
        public EditPersonPresenter(IEditPersonView view, IUnitOfWork uow, long id, Tournament t,
                                   string defAuthAbbr, string defCountryAbbr, string defDivAbbr, long defClubID)
            : base(uow)
        {
            m_view = view;
            IAuthorityRepository auths = IoC.Resolve<IAuthorityRepository>();
            m_defaultAuth = (t == null ? null : t.Authority) ?? auths.GetByAbbr(UnitOfWork, defAuthAbbr)
                            ?? auths.GetAll(UnitOfWork).FirstOrDefault();

            m_isNew = id == 0;
            if (m_isNew)
            {
                m_person = new Person();
                m_person.Country = IoC.Resolve<ICountryRepository>().GetByAbbr(UnitOfWork, defCountryAbbr);
                if (!string.IsNullOrEmpty(defDivAbbr))
                    m_person.Division = IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(UnitOfWork, defDivAbbr);
                if (defClubID != 0)
                    m_person.Club1 = IoC.Resolve<IClubRepository>().GetByID(UnitOfWork, defClubID);
            }
            else
            {
                m_person = IoC.Resolve<IPersonRepository>().GetByID(UnitOfWork, id);
                if (m_person == null)
                    throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
            }
            // The form edits the person's own Membership objects, so they are compared by value.
            m_membershipsAsRead = MembershipValues(m_person.Memberships);
        }

        public Person Person
        {
            get { return m_person; }
        }

        public IEnumerable<Authority> Authorities
        {
            get { return IoC.Resolve<IAuthorityRepository>().GetAll(UnitOfWork); }
        }

        /// <summary>
        /// The authority a new membership or club is for, unless the user picks another.
        /// </summary>
        public Authority DefaultAuthority
        {
            get { return m_defaultAuth; }
        }

        public IAuthorityData DefaultAuthData
        {
            get { return AuthDataFactory.GetAuthData(m_defaultAuth); }
        }

        /// <summary>
        /// The divisions of the authority with the abbreviation, by name.
        /// </summary>
        public IEnumerable<Division> GetDivisionList(string authAbbr)
        {
            Authority auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, authAbbr);
            return IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, auth);
        }

        /// <summary>
        /// The countries, by name or by abbreviation.
        /// </summary>
        public IEnumerable<Country> OnGetCountryList(bool byAbbreviation)
        {
            IList<Country> all = IoC.Resolve<ICountryRepository>().GetAll(UnitOfWork);
            return byAbbreviation ? all.OrderBy(c => c.Abbreviation).ToList() : all.OrderBy(c => c.Name).ToList();
        }

        public IEnumerable<FencingClub> OnGetClubList()
        {
            return IoC.Resolve<IClubRepository>().GetAll(UnitOfWork).OrderBy(c => c.Name).ToList();
        }

        #region Checks

        public void ValidateName(string firstName, string lastName)
        {
            PersonRules.ValidateName(firstName, lastName);
        }

        /// <summary>
        /// Raises FTValidationException (PersonClubMatchError) when both clubs are the same.
        /// </summary>
        public void ValidateClubs(FencingClub club1, FencingClub club2)
        {
            if (club1 != null && club1 == club2)
                throw new FTValidationException(FTErrorCode.PersonClubMatchError);
        }

        /// <summary>
        /// Raises FTValidationException (PersonDuplicateMembershipNumber) when another person
        /// holds the number under the authority. An empty number is allowed: it drops the
        /// membership.
        /// </summary>
        public void ValidateMemberNum(Authority auth, string memberNum)
        {
            string num = (memberNum ?? "").Trim();
            if (num.Length == 0)
                return;
            if (IoC.Resolve<IPersonRepository>().GetByMemberNum(UnitOfWork, auth, num).Any(p => p != m_person))
                throw new FTValidationException(FTErrorCode.PersonDuplicateMembershipNumber);
        }

        /// <summary>
        /// The other people of the database who may be the one named; none for a person of the
        /// database whose name is unchanged.
        /// </summary>
        public IEnumerable<Person> GetSimilarPeople(string firstName, string lastName, string nickName)
        {
            if (!m_isNew && SameText(firstName, m_person.FirstName) && SameText(lastName, m_person.LastName)
                && SameText(nickName, m_person.NickName))
                return new Person[0];
            return IoC.Resolve<IPersonRepository>().GetSimilarPeople(UnitOfWork, firstName, lastName, nickName, m_person.ID);
        }

        /// <summary>
        /// True when any of the values differs from the person's.
        /// </summary>
        public bool HasChanges(string firstName, string lastName, string middle, string suffix, string nickName, bool isMale,
                                  DateTime? birthDate, FencingClub club1, FencingClub club2, Division div, Country country)
        {
            Person p = m_person;
            return !SameText(firstName, p.FirstName) || !SameText(lastName, p.LastName) || !SameText(middle, p.MiddleName)
                   || !SameText(suffix, p.Suffix) || !SameText(nickName, p.NickName) || isMale != p.IsMale
                   || birthDate != p.BirthDate || club1 != p.Club1 || club2 != p.Club2 || div != p.Division || country != p.Country;
        }

        #endregion

        #region Ratings

        public WeaponRating OnGetWeaponRating(Person per, Weapon weapon, Authority auth)
        {
            return per.GetWeaponRating(weapon, auth);
        }

        public void OnSetWeaponRating(WeaponRating rating)
        {
            WeaponRating old = m_person.GetWeaponRating(rating.Weapon, rating.Authority);
            if (old != null && old.ToString() == rating.ToString())
                return;
            m_person.SetWeaponRating(rating);
            m_ratingsOrMembershipsChanged = true;
        }

        /// <summary>
        /// Sets the rating the text gives under the authority (clears it for unrated text).
        /// </summary>
        public void OnSetWeaponRating(Weapon weapon, string text, Authority auth)
        {
            WeaponRating rating = AuthDataFactory.GetAuthData(auth).WeaponRatingFactory.Create(weapon, text, auth);
            if (rating == null)
                OnClearWeaponRating(weapon, auth);
            else
                OnSetWeaponRating(rating);
        }

        public void OnClearWeaponRating(Weapon weapon, Authority auth)
        {
            if (m_person.GetWeaponRating(weapon, auth) == null)
                return;
            m_person.ClearWeaponRating(weapon, auth);
            m_ratingsOrMembershipsChanged = true;
        }

        public WeaponRating OnCreateWeaponRating(IWeaponRatingFactory factory, Weapon weapon, string text)
        {
            Authority auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, factory.AuthAbbr);
            return factory.Create(weapon, text, auth);
        }

        public RefRating GetRefRating(Weapon weapon, Authority auth)
        {
            return m_person.GetRefRating(weapon, auth);
        }

        /// <summary>
        /// Sets the referee rating the text names; raises FTValidationException for text the
        /// factory doesn't know.
        /// </summary>
        public void SetRefRating(IRefRatingFactory factory, Weapon weapon, string text, Authority auth)
        {
            RefRating rating = factory.Create(weapon, text, auth);
            RefRating old = m_person.GetRefRating(weapon, auth);
            if (old != null && old.ToString() == rating.ToString())
                return;
            m_person.SetRefRating(rating);
            m_ratingsOrMembershipsChanged = true;
        }

        public void ClearRefRating(Weapon weapon, Authority auth)
        {
            if (m_person.GetRefRating(weapon, auth) == null)
                return;
            m_person.ClearRefRating(weapon, auth);
            m_ratingsOrMembershipsChanged = true;
        }

        #endregion

        #region Clubs, memberships, saving

        /// <summary>
        /// Lets the user make a new club and chooses it as club 1.
        /// </summary>
        public void OnNewClub1()
        {
            NewClub(1);
        }

        /// <summary>
        /// Lets the user make a new club and chooses it as club 2.
        /// </summary>
        public void OnNewClub2()
        {
            NewClub(2);
        }

        private void NewClub(int clubNum)
        {
            long id = m_view.EditNewClub();
            if (id == 0)
                return;
            FencingClub club = IoC.Resolve<IClubRepository>().GetByID(UnitOfWork, id);
            if (club != null)
                m_view.UpdateClubList(club, clubNum);
        }

        /// <summary>
        /// Gives the person these memberships, in this order; one with an empty number is dropped.
        /// </summary>
        public void OnUpdateMemberships(List<Membership> memberships)
        {
            List<Membership> kept = memberships.Where(m => !string.IsNullOrWhiteSpace(m.MemberNum)).ToList();
            foreach (Membership m in kept)
                m.MemberNum = m.MemberNum.Trim();
            m_person.Memberships.Clear();
            m_person.Memberships.AddRange(kept);
            if (!MembershipValues(kept).SequenceEqual(m_membershipsAsRead))
                m_ratingsOrMembershipsChanged = true;
        }

        private static List<string> MembershipValues(IEnumerable<Membership> memberships)
        {
            return memberships.Select(m => string.Format("{0}|{1}|{2:o}", m.Authority == null ? 0 : m.Authority.ID, m.MemberNum,
                                                         m.ExpirationDate)).ToList();
        }

        /// <summary>
        /// Adds a new person to the unit of work and saves the unit of work when anything was
        /// changed (changed: HasChanges' answer for the person's own fields).
        /// </summary>
        public void OnAcceptChanges(bool changed)
        {
            if (m_isNew)
                IoC.Resolve<IPersonRepository>().Add(UnitOfWork, m_person);
            if (m_isNew || changed || m_ratingsOrMembershipsChanged)
                UnitOfWork.Save();
        }

        #endregion

        private static bool SameText(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.CurrentCulture);
        }
    }
}
