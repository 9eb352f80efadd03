using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Chooses the referees of a round (RoundRefereesForm) among the tournament's referees, on
    /// the caller's unit of work; for the registration round (RoundNum 0) they are the event's
    /// referees. People added to the tournament's referees here are saved at once; the round's
    /// list is saved on OK.
    /// </summary>
    public class RoundRefereesPresenter : UowPresenter, IRefRatingEditor
    {
        private readonly IRoundRefsView m_view;
        private readonly Round m_round;
        private readonly IAuthorityData m_authData;

        public RoundRefereesPresenter(IUnitOfWork uow, IRoundRefsView view, Round r)
            : base(uow)
        {
            m_view = view;
            m_round = r;
            m_authData = AuthDataFactory.GetAuthData(ParentEvent.Authority ?? Tournament.Authority);
        }

        public FencingEvent ParentEvent
        {
            get { return m_round.ParentEvent; }
        }

        public Tournament Tournament
        {
            get { return ParentEvent.ParentTournament; }
        }

        public IAuthorityData AuthData
        {
            get { return m_authData; }
        }

        public bool ShowDivisions
        {
            get { return m_authData.HasDivisions; }
        }

        /// <summary>
        /// The event's weapon, whose ratings are shown.
        /// </summary>
        public Weapon Weapon
        {
            get { return ParentEvent.Weapon; }
        }

        /// <summary>
        /// True once the round (or the event) is finished.
        /// </summary>
        public bool ReadOnly
        {
            get { return m_round.Finished || ParentEvent.IsFinished; }
        }

        /// <summary>
        /// The tournament's referees not in the round.
        /// </summary>
        public IEnumerable<Referee> TournRefs
        {
            get { return Tournament.Referees.Where(r => !m_round.RoundRefs.Contains(r)).ToList(); }
        }

        public IEnumerable<Referee> RoundRefs
        {
            get { return m_round.RoundRefs; }
        }

        /// <summary>
        /// False for a referee assigned to a pool or bout of the round.
        /// </summary>
        public bool CanRemoveRef(Referee r)
        {
            return !m_round.IsRefereeAssigned(r);
        }

        /// <summary>
        /// Makes the people referees of the tournament and saves; the view shows the new ones. A
        /// person already refereeing is told of (Cancel stops adding).
        /// </summary>
        public void OnAddRefereesToTournament(IEnumerable<Person> people)
        {
            List<Referee> added = RefereeAdding.AddReferees(Tournament, people, m_view.WarnRefereeAlreadyInTournament, false);
            UnitOfWork.Save();
            if (added.Count > 0)
                m_view.UpdateAfterRefereesAdded(added);
        }

        /// <summary>
        /// The round's referees become these, in this order, and are saved.
        /// </summary>
        public void OnSaveChanges(List<Referee> refs)
        {
            if (ReadOnly)
                return;
            m_round.RoundRefs.Clear();
            m_round.RoundRefs.AddRange(refs.Distinct());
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
