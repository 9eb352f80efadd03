using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.UI.Reports
{
    /// <summary>
    /// The changes made to an event under FIE rules that need a reason on record, with the
    /// reason the operator gave.
    /// </summary>
    class FIEChangeReport
    {
        private const string kDocumentNumber = "FE_FIE_0004";

        private readonly ReportHeader m_header;
        private readonly List<string> m_changes = new List<string>();
        private string[] m_reason = new string[0];

        public FIEChangeReport(FencingEvent ev)
        {
            m_header = Report.GetEventReportHeader(Properties.Strings.FIEChangeReportForm_ChangesMade, kDocumentNumber, ev);
        }

        /// <summary>
        /// The kind of the changes logged.
        /// </summary>
        public FIEChangeType ChangeType { get; private set; }

        public void LogAbortRound(Round r)
        {
            ChangeType = FIEChangeType.AbortedRound;
            m_changes.Add(Properties.Strings.FIEChangeReport_AbortedRound + ": " + RoundNameBuilder.Build(r));
        }

        public void LogUnfinishEvent(FencingEvent ev)
        {
            ChangeType = FIEChangeType.UnfinishedEvent;
            m_changes.Add(Properties.Strings.FIEChangeReport_UnfinishedEvent + ": " + EventNameBuilder.Build(ev));
        }

        public ReportHeader Header
        {
            get { return m_header; }
        }

        public string[] Changes
        {
            get { return m_changes.ToArray(); }
        }

        public string[] Reason
        {
            get { return m_reason; }
            set { m_reason = value ?? new string[0]; }
        }

        /// <summary>
        /// True when the report shows changes already made, with their stored reason.
        /// </summary>
        public bool ReadOnly { get; set; }
    }
}
