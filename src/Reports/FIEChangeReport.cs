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

        // --- Pool referees (issue 12) ---

        /// <summary>
        /// Logs the pool's referees that change (poolDesc names the pool): a referee taken off is
        /// deleted, any other change a referee changed.
        /// </summary>
        public void LogPoolRefereeChange(Referee oldRef1, Referee oldRef2, Referee newRef1, Referee newRef2, string poolDesc)
        {
            LogRefereeSlot(oldRef1, newRef1, poolDesc);
            LogRefereeSlot(oldRef2, newRef2, poolDesc);
        }

        private void LogRefereeSlot(Referee oldRef, Referee newRef, string where)
        {
            if (oldRef == newRef)
                return;
            ChangeType = FIEChangeType.RefereeChanged;
            string oldName = oldRef == null ? Properties.Strings.General_NoneParens : NameBuilder.BuildName(oldRef, true);
            if (newRef == null)
                m_changes.Add(Properties.Strings.FIEChangeReport_RefereeDeleted + ": " + where + ": " + oldName);
            else
                m_changes.Add(Properties.Strings.FIEChangeReport_RefereeChanged + ": " + where + ": " + oldName + " -> " + NameBuilder.BuildName(newRef, true));
        }

        // --- end of pool referees ---
    }
}
