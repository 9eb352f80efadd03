/*
 * Lists each competitor of one elimination round with the strip they are assigned to, sorted by
 * display name. When any assignment has a scheduled time, that time is shown too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class ElimStripAssignmentReport : TabularReport
    {
        public ElimStripAssignmentReport( EliminationRound round, IDictionary<Competitor, Tuple<string, DateTime?, int>> compStrips ) :
            base( string.Format(Strings.ElimStripAssignmentReport_Title, round.RoundNum ), null, round.ParentEvent )
        {
            m_bSortable = true;
            m_initialSortCol = 0;

            // Header
            AddStringColumn( Strings.ElimStripAssignmentReport_Name );
            AddStringColumn( Strings.ElimStripAssignmentReport_StripNum );
            // The time column is added only if at least one competitor has a scheduled time. Once
            // it exists, competitors without a time get an empty cell so every row keeps three
            // cells.
            var bSchedTimes = compStrips.Any( kvp => kvp.Value.Item2.HasValue );
            if ( bSchedTimes )
            {
                AddStringColumn( Strings.ElimStripAssignmentReport_Time );
            }

            foreach ( var comp in compStrips.Keys.OrderBy( cc => NameBuilder.BuildName( cc, false ) ).ToList() )
            {
                var fName = NameBuilder.BuildName( comp, false );
                var time = compStrips[comp].Item2.HasValue ? compStrips[comp].Item2.Value.ToShortTimeString() : "";
                if (bSchedTimes)
                {
                    AddRowData( fName, compStrips[comp].Item1, time );
                }
                else
                {
                    AddRowData( fName, compStrips[comp].Item1 );
                }
            }
        }

        /// <summary>
        /// Fixed at 2 whether or not the time column is present.
        /// </summary>
        public override int NumPrintMajorColumns
        {
            get { return 2; }
        }
    }
}
