/*
 * Prints a queue of sub-documents back to back as one print job. Each one is started with
 * MultiDocBeginPrint when reached, gets MultiDocPrePrintPage and MultiDocPrintPage for each page,
 * and is replaced by the next once it reports no more pages.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ValneTix.UI.Printing
{
    internal class MultiDocPrintDocument : PrintDocument
    {
        private IMultiPrintDoc m_curDoc;
        private PrintEventArgs m_printEventArgs;
        /// <summary>
        /// Documents are dequeued as printing reaches them, so one print run empties the queue.
        /// </summary>
        private Queue<IMultiPrintDoc> m_documents = new Queue<IMultiPrintDoc>();

        public MultiDocPrintDocument()
        {
            DocumentName = Properties.Strings.MultiDocPrintDocument_MultipleDocuments;
        }

        public void AddDocument(IMultiPrintDoc doc)
        {
            m_documents.Enqueue(doc);
        }

        public int NumDocuments
        {
            get { return m_documents.Count; }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            m_curDoc = null;
            m_printEventArgs = e;
            StartNextDocument();
            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev)
        {
            // Portrait is the default; the current document may change it.
            ev.PageSettings.Landscape = false;
            if (m_curDoc != null)
            {
                m_curDoc.MultiDocPrePrintPage(ev);
            }
            base.OnQueryPageSettings(ev);
        }

        protected override void OnPrintPage(PrintPageEventArgs ev)
        {
            // Cleared first, so a document that leaves it untouched counts as finished, and an
            // empty queue yields one blank page.
            ev.HasMorePages = false;
            if (m_curDoc != null)
            {
                m_curDoc.MultiDocPrintPage(ev);
            }
            if (!ev.HasMorePages)
            {
                StartNextDocument();
                if (m_curDoc != null)
                {
                    ev.HasMorePages = true;
                }
            }
        }

        private void StartNextDocument()
        {
            if (m_documents.Count > 0)
            {
                m_curDoc = m_documents.Dequeue();
                m_curDoc.MultiDocBeginPrint(m_printEventArgs);
            }
            else
            {
                m_curDoc = null;
            }
        }
    }
}
