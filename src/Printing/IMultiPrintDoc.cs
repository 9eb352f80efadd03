using System.Drawing.Printing;

namespace ValneTix.UI.Printing
{
    /// <summary>
    /// A document that MultiDocPrintDocument can print as one part of a longer print job.
    /// </summary>
    interface IMultiPrintDoc
    {
        void MultiDocBeginPrint(PrintEventArgs e);
        void MultiDocPrePrintPage(QueryPageSettingsEventArgs ev);
        void MultiDocPrintPage(PrintPageEventArgs ev);
    }
}
