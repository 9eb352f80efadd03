/*
 * Lists the final results of every finished event, one row per individual or team, in a sortable
 * table whose columns depend on the authority. A Division column appears when the authority has
 * divisions. Classification and Earned columns appear when its abbreviation is "USFA". The
 * constructor works out both conditions once and passes them to each event's visitor as arguments,
 * so VisitIndividualEvent and VisitTeamEvent add exactly the cells that match the columns. Team
 * rows pad the cells that only apply to individuals with blanks to keep rows aligned.
 */
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class TournamentResultsReport : TabularReport, IEventVisitor
    {
        public TournamentResultsReport(Tournament t) : base(Strings.TournamentResultsReport_Title, "FE_FIE_0012", t)
        {
            m_bSortable = true;
            // Column 2 is Name, after Event (0) and Place (1).
            m_initialSortCol = 2;
            IAuthorityData authData = AuthDataFactory.GetAuthData(t.Authority);

            AddStringColumn(Strings.TournamentResultsReport_Event);
            AddStringColumn(Strings.TournamentResultsReport_Place);
            AddStringColumn(Strings.TournamentResultsReport_Name);
            AddStringColumn(Strings.TournamentResultsReport_Born);
            
            AddStringColumn(Strings.TournamentResultsReport_MemberNum);
            AddStringColumn(Strings.TournamentResultsReport_Clubs);

            if (authData.HasDivisions)
                AddStringColumn(Strings.TournamentResultsReport_Division);

            AddStringColumn(Strings.TournamentResultsReport_Country);

            // This test is repeated when visiting below, and the two must agree or rows will not
            // match the columns.
            if (t.Authority.Abbreviation == "USFA")
            {
                AddStringColumn("Classification");
                AddStringColumn("Earned");
            }

            var finishedEvents = from x in t.Events where x.IsFinished select x;

            foreach (var fe in finishedEvents)
                fe.AcceptVisitor(this, authData.HasDivisions, t.Authority.Abbreviation == "USFA");
        }

        #region IEventVisitor Members

        public object VisitIndividualEvent(IndividualEvent ev, params object[] args)
        {
            bool bHasDivisions = (bool)args[0];
            bool bIsUSFA = (bool)args[1];
            string evName = EventNameBuilder.Build(ev);

            foreach (IndividualResult ir in ev.GetFinalResults(GenderMix.Male))
            {
                var data = new List<object>();

                data.Add(evName);

                // A black-carded result gets "/EXC" appended, e.g. place 5 becomes "5/EXC".
                string sPlace = ir.FinalPlace.ToString();

                if (ir.BlackCarded) 
                    sPlace += "/EXC";

                data.Add(sPlace);
                data.Add(NameBuilder.BuildName(ir.Competitor, false));

                // A birth year of zero or less shows blank; otherwise the number itself is stored,
                // not a string.
                if (ir.BirthYear > 0)
                    data.Add(ir.BirthYear);
                else
                    data.Add("");

                data.Add(ir.MemberNum);

                // Club short names are joined with " / " when a second club exists, e.g. "A / B".
                string sClubs = ir.Club1 == null ? "" : ir.Club1.ShortName;
                string sclub2 = ir.Club2 == null ? "" : ir.Club2.ShortName;

                if (sclub2.Length > 0)
                    sClubs += " / " + sclub2;

                data.Add(sClubs);

                if (bHasDivisions)
                    data.Add(ir.Division == null ? "" : ir.Division.Abbreviation);

                data.Add(ir.Country == null ? "" : ir.Country.Abbreviation);

                if (bIsUSFA)
                {
                    // A missing old rating shows as "U".
                    data.Add(ir.OldRating == null ? "U" : ir.OldRating.ToString());

                    // Earned is filled only when a new rating exists and compares greater than the
                    // old one; otherwise it stays blank.
                    if (ir.NewRating != null && ir.NewRating > ir.OldRating)
                    {
                        data.Add(ir.NewRating.ToString());
                    }
                    else
                    {
                        data.Add("");
                    }
                }

                AddRowData(data.ToArray());
            }

            return null;
        }

        public object VisitTeamEvent(TeamEvent ev, params object[] args)
        {
            bool bHasDivisions = (bool)args[0];
            bool bIsUSFA = (bool)args[1];
            string evName = EventNameBuilder.Build(ev);

            foreach (TeamResult tr in ev.GetFinalResults(GenderMix.Male))
            {
                var data = new List<object>();

                data.Add(evName);

                string sPlace = tr.FinalPlace.ToString();

                if (tr.BlackCarded)
                    sPlace += "/EXC";

                data.Add(sPlace);
                data.Add(NameBuilder.BuildName(tr.Competitor, false));
                // Born and member-number cells are blank for teams.
                data.Add("");
                data.Add("");

                // Only the first club is shown for teams.
                string sClub1 = tr.Club1 == null ? "" : tr.Club1.ShortName;
                data.Add(sClub1);

                if (bHasDivisions)
                    data.Add(tr.Division == null ? "" : tr.Division.Abbreviation);

                data.Add(tr.Country == null ? "" : tr.Country.Abbreviation);

                if (bIsUSFA)
                {
                    // Team rows leave both rating columns blank.
                    data.Add("");
                    data.Add("");
                }

                AddRowData(data.ToArray());
            }

            return null;
        }

        #endregion
    }
}
