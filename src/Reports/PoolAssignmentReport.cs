/*
 * Lists every competitor of a pool round with their pool number, strip and the pool's scheduled
 * time, one row per competitor in pool order.
 */
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class PoolAssignmentReport : TabularReport
    {
        public PoolAssignmentReport( PoolRound pr ) : 
            base( Strings.PoolAssignmentReport_Title, null, pr.ParentEvent )
        {
            m_bSortable = true;
            m_initialSortCol = 0;

            // Header
            AddStringColumn( Strings.PoolAssignmentReport_Name );
            AddStringColumn( Strings.PoolAssignmentReport_PoolNum );
            AddStringColumn( Strings.PoolAssignmentReport_Strip );
            AddStringColumn( Strings.PoolAssignmentReport_Time );

            IEnumerable<IPool> pools;
            // In setup mode the provisional layout pools are reported instead of the round's
            // committed pools.
            if ( pr.IsSetupMode )
            {
                pools = pr.LayoutData.TempPools;
            }
            else
            {
                pools = pr.Pools.Cast<IPool>();
            }

            // Data
            foreach ( var pool in pools )
            {
                // Pools without a scheduled time get an empty time cell.
                var time = pool.ScheduledTime.HasValue ? pool.ScheduledTime.Value.ToShortTimeString() : "";
                foreach ( var comp in pool.AllCompetitors )
                {
                    // Pool and strip cells are the localized label text with the number appended,
                    // e.g. the strip label followed by 4 for strip 4.
                    AddRowData( new object[] 
                    { 
                        NameBuilder.BuildName( comp, false ), 
                        Strings.PoolAssignmentReport_PoolNum + pool.PoolNum,
                        Strings.PoolAssignmentReport_StripNum + pool.StripNum,
                        time
                    } );
                }
            }
        }
    }
}
