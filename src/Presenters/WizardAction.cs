namespace ValneTix.Presenters
{
    /// <summary>
    /// How a wizard page was left: on to the next page (or back, see WizardNavigation), finished,
    /// or cancelled.
    /// </summary>
    public enum WizardAction
    {
        Continue,
        Finish,
        Cancel
    }
}
