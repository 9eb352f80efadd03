using System.Drawing.Printing;
using ValneTix.Model.Core;

namespace ValneTix.UI.Printing
{
    /// <summary>
    /// Draws pool sheets, one page at a time: a pool's grid page, then its bouts page when the
    /// grid page leaves no room for them; or the same pages blank.
    /// </summary>
    interface IPrintPoolRenderer
    {
        void Initialize(PrintPageEventArgs ppea, bool bPreview);

        /// <summary>
        /// True when the pool's bouts need a second page.
        /// </summary>
        bool DrawFirstPage(PoolData pool, string tournName, string eventName, string eventDate, string eventCode);

        bool DrawBlankFirstPage(BlankPoolSheetOptions bpOpts);

        void DrawSecondPage(PoolData pool, string tournName, string eventName, string eventDate, string eventCode);

        void DrawBlankSecondPage(BlankPoolSheetOptions bpOpts);
    }
}
