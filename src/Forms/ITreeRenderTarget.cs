using System.Drawing;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Where EliminationTreeRenderer draws a tableau (the tree panel, a printed page): what to
    /// show, the fonts, and the hooks called before each bout and competitor is drawn.
    /// </summary>
    internal interface ITreeRenderTarget
    {
        Font NameFont { get; }
        Font RefereeFont { get; }
        Font AffilFont { get; }
        int NameOffsetX { get; }
        bool ReadOnly { get; }
        bool DrawRatings { get; }
        bool DrawClubs { get; }
        bool DrawDivisions { get; }
        bool DrawCountries { get; }
        bool DrawBoutNums { get; }
        bool DrawBoutIDs { get; }
        bool DrawTimes { get; }
        bool DrawBoutStripNums { get; }
        bool DrawReferees { get; }
        bool DrawFlags { get; }

        /// <summary>
        /// Called before the bout's winner line is drawn at (x, y); the brush to fill a pending
        /// bout's line with, or null.
        /// </summary>
        Brush PreDrawBout(ElimBoutViewModel bout, int x, int y, bool editable);

        /// <summary>
        /// The brush to highlight the competitor's name with, or null.
        /// </summary>
        Brush PreDrawCompetitor(CompetitorViewModel c);
    }
}
