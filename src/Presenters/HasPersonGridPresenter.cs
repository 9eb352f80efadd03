using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The part of a presenter that PersonGridUtil needs for a grid of people: the name and club
    /// checks of a cell edit, the similar people to ask about, the edit of a person in
    /// EditPersonForm, and the acceptance of a changed person (saved by the subclass).
    /// </summary>
    public abstract class HasPersonGridPresenter : UowPresenter
    {
        private readonly IHasPersonGridView m_view;

        protected HasPersonGridPresenter(IUnitOfWork uow, IHasPersonGridView view)
            : base(uow)
        {
            m_view = view;
        }

        /// <summary>
        /// Raises FTValidationException for a missing first or last name.
        /// </summary>
        public void ValidateName(string firstName, string lastName)
        {
            PersonRules.ValidateName(firstName, lastName);
        }

        /// <summary>
        /// Raises FTValidationException when both club names are the same club.
        /// </summary>
        public void ValidateClubs(string club1Name, string club2Name)
        {
            PersonRules.ValidateClubs(club1Name, club2Name);
        }

        /// <summary>
        /// The people of the database who may be the one named, other than the person with the
        /// id excludeID.
        /// </summary>
        public IEnumerable<Person> GetSimilarPeople(string firstName, string lastName, string nickName, long excludeID)
        {
            return IoC.Resolve<IPersonRepository>().GetSimilarPeople(UnitOfWork, firstName, lastName, nickName, excludeID);
        }

        /// <summary>
        /// Edits the person in EditPersonForm, on this presenter's unit of work, and shows the
        /// person again when the user pressed OK; arg goes back to the view (the grid row).
        /// </summary>
        public void OnEditPerson(Person per, object arg)
        {
            long id = per.ID;
            if (m_view.EditPersonDetails(ref id))
                m_view.UpdatePersonAfterEdit(per, arg);
        }

        /// <summary>
        /// Takes in a person changed in a cell of the grid (and saves it).
        /// </summary>
        public abstract void OnAcceptPersonChange(Person per);
    }
}
