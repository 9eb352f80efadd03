using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What the seeding wizard's presenter asks of its view: show a page, and edit a new point list.
    /// </summary>
    public interface ISeedingWizardView
    {
        /// <summary>
        /// Shows the page of the state and tells how the user left it.
        /// </summary>
        WizardAction ShowWizardPage(SeedingWizardState curState, bool bAllowBack);

        /// <summary>
        /// A new point list the user named, or null when cancelled.
        /// </summary>
        PointList EditNewPointList();
    }
}
