using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Edits a club (EditClubForm): a new one (id 0) or one of the database, on the caller's unit
    /// of work. A club needs a name and an abbreviation, neither like the "Unattached" / "UNAT"
    /// that stand for no club, and a member number no other club has. OnAcceptChanges saves, so
    /// that a new club has its ID for the caller.
    /// </summary>
    public class EditClubPresenter : UowPresenter
    {
        private const string kReservedName = "unattach";
        private const string kReservedAbbr = "UNAT";

        private readonly FencingClub m_club;
        private readonly bool m_isNew;
        private readonly Authority m_auth;
        private readonly IAuthorityData m_authData;

        public EditClubPresenter(IUnitOfWork uow, long clubID, IAuthorityData authData)
            : base(uow)
        {
            m_authData = authData;
            m_auth = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, authData.AuthAbbr);
            m_isNew = clubID == 0;
            if (m_isNew)
                m_club = new FencingClub { Country = m_auth == null ? null : m_auth.Country };
            else
                m_club = IoC.Resolve<IClubRepository>().GetByID(UnitOfWork, clubID);
            if (m_club == null)
                throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
        }

        public FencingClub Club
        {
            get { return m_club; }
        }

        /// <summary>
        /// The authority's divisions, by name; none when it has no divisions.
        /// </summary>
        public IEnumerable<Division> Divisions
        {
            get
            {
                if (!m_authData.HasDivisions)
                    return new Division[0];
                return IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, m_auth);
            }
        }

        public IEnumerable<Country> Countries
        {
            get { return IoC.Resolve<ICountryRepository>().GetAll(UnitOfWork).OrderBy(c => c.Name).ToList(); }
        }

        /// <summary>
        /// Checks the values (FTValidationException: ClubMissingName, ClubReservedName,
        /// ClubMissingAbbr, ClubReservedAbbr, ClubDuplicateMembershipNumber), puts them in the club
        /// and saves it.
        /// </summary>
        public void OnAcceptChanges(string name, string abbr, string location, string memberNum, Division div, Country country)
        {
            name = (name ?? "").Trim();
            abbr = (abbr ?? "").Trim();
            memberNum = (memberNum ?? "").Trim();
            if (name.Length == 0)
                throw new FTValidationException(FTErrorCode.ClubMissingName);
            if (name.StartsWith(kReservedName, StringComparison.OrdinalIgnoreCase))
                throw new FTValidationException(FTErrorCode.ClubReservedName);
            if (abbr.Length == 0)
                throw new FTValidationException(FTErrorCode.ClubMissingAbbr);
            if (abbr.StartsWith(kReservedAbbr, StringComparison.OrdinalIgnoreCase))
                throw new FTValidationException(FTErrorCode.ClubReservedAbbr);
            if (memberNum.Length > 0 && IoC.Resolve<IClubRepository>().GetAll(UnitOfWork)
                    .Any(c => c != m_club && string.Equals(c.MemberNum, memberNum, StringComparison.OrdinalIgnoreCase)))
                throw new FTValidationException(FTErrorCode.ClubDuplicateMembershipNumber);

            m_club.Name = name;
            m_club.Abbreviation = abbr;
            m_club.Location = (location ?? "").Trim();
            m_club.MemberNum = memberNum;
            m_club.Division = div;
            m_club.Country = country;
            if (m_isNew)
                IoC.Resolve<IClubRepository>().Add(UnitOfWork, m_club);
            UnitOfWork.Save();
        }
    }
}
