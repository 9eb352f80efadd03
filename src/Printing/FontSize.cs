namespace ValneTix.UI.Printing
{
    /// <summary>
    /// The print sizes of ReportPrintOptionsForm's font list, by their place in it.
    /// </summary>
    public enum FontSize
    {
        Normal = 0,
        Bigger = 1,
        Biggest = 2
    }
}
