namespace ValneTix.UI
{
    /// <summary>
    /// A writer of an event's final results in the French federation's file format, which
    /// GridManager.Save can be given. Its callers pass none so far (ABCIndividualResultsForm
    /// passes null), so it holds nothing beyond the grid writer's cell rules.
    /// </summary>
    class FFFWriter : GridWriter
    {
    }
}
