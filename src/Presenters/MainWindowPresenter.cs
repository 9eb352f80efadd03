namespace ValneTix.Presenters
{
    /// <summary>
    /// The main window's presenter: it owns the main window's unit of work and the open
    /// tournament.
    /// </summary>
    public class MainWindowPresenter : UowPresenter
    {
        private readonly IMainView m_view;

        public MainWindowPresenter(IMainView view)
            : base(null)
        {
            m_view = view;
        }
    }
}
