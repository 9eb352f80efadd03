using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    /// <summary>
    /// The changes made to an event under FIE rules that need a reason on record, with the
    /// reason the operator gave.
    /// </summary>
    class FIEChangeReport
    {
        private readonly ReportHeader m_header;
        private readonly List<string> m_changes = new List<string>();
        private string[] m_reason = new string[0];

        public FIEChangeReport(FencingEvent ev)
        {
            m_header = Report.GetEventReportHeader(Properties.Strings.FIEChangeReport_EventModificationReport, FIEDocumentNumber.EventChangeReport, ev);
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

        // --- Change logging ---

        /// <summary>
        /// A competitor taken back into the round: unexcluded, unscratched (a no-show) or
        /// unwithdrawn, by the reason the round holds for the competitor.
        /// </summary>
        public void LogUnWDX(Round round, Competitor comp)
        {
            ChangeType = FIEChangeType.UndoWithdrawalExclusion;
            WDXReason? reason = round.GetSeeding().Where(t => t.Item1 == comp).Select(t => t.Item3).FirstOrDefault();
            string text;
            if (reason == WDXReason.Excluded)
                text = Strings.FIEChangeReport_CompetitorUnexcluded;
            else if (reason == WDXReason.NoShow)
                text = Strings.FIEChangeReport_CompetitorUnscratched;
            else
                text = Strings.FIEChangeReport_CompetitorUnwithdrawn;
            m_changes.Add(text + ": " + NameBuilder.BuildName(comp, true) + " (" + RoundNameBuilder.Build(round) + ")");
        }

        /// <summary>
        /// A competitor moved from one pool to another, or swapped with swapWith of the other
        /// pool when it is given.
        /// </summary>
        public void LogMovePoolCompetitor(PoolData src, Competitor comp, PoolData dest, Competitor swapWith)
        {
            ChangeType = FIEChangeType.MovedPoolCompetitor;
            string from = string.Format(Strings.General_PoolNum, src.PoolNum);
            string to = string.Format(Strings.General_PoolNum, dest.PoolNum);
            if (swapWith == null)
                m_changes.Add(string.Format("{0}: {1}: {2} -> {3}", Strings.FIEChangeReport_MoveFencer, NameBuilder.BuildName(comp, true), from, to));
            else
                m_changes.Add(string.Format("{0}: {1} ({2}) <-> {3} ({4})", Strings.FIEChangeReport_SwapFencer,
                    NameBuilder.BuildName(comp, true), from, NameBuilder.BuildName(swapWith, true), to));
        }

        /// <summary>
        /// A referee of a pool replaced or removed; each of the pool's two places is logged only
        /// when it changed.
        /// </summary>
        public void LogPoolRefereeChange(Referee old1, Referee old2, Referee new1, Referee new2, string poolDesc)
        {
            LogRefereeChange(old1, new1, poolDesc);
            LogRefereeChange(old2, new2, poolDesc);
        }

        public void LogElimRefereeChange(Referee oldRef, Referee newRef, string table, int boutNum)
        {
            LogRefereeChange(oldRef, newRef, string.Format("{0}, {1}{2}", table, Strings.GridColumnHeader_BoutNum, boutNum));
        }

        private void LogRefereeChange(Referee oldRef, Referee newRef, string where)
        {
            if (oldRef == newRef)
                return;
            ChangeType = FIEChangeType.RefereeChanged;
            if (newRef == null)
                m_changes.Add(string.Format("{0}: {1}: {2}", Strings.FIEChangeReport_RefereeDeleted, where, RefName(oldRef)));
            else
                m_changes.Add(string.Format("{0}: {1}: {2} -> {3}", Strings.FIEChangeReport_RefereeChanged, where, RefName(oldRef), RefName(newRef)));
        }

        private static string RefName(Referee r)
        {
            return r == null ? "-" : NameBuilder.BuildName(r, true);
        }

        // --- end of change logging ---
    }
}
