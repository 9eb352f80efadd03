/*
 * Holds the title block shared by reports: a title, an optional event code, an optional FIE
 * document number and an ordered list of label/value lines. Each Report subclass picks a
 * constructor by context, and the static builders fill the header with tournament details and, for
 * event reports, event details. The FIE number is added only under authorities using FIE rules.
 * ReportHeader keeps its lines in insertion order, and its lookups return an empty string instead
 * of failing for unknown lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Common;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    abstract class Report
    {
        protected ReportHeader m_header;

        /// <summary>
        /// Header with the title only, no event code and no lines.
        /// </summary>
        protected Report( string title )
        {
            m_header = new ReportHeader( title, null );
        }

        protected Report ( string title, string fieDocNum, FencingEvent ev )
        {
            m_header = GetEventReportHeader( title, fieDocNum, ev );
        }

        protected Report( string title, string fieDocNum, Tournament t )
        {
            m_header = GetTournamentReportHeader( title, fieDocNum, t );
        }

        public string Title
        {
            get
            {
                return m_header.Title;
            }
        }

        public ReportHeader Header
        {
            get
            {
                return m_header;
            }
        }

        protected void AddHeaderLine( string label, string value )
        {
            m_header.AddLine( label, value );
        }

        public static ReportHeader GetEventReportHeader( string title, string fieDocNum, FencingEvent ev )
        {
            // Lines go in the order tournament, location, event, optional classification, date
            // with time, then the FIE number if accepted.
            var reportHeader = new ReportHeader( title, EventNameBuilder.BuildEventCode( ev, true ) );
            reportHeader.AddLine( Strings.ReportHeader_Tournament, ev.ParentTournament.Name );
            reportHeader.AddLine( Strings.ReportHeader_Location, ev.ParentTournament.Location );
            reportHeader.AddLine( Strings.ReportHeader_Event, EventNameBuilder.Build( ev ) );
            // The classification line is skipped when it is null or empty.
            if ( !string.IsNullOrEmpty( ev.EventClassification ) )
            {
                reportHeader.AddLine( Strings.ReportHeader_EventClass, ev.EventClassification );
            }
            reportHeader.AddLine( Strings.ReportHeader_Date, ev.DateAndTime.ToLongDateString() + " - " + ev.DateAndTime.ToShortTimeString() );
            reportHeader.AddFIEDocumentNumber( fieDocNum, ev.Authority );

            return reportHeader;
        }

        public static ReportHeader GetTournamentReportHeader( string title, string fieDocNum, Tournament t )
        {
            // Tournament headers carry no event code.
            var reportHeader = new ReportHeader( title, null );
            reportHeader.AddLine( Strings.ReportHeader_Tournament, t.Name );
            reportHeader.AddLine( Strings.ReportHeader_Location, t.Location );
            string dateStr;
            // Compares calendar days only, so a tournament starting and ending on the same day
            // shows one date even if the times differ; otherwise it shows "start - end".
            if ( t.StartDate.Date == t.EndDate.Date )
            {
                dateStr = t.StartDate.ToShortDateString();
            }
            else
            {
                dateStr = string.Format( "{0} - {1}", t.StartDate.ToShortDateString(), t.EndDate.ToShortDateString() );
            }
            reportHeader.AddLine( Strings.ReportHeader_Date, dateStr );
            reportHeader.AddFIEDocumentNumber( fieDocNum, t.Authority );

            return reportHeader;
        }
    }

    class ReportHeader
    {
        public ReportHeader( string title, string eventCode )
        {
            m_title = title;
            m_evCode = eventCode;
        }

        public string Title
        {
            get
            {
                return m_title;
            }
            set
            {
                m_title = value;
            }
        }

        public string EventCode
        {
            get
            {
                return m_evCode;
            }
        }

        public string FIEDocumentNum
        {
            get
            {
                return m_fieDocNum;
            }
        }

        public int NumLines
        {
            get
            {
                return m_fields.Count;
            }
        }

        /// <summary>
        /// Adds the line and records the number only when the authority uses FIE rules and the
        /// number is non-empty; otherwise FIEDocumentNum stays empty.
        /// </summary>
        public void AddFIEDocumentNumber( string fieDocNum, Authority auth )
        {
            if ( auth.UseFIERules && !string.IsNullOrEmpty( fieDocNum ) )
            {
                AddLine( Strings.ReportHeader_FIEDocNum, fieDocNum );
                m_fieDocNum = fieDocNum;
            }
        }

        public void AddLine( string label, string val )
        {
            m_fields.Add( new KeyValuePair<string, string>( label, val ) );
        }

        /// <summary>
        /// Out-of-range line numbers return an empty string rather than throwing.
        /// </summary>
        public string GetLabel( int lineNum )
        {
            if ( lineNum < 0 || lineNum >= m_fields.Count )
            {
                return string.Empty;
            }
            return m_fields[lineNum].Key;
        }

        /// <summary>
        /// Same bounds rule as GetLabel.
        /// </summary>
        public string GetValue( int lineNum )
        {
            if ( lineNum < 0 || lineNum >= m_fields.Count )
            {
                return string.Empty;
            }
            return m_fields[lineNum].Value;
        }

        /// <summary>
        /// Returns the value of the first line whose label matches ignoring case, or an empty
        /// string when none matches.
        /// </summary>
        public string GetValue( string label )
        {
            var kvp = m_fields.FirstOrDefault( f => string.Compare( f.Key, label, true ) == 0 );
            // FirstOrDefault yields a default pair with null label and value when nothing matches,
            // which this check detects.
            if ( kvp.Equals( default( KeyValuePair<string, string> ) ) )
            {
                return string.Empty;
            }
            return kvp.Value;
        }

        private string m_title;
        private string m_evCode;
        /// <summary>
        /// Starts empty so FIEDocumentNum never returns null before a number is accepted.
        /// </summary>
        private string m_fieDocNum = string.Empty;
        private List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
    }
}
