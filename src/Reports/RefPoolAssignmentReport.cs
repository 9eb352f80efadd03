/*
 * Lists the referees of a pool round, one row per referee, with the pool number, strip and
 * scheduled time of the pool they officiate.
 */
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class RefPoolAssignmentReport : TabularReport
    {
        public RefPoolAssignmentReport( PoolRound pr ) :
            base( Strings.RefPoolAssignmentReport_Title, null, pr.ParentEvent )
        {
            m_bSortable = true;
            m_initialSortCol = 0;

            // Header
            AddStringColumn( Strings.RefPoolAssignmentReport_Name );
            AddStringColumn( Strings.RefPoolAssignmentReport_PoolNum );
            AddStringColumn( Strings.RefPoolAssignmentReport_Strip );
            AddStringColumn( Strings.RefPoolAssignmentReport_Time );

            IEnumerable<IPool> pools;
            // As in the competitor pool report, setup mode reads the provisional layout pools
            // rather than the committed ones.
            if ( pr.IsSetupMode )
            {
                pools = pr.LayoutData.TempPools;
            }
            else
            {
                pools = pr.Pools;
            }

            // Data
            foreach ( var pool in pools )
            {
                // Empty when the pool has no scheduled time; the same value is shared by both
                // referee rows of the pool.
                var time = pool.ScheduledTime.HasValue ? pool.ScheduledTime.Value.ToShortTimeString() : "";
                // Each pool yields up to two rows, one per assigned referee. A pool with neither
                // referee set adds no rows, and a referee on two pools appears twice.
                if ( pool.Referee1 != null )
                {
                    // The name is the referee person's long form rather than the short form used
                    // for competitors.
                    AddRowData( new object[]
                    {
                        NameBuilder.MakeLongName(pool.Referee1.Person),
                        Strings.RefPoolAssignmentReport_PoolNum + pool.PoolNum,
                        Strings.RefPoolAssignmentReport_StripNum + pool.StripNum,
                        time
                    } );
                }
                if ( pool.Referee2 != null )
                {
                    AddRowData( new object[]
                    {
                        NameBuilder.MakeLongName(pool.Referee2.Person),
                        Strings.RefPoolAssignmentReport_PoolNum + pool.PoolNum,
                        Strings.RefPoolAssignmentReport_StripNum + pool.StripNum,
                        time
                    } );
                }
            }
        }

    }
}
