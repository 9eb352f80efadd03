/*
 * Builds a grid of the referees used in an event against its rounds, where each round cell
 * describes what that referee officiated there. The event constructor writes the fixed columns,
 * adds one column per reportable round and calls BuildReport, which asks each round for its cell
 * through the IRoundVisitor methods. The second constructor and CopyRows build a combined report:
 * the constructor copies the fixed column names from one event report and adds a requested number
 * of round columns, and CopyRows then appends the rows of a source report. Header columns and row
 * cells are pushed under the same conditions so they stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class RefereeUsageReport : TabularReport, IRoundVisitor
    {
        public RefereeUsageReport( FencingEvent ev, bool bIncludeEventCol )
            : base( string.Format( Strings.RefereeUsageReport_Title, EventNameBuilder.Build( ev ) ),
            "FE_FIE_0017", ev )
        {
            var evAuth = AuthDataFactory.GetAuthData( ev.Authority );

            // Header
            if ( bIncludeEventCol )
            {
                AddStringColumn( Strings.RefereeUsageReport_Event );
                AddStringColumn( Strings.RefereeUsageReport_EventDate );
            }

            AddStringColumn( Strings.RefereeUsageReport_Name );
            AddStringColumn( string.Format( Strings.RefereeUsageReport_RefRating, ev.Authority.Abbreviation ) );
            // The division column exists only when the authority has divisions. BuildReport checks
            // the same flag so row cells line up.
            if ( evAuth.HasDivisions )
            {
                AddStringColumn( Strings.RefereeUsageReport_Division );
            }
            AddStringColumn( Strings.RefereeUsageReport_Country );

            // The first round of the event is skipped both for columns and for row cells.
            var rounds = ev.Rounds.Skip( 1 );
            foreach ( var r in rounds )
            {
                // Results and dual meet rounds get no column because their visitors return null
                // and add no cell to the row.
                if ( r.RoundType != RoundType.Results && !( r is DualMeetRound ) )
                {
                    AddStringColumn( string.Format( Strings.RefereeUsageReport_RoundNum, r.RoundNum ) );
                }
            }

            BuildReport( ev, evAuth, rounds, bIncludeEventCol );
        }

        public RefereeUsageReport( RefereeUsageReport srcReport, Tournament t, int maxNumRounds )
            : base( Strings.RefereeUsageReport_RefereeUsageReport, "FE_FIE_0017", t )
        {
            // This matches an event report built with the event column: event, date, name, rating
            // and country make 5, and adding division makes 6.
            var numCols = AuthDataFactory.GetAuthData( t.Authority ).HasDivisions ? 6 : 5;
            for ( var c = 0; c < numCols; ++c )
            {
                AddStringColumn( srcReport.GetColumnName( c ) );
            }

            // Round columns are numbered 1 to maxNumRounds regardless of the source rounds' own
            // numbers.
            for ( var c = 0; c < maxNumRounds; ++c )
            {
                AddStringColumn( string.Format( Strings.RefereeUsageReport_RoundNum, c + 1 ) );
            }
        }

        /// <summary>
        /// Appends every row of srcReport cell by cell, reading colsToCopy + maxNumRounds cells per
        /// row. The source must have been built with the event column and the same division
        /// setting, or its cells fall under the wrong headers.
        /// </summary>
        public void CopyRows( RefereeUsageReport srcReport, int maxNumRounds )
        {
            var colsToCopy = srcReport.NumColumns - maxNumRounds;
            for ( var r = 0; r < srcReport.NumRows; ++r )
            {
                var newRow = new List<string>();
                for ( var c = 0; c < ( colsToCopy + maxNumRounds ); ++c )
                {
                    newRow.Add( srcReport.GetRowData( r, c ) );
                }
                AddRowData( newRow.ToArray() );
            }
        }

        private void BuildReport( FencingEvent ev, IAuthorityData evAuth, IEnumerable<Round> rounds, bool bIncludeEventCol )
        {
            // One row per referee used in the event, sorted by the same name text shown in the
            // name cell.
            foreach ( var ref1 in ev.GetUsedReferees().OrderBy( r => NameBuilder.BuildName( r, true ) ).ToList() )
            {
                var sb = new List<string>();
                if ( bIncludeEventCol )
                {
                    sb.Add( ev.GetUsfaEventCode() );
                    sb.Add( ev.DateAndTime.ToString( "d" ) );
                }
                sb.Add( NameBuilder.BuildName( ref1, true ) );
                var rating = ref1.GetRating( ev.Weapon );
                // Empty when the referee has no rating for the event's weapon.
                sb.Add( ( rating == null ) ? "" : rating.ToString() );
                if ( evAuth.HasDivisions )
                {
                    sb.Add( ( ref1.Division == null ) ? "" : ref1.Division.Abbreviation );
                }
                sb.Add( ( ref1.Country == null ) ? "" : ref1.Country.Abbreviation );

                foreach ( var r in rounds )
                {
                    var roundCol = r.AcceptVisitor( this, ref1 ) as string;
                    // A null cell means the round has no column, so nothing is added and later
                    // cells don't shift.
                    if ( roundCol != null )
                    {
                        sb.Add( roundCol );
                    }
                }
                AddRowData( sb.ToArray() );
            }

            // Single row for referees who don't sign score sheets
            var sbUnsigned = new List<string>();
            if ( bIncludeEventCol )
            {
                sbUnsigned.Add( ev.GetUsfaEventCode() );
                sbUnsigned.Add( ev.DateAndTime.ToString( "d" ) );
            }
            // The unsigned row mirrors the fixed cells of a referee row, with blanks in the
            // rating, division and country cells.
            sbUnsigned.Add( Strings.RefereeUsageReport_NoSignature );
            sbUnsigned.Add( "" );
            if ( evAuth.HasDivisions )
            { 
                sbUnsigned.Add( "" );
            }
            sbUnsigned.Add( "" );

            var bAnyUnsigned = false;
            foreach ( var r in rounds )
            {
                // Passing a one-element array as the params argument makes args[0] null, so each
                // visitor sees no referee. The pool visitor then returns an empty cell, and the
                // elimination visitor passes null on to GetRefereedBouts.
                var roundCol = r.AcceptVisitor( this, new object[1] ) as string;
                if ( roundCol != null )
                {
                    if ( roundCol.Length != 0 )
                    {
                        bAnyUnsigned = true;
                    }
                    sbUnsigned.Add( roundCol );
                }
            }
            // The row is added only if some round produced a non-empty cell; when every cell is
            // empty, no unsigned row appears.
            if ( bAnyUnsigned )
            {
                AddRowData( sbUnsigned.ToArray() );
            }
        }

        /// <summary>
        /// Returning null keeps this round out of the row, matching its missing column.
        /// </summary>
        public object VisitRegRound( RegRound rr, params object[] args )
        {
            return null;
        }

        /// <summary>
        /// For individual events, lists each pool the referee handled as formatted pool number and
        /// size, joined with ", ". For team events, gives the number of team matches refereed, or
        /// an empty cell for zero.
        /// </summary>
        public object VisitPoolRound( PoolRound pr, params object[] args )
        {
            var ref1 = args[0] as Referee;
            if ( ref1 == null )
            {
                return "";
            }
            var sb = new StringBuilder();
            if ( pr.ParentEvent.Type == EventType.Individual )
            {
                foreach ( var pool in pr.GetRefereedPools( ref1 ) )
                {
                    if ( sb.Length != 0 )
                    {
                        sb.Append( ", " );
                    }
                    sb.AppendFormat( Strings.RefereeUsageReport_PoolNum, pool.PoolNum, pool.PoolSize );
                }
            }
            else
            {
                var numMatches = pr.GetNumTeamMatchesReffed( ref1 );
                if ( numMatches > 0 )
                {
                    sb.Append( numMatches );
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Counts the referee's bouts per table short name, normal and video bouts separately, and
        /// writes normal tables first, then video ones, separated by two spaces. E.g. 3 normal and
        /// 1 video bout on table A give "[A]-3  [A:video]-1". Returns an empty cell when there are
        /// no bouts of either kind.
        /// </summary>
        public object VisitEliminationRound( EliminationRound er, params object[] args )
        {
            var ref1 = args[0] as Referee;
            var normalBouts = er.GetRefereedBouts( ref1, false );
            var videoBouts = er.GetRefereedBouts( ref1, true );
            if ( !normalBouts.Any() && !videoBouts.Any() )
            {
                return "";
            }

            var sbNormalBouts = new Dictionary<string, int>();
            foreach ( var eb in normalBouts )
            {
                var tableName = TreeTableNameBuilder.BuildShortName( eb.ParentTable.ParentTree, eb.ParentTable.TableNum, true, true );
                if ( sbNormalBouts.ContainsKey( tableName ) )
                {
                    ++sbNormalBouts[tableName];
                }
                else
                {
                    sbNormalBouts.Add( tableName, 1 );
                }
            }

            var sbVideoBouts = new Dictionary<string, int>();
            foreach ( var eb in videoBouts )
            {
                var tableName = TreeTableNameBuilder.BuildShortName( eb.ParentTable.ParentTree, eb.ParentTable.TableNum, true, true );
                if ( sbVideoBouts.ContainsKey( tableName ) )
                {
                    ++sbVideoBouts[tableName];
                }
                else
                {
                    sbVideoBouts.Add( tableName, 1 );
                }
            }

            var eliminationSB = new StringBuilder();

            // Iterate over tables
            foreach ( var table in sbNormalBouts.Keys )
            {
                if ( eliminationSB.Length > 0 )
                {
                    eliminationSB.Append( "  " );
                }
                eliminationSB.AppendFormat( "[{0}]-{1}", table, sbNormalBouts[table] );
            }

            // Video bouts to the end of the list of tables...
            foreach ( var table in sbVideoBouts.Keys )
            {
                if ( eliminationSB.Length > 0 )
                {
                    eliminationSB.Append( "  " );
                }
                eliminationSB.AppendFormat( "[{0}:video]-{1}", table, sbVideoBouts[table] );
            }

            return eliminationSB.ToString();
        }

        public object VisitResultsRound( ResultsRound rr, params object[] args )
        {
            return null;
        }

        public object VisitDualMeetRound( DualMeetRound dmr, params object[] args )
        {
            return null;
        }
    }
}
