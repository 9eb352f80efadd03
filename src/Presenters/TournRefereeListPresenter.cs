using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The tournament's referees (TournRefereeListForm): people added from the database,
    /// their names, affiliations and ratings edited in the grid, and referees removed while no
    /// round uses them. Every change is saved as it is made.
    /// </summary>
    public class TournRefereeListPresenter : HasPersonGridPresenter, IRefRatingEditor
    {
        private readonly ITournRefListView m_view;
        private readonly Tournament m_tourn;
        private readonly IAuthorityData m_authData;

        /// <summary>
        /// uow is the caller's unit of work, or null for one of the presenter's own.
        /// </summary>
        public TournRefereeListPresenter(IUnitOfWork uow, ITournRefListView view, long tournID)
            : base(uow, view)
        {
            m_view = view;
            m_tourn = IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID);
            if (m_tourn == null)
                throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
            m_authData = AuthDataFactory.GetAuthData(m_tourn.Authority);
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        /// <summary>
        /// The rules of the tournament's authority.
        /// </summary>
        public IAuthorityData AuthData
        {
            get { return m_authData; }
        }

        /// <summary>
        /// The clubs of the database, by name.
        /// </summary>
        public IEnumerable<FencingClub> OnGetClubs()
        {
            return IoC.Resolve<IClubRepository>().GetAll(UnitOfWork).OrderBy(c => c.Name).ToList();
        }

        /// <summary>
        /// The countries, by abbreviation or by name.
        /// </summary>
        public IEnumerable<Country> OnGetCountries(bool bByAbbreviation)
        {
            IList<Country> all = IoC.Resolve<ICountryRepository>().GetAll(UnitOfWork);
            return (bByAbbreviation ? all.OrderBy(c => c.Abbreviation) : all.OrderBy(c => c.Name)).ToList();
        }

        /// <summary>
        /// The divisions of the authority, by name (none for an authority without divisions).
        /// </summary>
        public IEnumerable<Division> OnGetDivisions(string authAbbr)
        {
            Authority auth = RefRatingEditing.GetAuthority(UnitOfWork, authAbbr);
            if (auth == null)
                return new List<Division>();
            return IoC.Resolve<IDivisionRepository>().GetByAuthority(UnitOfWork, auth).OrderBy(d => d.Name).ToList();
        }

        /// <summary>
        /// Makes the people referees of the tournament. A person already refereeing is told of;
        /// on OK the referee takes the person's details again, on Cancel adding stops.
        /// </summary>
        public void OnAddReferees(IEnumerable<Person> people)
        {
            List<Referee> added = RefereeAdding.AddReferees(m_tourn, people, m_view.WarnRefereeAlreadyInTournament, true);
            if (added.Count == 0)
                return;
            OnSaveChanges();
            m_view.UpdateAfterRefereesAdded(added);
        }

        /// <summary>
        /// Takes the referee out of the tournament and saves; false (and nothing removed) while a
        /// round of an event lists the referee.
        /// </summary>
        public bool OnRemoveReferee(Referee r)
        {
            if (RefereeAdding.IsInUse(m_tourn, r))
                return false;
            m_tourn.Referees.Remove(r);
            OnSaveChanges();
            return true;
        }

        /// <summary>
        /// The referee takes the person's affiliations and ratings again after an edit.
        /// </summary>
        public void OnEditRefereeComplete(Referee r)
        {
            r.Snapshot();
        }

        public override void OnAcceptPersonChange(Person per)
        {
            OnSaveChanges();
        }

        public void OnSaveChanges()
        {
            UnitOfWork.Save();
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
