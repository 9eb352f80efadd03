/*
 * Builds a sortable table of fees paid, with one row per person who paid a registration fee or
 * competed in an individual event, plus one row per team in each team event. The constructor
 * defines the four columns and totals event fees per person over the individual events into
 * m_fencerEvents. It then merges those people with the tournament's registration-fee payers in
 * AddIndividuals. Last, AddTeams walks team competitors through the visitor interface, and
 * VisitTeam writes a row using the event code passed in as an argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class TournamentFinancialReport : TabularReport, ICompetitorVisitor
    {
        public TournamentFinancialReport(Tournament t) : base(Strings.TournamentFinancialReport_Title, null, t)
        {
            m_bSortable = true;
            m_initialSortCol = 0;

            AddStringColumn(Strings.TournamentFinancialReport_Competitor);
            AddCurrencyColumn(Strings.TournamentFinancialReport_RegPaid);
            AddCurrencyColumn(Strings.TournamentFinancialReport_EventPaid);
            AddStringColumn(Strings.TournamentFinancialReport_Events);

            // Only individual events are totalled here; team events get their own rows in
            // AddTeams.
            foreach (var ev in t.Events.Where(e => e.Type == EventType.Individual).ToList())
                BuildIndividualReport(ev);

            AddIndividuals(t);
            AddTeams(t);
        }

        private void BuildIndividualReport(FencingEvent ev)
        {
            foreach (var c in ev.AllCompetitors)
            {
                // The first fencer of each competitor is the key, so entries for that person in
                // several events merge.
                Person p = c.EventFencers.First().Fencer;
                FencerEventInfo ei;

                if (m_fencerEvents.ContainsKey(p))
                {
                    ei = m_fencerEvents[p];
                }
                else
                {
                    ei = new FencerEventInfo();
                    m_fencerEvents.Add(p, ei);
                }

                // Fees add up across events, e.g. 20 and 15 give 35, while event codes are
                // space-separated.
                ei.TotalEventFeesPaid += c.EventFeePaid;
                ei.EventsFenced.Append(EventNameBuilder.BuildEventCode(ev, false));
                ei.EventsFenced.Append(" ");
            }
        }

        private void AddIndividuals(Tournament t)
        {
            // Union drops duplicate people, so someone who paid registration and also fenced gets
            // one row. A person who only paid registration gets an event fee of 0 and a blank
            // events cell.
            foreach (var p in t.RegFeesPaid.Select(kvp => kvp.Key).Union(m_fencerEvents.Select(fei => fei.Key)).ToList())
            {
                string name = NameBuilder.MakeLongName(p);
                float regFeePaid = t.GetRegFeePaid(p);
                float eventFeePaid = 0;
                string evFenced = "";

                if (m_fencerEvents.ContainsKey(p))
                {
                    eventFeePaid = m_fencerEvents[p].TotalEventFeesPaid;
                    evFenced = m_fencerEvents[p].EventsFenced.ToString();
                }

                AddRowData(new object[] { name, regFeePaid, eventFeePaid, evFenced });
            }
        }

        private void AddTeams(Tournament t)
        {
            foreach(var ev in t.Events.Where(e => e.Type == EventType.Team).ToList())
            {
                string evCode = EventNameBuilder.BuildEventCode(ev, false);

                foreach (var team in ev.AllCompetitors)
                {
                    // The event code goes as the visitor argument that VisitTeam reads as args[0].
                    team.AcceptVisitor(this, evCode);
                }
            }
        }

        #region ICompetitorVisitor Members

        /// <summary>
        /// Individuals yield no row here because AddIndividuals already covers them.
        /// </summary>
        public object VisitIndividual(Individual ind, params object[] args)
        {
            return null;
        }

        public object VisitTeam(Team t, params object[] args)
        {
            string evCode = (string)args[0];

            // The team name fills the Competitor column and the event code fills the Events
            // column.
            AddRowData(new object[] { t.Name, t.RegFeePaid, t.EventFeePaid, evCode });
            return null;
        }

        #endregion

        /// <summary>
        /// Holds one person's running event-fee total and list of event codes.
        /// </summary>
        private class FencerEventInfo
        {
            public float TotalEventFeesPaid = 0;
            public StringBuilder EventsFenced = new StringBuilder();
        }

        private Dictionary<Person, FencerEventInfo> m_fencerEvents = new Dictionary<Person,FencerEventInfo>();
    }
}
