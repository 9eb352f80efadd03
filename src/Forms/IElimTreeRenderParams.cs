using System.Drawing;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The sizes and fonts an elimination tableau is drawn with (on screen or printed).
    /// </summary>
    internal interface IElimTreeRenderParams
    {
        int TableWidth { get; }
        int LineHeight { get; }
        int NameDrop { get; }
        int AffilNameDrop { get; }
        int TableSpacingY { get; }
        Font NameFont { get; }
        Font RefereeNameFont { get; }
        Font AffilFont { get; }
        Font BoutNumFont { get; }
        int TableTitleHeight { get; }
        Font TableTitleFont { get; }
        bool DrawAffilsInFirstVisibleTable { get; }
        int ButtonWidth { get; }
        int ButtonHeight { get; }
        int ButtonGapX { get; }
        int ButtonGapY { get; }
    }
}
