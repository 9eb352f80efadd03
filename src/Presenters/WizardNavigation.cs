using System;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Carries a wizard page's Back button to the presenter that runs the wizard: the page calls
    /// RequestBack as it closes, and the presenter takes the request once the page has returned.
    /// Kept per thread, as each UI thread shows its own wizard.
    /// </summary>
    public static class WizardNavigation
    {
        [ThreadStatic]
        private static bool s_backRequested;

        public static void RequestBack()
        {
            s_backRequested = true;
        }

        /// <summary>
        /// True when the last page closed with Back; clears the request.
        /// </summary>
        public static bool TakeBackRequest()
        {
            bool back = s_backRequested;
            s_backRequested = false;
            return back;
        }
    }
}
