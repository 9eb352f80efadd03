/*
 * Lists the current standings of an elimination round's event, with one row for each result from
 * GetResultsSoFar. Each result gives a competitor, a place and a withdrawal reason. Which columns
 * exist depends on the authority and event type, and every row branch adds cells under the same
 * conditions so cells stay under their headers. Competitors excluded for equipment or scratched
 * show a status label instead of their name, with blank cells after it. The classification cell
 * comes from the ICompetitorVisitor methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Reports
{
    class ResultsSoFarReport : TabularReport, ICompetitorVisitor
    {
        public ResultsSoFarReport( EliminationRound r ) : 
            base( Strings.ResultsSoFarReport_Title, "FE_FIE_0012", r.ParentEvent )
        {
            var isTeamEvent = r.ParentEvent.Type == EventType.Team;
            var evAuth = AuthDataFactory.GetAuthData( r.ParentEvent.Authority );
            var hasDivisions = evAuth.HasDivisions;
            // Clubs are shown only when the authority doesn't use FIE rules.
            var showClubs = !evAuth.UseFIERules;
            // Classification needs an individual event and an authority with a weapon rating
            // factory, which also supplies the unrated text.
            var hasClasses = !isTeamEvent && ( evAuth.WeaponRatingFactory != null );

            // Column names
            AddStringColumn( Strings.ResultsSoFarReport_Place );
            AddStringColumn( Strings.ResultsSoFarReport_Name );
            if ( showClubs )
            {
                AddStringColumn( Strings.ResultsSoFarReport_Club );
            }
            if ( hasDivisions ) 
            {
                AddStringColumn( Strings.ResultsSoFarReport_Division );
            }
            AddStringColumn( Strings.ResultsSoFarReport_Country );
            if ( !isTeamEvent )
            {
                AddStringColumn( Strings.ResultsSoFarReport_Birth );
            }
            if ( hasClasses )
            {
                AddStringColumn( Strings.ResultsSoFarReport_Classification );
            }

            // Row data
            foreach ( var trip in r.GetResultsSoFar() )
            {
                var comp = trip.Item1;
                var rowData = new List<object>();
                rowData.Add( trip.Item2.ToString() );
                // Excluded rows keep the place but replace the name with the excluded label and
                // blank every other present column. E.g. a team event with clubs and without
                // divisions gives place, label, blank club, blank country.
                if ( trip.Item3 == WDXReason.IllegalEquip )
                {
                    rowData.Add( isTeamEvent ? Strings.General_TeamExcluded : Strings.General_FencerExcluded );
                    if ( showClubs ) 
                    { 
                        rowData.Add( "" ); 
                    }
                    if ( hasDivisions ) 
                    { 
                        rowData.Add( "" ); 
                    }
                    rowData.Add( "" );
                    if ( !isTeamEvent )
                    {
                        rowData.Add( "" );
                    }
                    if ( hasClasses )
                    {
                        rowData.Add( "" );
                    }
                }
                else if ( trip.Item3 == WDXReason.Scratched )
                {
                    // Under the USFA authority, a scratched competitor is labelled excluded rather
                    // than scratched.
                    if(r.ParentEvent.Authority.Abbreviation == "USFA")
                    {
                        rowData.Add(isTeamEvent ? Strings.General_TeamExcluded : Strings.General_FencerExcluded);
                    }
                    else
                    {
                        rowData.Add(isTeamEvent ? Strings.General_TeamScratched : Strings.General_FencerScratched);
                    }
                    if ( showClubs )
                    {
                        rowData.Add( "" );
                    }
                    if ( hasDivisions )
                    {
                        rowData.Add( "" );
                    }
                    rowData.Add( "" );
                    if ( !isTeamEvent )
                    {
                        rowData.Add( "" );
                    }
                    if ( hasClasses )
                    {
                        rowData.Add( "" );
                    }
                }
                else
                {
                    // Normal entry
                    rowData.Add( NameBuilder.BuildName( comp, false ) );
                    if ( showClubs )
                    {
                        rowData.Add( ClubNameBuilder.Build( comp.Club1, comp.Club2, true ) );
                    }
                    if ( hasDivisions ) 
                    {
                        rowData.Add( ( comp.Division == null ) ? "" : comp.Division.Abbreviation );
                    }
                    rowData.Add( ( comp.Country == null ) ? "" : comp.Country.Abbreviation );
                    if ( !isTeamEvent )
                    {
                        // The birth date is taken from the competitor's first fencer.
                        var birthDate = comp.EventFencers.First().Fencer.BirthDate;
                        if ( birthDate.HasValue )
                        {
                            if ( evAuth.AuthAbbr == "USFA" )
                            {
                                // USFA shows only the year of birth
                                rowData.Add( birthDate.Value.Year.ToString() );
                            } 
                            else
                            {
                                // Non-USFA authorities show the culture's short date pattern.
                                rowData.Add( birthDate.Value.ToString( "d" ) );
                            }
                        }
                        else
                        {
                            // A missing birth date still adds an empty cell to keep alignment.
                            rowData.Add( "" );
                        }
                    }
                    if ( hasClasses )
                    {
                        // Passes the authority data and 0 as visitor arguments; 0 selects the
                        // rating branch of VisitIndividual.
                        rowData.Add( comp.AcceptVisitor( this, evAuth, 0 ) );
                    }
                }

                AddRowData( rowData.ToArray() );
            }
        }

        /// <summary>
        /// args[0] is the authority data and args[1] a selector. 0 returns the rating in the event,
        /// or the factory's unrated text when there is none. Any other value returns the membership
        /// number, or empty when there is no membership.
        /// </summary>
        public object VisitIndividual( Individual ind, params object[] args )
        {
            if ( (int)args[1] == 0 )
            {
                if ( ind.RatingInEvent == null )
                {
                    return ( (IAuthorityData)args[0] ).WeaponRatingFactory.UnratedStr;
                }
                return ind.RatingInEvent.ToString();
            }
            else
            {
                if ( ind.Membership == null )
                {
                    return "";
                }
                return ind.Membership.MemberNum;
            }
        }

        /// <summary>
        /// Teams have no classification, so the cell is empty.
        /// </summary>
        public object VisitTeam( Team t, params object[] args )
        {
            return "";
        }
    }
}
