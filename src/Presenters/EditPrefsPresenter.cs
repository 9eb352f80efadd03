using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The preferences dialog's presenter: the authorities, countries, divisions and clubs it
    /// offers, and the stored defaults among them.
    /// </summary>
    public class EditPrefsPresenter : UowPresenter
    {
        private readonly Authority m_defaultAuth;
        private readonly Country m_defaultCountry;
        private readonly Division m_defaultDivision;
        private readonly FencingClub m_defaultClub;

        /// <summary>
        /// The defaults as the preferences keep them: abbreviations, the division as
        /// "authority|division", and the club's id (0 for none).
        /// </summary>
        public EditPrefsPresenter(string authAbbr, string countryAbbr, string divAbbr, long clubID)
            : base(null)
        {
            m_defaultAuth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, authAbbr);
            m_defaultCountry = IoC.Resolve<ICountryRepository>().GetByAbbr(UnitOfWork, countryAbbr);
            m_defaultDivision = string.IsNullOrEmpty(divAbbr) ? null : IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(UnitOfWork, divAbbr);
            m_defaultClub = clubID == 0 ? null : IoC.Resolve<IClubRepository>().GetByID(UnitOfWork, clubID);
        }

        public IEnumerable<Authority> Authorities
        {
            get { return IoC.Resolve<IAuthorityRepository>().GetAll(UnitOfWork); }
        }

        public IEnumerable<Country> Countries
        {
            get { return IoC.Resolve<ICountryRepository>().GetAll(UnitOfWork).OrderBy(c => c.Abbreviation); }
        }

        public Authority DefaultAuth
        {
            get { return m_defaultAuth; }
        }

        public Country DefaultCountry
        {
            get { return m_defaultCountry; }
        }

        public Division DefaultDivision
        {
            get { return m_defaultDivision; }
        }

        public FencingClub DefaultClub
        {
            get { return m_defaultClub; }
        }

        public IEnumerable<FencingClub> GetClubList()
        {
            return IoC.Resolve<IClubRepository>().GetAll(UnitOfWork).OrderBy(c => c.Name);
        }

        /// <summary>
        /// The divisions of the authority; none without one.
        /// </summary>
        public IEnumerable<Division> GetDivisionList(Authority auth)
        {
            if (auth == null)
                return new Division[0];
            return IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, auth);
        }
    }
}
