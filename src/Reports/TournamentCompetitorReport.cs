/*
 * Builds a sortable, row-numbered table with one row per distinct person entered in any of the
 * tournament's events. Each row shows the person's membership number and status under the
 * tournament's authority, their clubs, an optional division, their country and the codes of every
 * event they are in. The constructor first scans every event through AddFencer, which records each
 * person once and appends event codes to that person's shared StringBuilder. Only after that scan
 * does BuildReport define the columns and emit the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.Model.Core;
using ValneTix.Model;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class TournamentCompetitorReport : TabularReport
    {
        public TournamentCompetitorReport(Tournament t) : base(Strings.TournamentCompetitorReport_Title, "FE_FIE_0001", t)
        {
            foreach (var e in t.Events)
            {
                // Started events count only checked-in competitors, while events not yet started
                // also include absent ones. A competitor may hold several EventFencers, so every
                // member is added.
                foreach (var c in e.IsStarted ? e.CheckedInCompetitors : e.AbsentAndCheckedInCompetitors)
                {
                    foreach (var ef in c.EventFencers)
                        AddFencer(ef, e);
                }
            }

            m_bSortable = true;
            m_initialSortCol = 0;
            m_bShowRowNumbers = true;
            // Rows are built only after all events are scanned, so each person's event list is
            // complete.
            BuildReport(t.Authority);
        }

        private void BuildReport(Authority auth)
        {
            IAuthorityData authData = AuthDataFactory.GetAuthData(auth);

            AddStringColumn(Strings.TournamentCompetitorReport_Name);
            AddStringColumn(Strings.TournamentCompetitorReport_MemberNum);
            AddStringColumn(Strings.TournamentCompetitorReport_MemStatus);
            AddStringColumn(Strings.TournamentCompetitorReport_Clubs);

            // The division column is optional, so the row arrays at the end must include or omit
            // sDiv to match it.
            if (authData.HasDivisions)
                AddStringColumn(Strings.TournamentCompetitorReport_Division);

            AddStringColumn(Strings.TournamentCompetitorReport_Country);
            AddStringColumn(Strings.TournamentCompetitorReport_Events);

            foreach (var ef in m_fencers)
            {
                string name = NameBuilder.MakeLongName(ef.Fencer);
                Membership ship = ef.Fencer.GetMembership(auth);
                string sNum = ship == null ? "" : ship.MemberNum;
                string sStatus = "";

                // Status stays blank without a membership; otherwise it is judged against the
                // current clock time.
                if (ship != null)
                    sStatus = ship.IsCurrent(DateTime.Now) ? Strings.TournamentCompetitorReport_Current : Strings.TournamentCompetitorReport_Expired;

                string sClubs = ef.Club1InEvent == null ? "" : ef.Club1InEvent.Name;
                string sclub2 = ef.Club2InEvent == null ? "" : ef.Club2InEvent.Name;

                if (sclub2.Length > 0)
                    sClubs += " / " + sclub2;

                string sDiv = ef.DivisionInEvent == null ? "" : ef.DivisionInEvent.Name;
                string sCountry = ef.CountryInEvent == null ? "" : ef.CountryInEvent.Name;

                // Both arrays must match the column count chosen above: seven cells with
                // divisions, six without.
                if (authData.HasDivisions)
                    AddRowData(new object[]{name, sNum, sStatus, sClubs, sDiv, sCountry, m_fencerEvents[ef.Fencer].ToString()});
                else
                    AddRowData(new object[] { name, sNum, sStatus, sClubs, sCountry, m_fencerEvents[ef.Fencer].ToString()});
            }
        }

        private void AddFencer(EventFencer ef, FencingEvent ev)
        {
            // Only the first EventFencer seen for a person is kept in m_fencers, so clubs,
            // division and country come from that first event. Later entries only append codes.
            if (!m_fencerEvents.ContainsKey(ef.Fencer))
            {
                m_fencers.Add(ef);
                m_fencerEvents.Add(ef.Fencer, new StringBuilder(""));
            }

            StringBuilder sb = m_fencerEvents[ef.Fencer];
            // Codes are space-terminated, so two events give "CODE1 CODE2 ".
            sb.Append(EventNameBuilder.BuildEventCode(ev, false));
            sb.Append(" ");
        }

        private List<EventFencer> m_fencers = new List<EventFencer>();
        /// <summary>
        /// Keyed by Person, so the same person's entries across events share one builder.
        /// </summary>
        private Dictionary<Person, StringBuilder> m_fencerEvents = new Dictionary<Person, StringBuilder>();
    }
}
