using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A form with a grid of people (competitor list, team, referee list), as its
    /// HasPersonGridPresenter sees it.
    /// </summary>
    public interface IHasPersonGridView
    {
        /// <summary>
        /// Opens EditPersonForm on the person with the id (0 for a new person) and sets id to the
        /// person edited; true when the user pressed OK.
        /// </summary>
        bool EditPersonDetails(ref long id);

        /// <summary>
        /// Shows the person again after an edit; arg is what the caller passed to OnEditPerson
        /// (the grid row).
        /// </summary>
        void UpdatePersonAfterEdit(Person per, object arg);
    }
}
