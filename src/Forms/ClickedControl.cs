namespace ValneTix.UI.Forms
{
    /// <summary>
    /// What the user asked the team competitor list to do, passed to the event visitor that
    /// carries it out.
    /// </summary>
    internal enum ClickedControl
    {
        AddCompetitor,
        PrintPasses
    }
}
