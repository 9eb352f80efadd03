using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The view's side of a long piece of model work: the wait cursor, and the unit of work the
    /// dialogs it opens share.
    /// </summary>
    public interface IResponder
    {
        void SetWaitCursor(bool bWait);

        IUnitOfWork UnitOfWork { get; }
    }
}
