/*
 * Summarises qualifications won in finished qualifier or youth-circuit events, one row per
 * competitor name. The constructor visits each such event, and VisitIndividualEvent collects the
 * distinct qualification tokens under the competitor's built name. It also keeps the first result
 * seen for that name, which later supplies club and division. Team events add nothing. BuildReport
 * then writes one row per name, and because names are the keys, two results with the same built
 * name share a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.Model.Core;
using ValneTix.Common;

namespace ValneTix.UI.Reports
{
    class TournamentQualifierReport : TabularReport, IEventVisitor
    {
        public object VisitIndividualEvent(IndividualEvent ev, params object[] args)
        {
            // Keeps results that earned a qualification, or every result when the event is a youth
            // circuit.
            var finalResults = from IndividualResult ir in ev.GetFinalResults(GenderMix.Male)
                               where ir.EarnedQualification || ev.IsYouthCircuit
                               select ir;

            foreach (var ir in finalResults)
            {
                string name = NameBuilder.BuildName(ir.Competitor, true);

                // The first result per name is kept, and BuildReport takes club and division from
                // it.
                if (!m_nameToIndResult.ContainsKey(name))
                    m_nameToIndResult.Add(name, ir);

                // Tokens are split on spaces with empty entries dropped, and a token already
                // listed for the name is skipped.
                var qs = ir.QualificationString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var q in qs)
                {
                    if (!m_indResults.ContainsItem(name, q))
                        m_indResults.Add(name, q);
                }

                // A youth-circuit finisher with no tokens is marked as a participant, but only if
                // the name has no entries yet.
                if (qs.Length == 0 && ev.IsYouthCircuit && !m_indResults.ContainsKey(name))
                    m_indResults.Add(name, "(Participant)");
            }

            return null;
        }

        public object VisitTeamEvent(TeamEvent ev, params object[] args)
        {
            return null;
        }

        public TournamentQualifierReport(Tournament t) : base("Tournament Qualification Summary", null, t)
        {
            m_bSortable = true;
            m_initialSortCol = 0;

            AddStringColumn("Name");
            AddStringColumn("Club(s)");
            AddStringColumn("Division");
            AddStringColumn("Qualified For");

            foreach (var ev in t.Events)
            {
                // Unfinished events are skipped, as are events that are neither qualifiers nor
                // youth circuits.
                if (ev.IsFinished && (ev.IsQualifier || ev.IsYouthCircuit))
                    ev.AcceptVisitor(this);
            }

            BuildReport();
        }

        private void BuildReport()
        {
            foreach (var name in m_indResults.Keys)
            {
                StringBuilder sb = new StringBuilder();

                // Joins the name's tokens in insertion order, each followed by a space.
                for (int i = 0; i < m_indResults.GetItemCount(name); ++i)
                {
                    sb.Append(m_indResults.GetItem(name, i));
                    sb.Append(" ");
                }

                IndividualResult p = m_nameToIndResult[name];

                // The division cell is blank when the kept result has no division.
                AddRowData(name, ClubNameBuilder.Build(p.Club1, p.Club2, true), p.Division == null ? "" : p.Division.ShortName, sb.ToString());
            }
        }

        private KeyedList<string, string> m_indResults = new KeyedList<string, string>();
        private Dictionary<string, IndividualResult> m_nameToIndResult = new Dictionary<string, IndividualResult>(); 
    }
}
