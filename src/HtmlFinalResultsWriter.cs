namespace ValneTix.UI
{
    /// <summary>
    /// A writer of an event's final results as HTML pages, which GridManager.Save can be given.
    /// Its callers pass none so far (ABCIndividualResultsForm passes null), so it holds nothing
    /// beyond the grid writer's cell rules.
    /// </summary>
    class HtmlFinalResultsWriter : GridWriter
    {
    }
}
