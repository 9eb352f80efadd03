/*
 * Lists every event of a tournament with its scheduled time and a status, grouped and ordered by
 * time of day. The status is finished, fencing a named current round, or blank when the event
 * hasn't started.
 */
using System;
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class EventScheduleReport : TabularReport
    {
        public EventScheduleReport( Tournament t )
            : base( Strings.EventScheduleReport_Title, null, t )
        {
            m_bSortable = true;
            m_initialSortCol = 0;
            AddDateTimeColumn( Strings.EventScheduleReport_Time );
            AddStringColumn( Strings.EventScheduleReport_Event );
            AddStringColumn( Strings.EventScheduleReport_Status );

            // Group the events by their scheduled time of day.
            SortedList<TimeSpan, List<FencingEvent>> eventsByTime = new SortedList<TimeSpan, List<FencingEvent>>();
            foreach ( var ev in t.Events )
            {
                // Only the time of day is used as the key, so events at 9:00 on two different days
                // share one group and are listed together, ahead of any 10:00 event.
                if ( !eventsByTime.ContainsKey( ev.DateAndTime.TimeOfDay ) )
                {
                    eventsByTime.Add( ev.DateAndTime.TimeOfDay, new List<FencingEvent>() );
                }

                eventsByTime[ev.DateAndTime.TimeOfDay].Add( ev );
            }

            foreach ( var list in eventsByTime )
            {
                foreach ( var ev in list.Value )
                {
                    // Status stays empty for events neither started nor finished. The finished
                    // check comes first, so a finished event never shows its current round.
                    string status = "";
                    if ( ev.IsFinished )
                    {
                        status = Strings.EventScheduleReport_Finished;
                    }
                    else if ( ev.IsStarted )
                    {
                        status = string.Format( Strings.EventScheduleReport_FencingRound,
                            RoundNameBuilder.Build( ev.CurrentRound ) );
                    }

                    AddRowData( ev.DateAndTime, EventNameBuilder.Build( ev ), status );
                }
            }
        }
    }
}
