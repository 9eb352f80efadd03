/*
 * Builds the seed-order table for one round of an event, one row per competitor from the round's
 * seeding, with optional pool-result and notes columns. The constructor sets the header title and
 * document numbers, then asks the event to accept this object as a visitor. The event then calls
 * either the individual or the team visit method with the round, the pool results and the sort
 * flag. Each visit method first adds columns, then adds rows whose values must match those columns
 * in count and order, because rows are stored positionally. AddPoolResults and AddNotes append
 * their cells to the end of each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix.UI.Controls;
using ValneTix.Model.Core;

namespace ValneTix.UI.Reports
{
   /// <summary>
   /// A report that fills the table inherited from TabularReport through the event visitor
   /// callbacks, so one class serves both individual and team events.
   /// </summary>
   class SeedOrderReport : TabularReport, IEventVisitor
   {
      /// <summary>
      /// A null poolResults means no pool columns are shown and no pool document number is added. A
      /// round number of 0 is the initial seeding.
      /// </summary>
      public SeedOrderReport( Round round, IEnumerable<PoolResult> poolResults, bool bSortByName )
         // Call the constructor of our base class
         : base( string.Empty, null,  round.ParentEvent )
      {
         // Title
         if ( round.RoundNum == 0 )
         {
            m_header.Title = Properties.Strings.SeedOrderReport_InitialSeeding;
            // Alphabetical ordering replaces the plain initial-seeding title instead of adding to
            // it.
            if ( bSortByName ) m_header.Title = Properties.Strings.SeedOrderReport_InitialSeedingAlphabetical;
            m_header.AddFIEDocumentNumber( "FE_FIE_0001", round.ParentEvent.Authority );
         }
         else
         {
            m_header.Title = string.Format( Properties.Strings.SeedOrderReport_SeedingForRound, RoundNameBuilder.Build( round ) );
            // A document number is added only when pool results are supplied.
            if ( poolResults != null ) m_header.AddFIEDocumentNumber( "FE_FIE_0008", round.ParentEvent.Authority );
            // Round 1 also carries the initial-seeding document number, so its header lists both
            // numbers when pool results are given.
            if ( round.RoundNum == 1 ) m_header.AddFIEDocumentNumber( "FE_FIE_0001", round.ParentEvent.Authority );
         }

         // Build the report
         round.ParentEvent.AcceptVisitor( this, round, poolResults, bSortByName );
      }

      #region IEventVisitor Implementation


      /// <summary>
      /// Reads its arguments by position in the same order the constructor passes them (round, pool
      /// results, sort flag), so both places must change together.
      /// </summary>
      public object VisitIndividualEvent( IndividualEvent ev, params object[] args )
      {
         Round round = (Round)args[ 0 ];
         IEnumerable<PoolResult> poolResults = (IEnumerable<PoolResult>)args[ 1 ];
         bool bSortByName = (bool)args[ 2 ];

         IAuthorityData authData = AuthDataFactory.GetAuthData( round.ParentEvent.Authority );
         // The rating column is shown only when the authority has a weapon rating factory. The
         // same factory supplies the text for unrated fencers further down.
         bool bShowRating = authData.WeaponRatingFactory != null;

         SeedStrategy ss = round.ParentEvent.SeedStrategy;

         // Add all headers columns in the correct order
         AddStringColumn( Properties.Strings.SeedOrderReport_Seed /* 0 */ );
         // The column comments give nominal positions only. Optional columns shift the later ones,
         // so every conditional here needs the same condition in both row branches below.
         AddStringColumn( Properties.Strings.SeedOrderReport_Name /* 1 */ );
         if ( ev.ParentTournament.FIEEventType == FIEEventType.OPENNAT ) AddStringColumn( Properties.Strings.SeedOrderReport_Club /* 2 */ );
         if ( authData.HasDivisions ) AddStringColumn( Properties.Strings.SeedOrderReport_Division /* 3 */ );
         AddStringColumn( Properties.Strings.SeedOrderReport_Country /* 4 */ );
         if ( bShowRating ) AddStringColumn( Properties.Strings.SeedOrderReport_Classification /* 5 */ );

         // Point-list rank columns appear only for round 0 and round 1.
         if ( round.RoundNum < 2 && ss.PrimaryPointList != null )
         {
            AddStringColumn( ss.PrimaryPointList.Abbreviation + " " + Properties.Strings.SeedOrderReport_Rank /* 6 */ );
            if ( ss.SecondaryPointList != null )
               AddStringColumn( ss.SecondaryPointList.Abbreviation + " " + Properties.Strings.SeedOrderReport_Rank /* 7 */ );
         }

         if ( poolResults != null )
         {
            AddStringColumn( "V" /* 8 */ );
            AddStringColumn( "V/M" /* 9 */ );
            AddStringColumn( "TS" /* 10 */ );
            AddStringColumn( "TR" /* 11 */ );
            AddStringColumn( "Ind" /* 12 */ );
         }

         // No notes column for initial seeding
         if ( round.RoundNum > 0 ) AddStringColumn( Properties.Strings.SeedOrderReport_Notes /* 8 or 13 */ );

         // Add the rows
         IEnumerable<Tuple<Competitor, Seed, WDXReason?>> seeding = round.GetSeeding();
         // ToList runs the sort once instead of again on each enumeration. The name comes from the
         // first fencer linked to the competitor.
         if ( bSortByName ) seeding = seeding.OrderBy( c => c.Item1.EventFencers.First().Fencer.LastName ).ToList();
         foreach ( var x in seeding )
         {
            Individual i = (Individual)x.Item1;
            WDXReason? wdx = x.Item3;
            List<object> data = new List<object>();
            Seed s = x.Item2;
            data.Add( s.ToString() );
            // A withdrawn fencer is shown like an active one. Any other reason replaces the name
            // with a status text and leaves the rest of the row blank.
            if ( wdx != null && wdx.Value != WDXReason.WITHDREW )
            {
               if ( wdx == WDXReason.EXCLUDED )
                  data.Add( Properties.Strings.General_FencerExcluded );
               else if ( ev.Authority.Abbreviation == "USFA" )
                  data.Add( Properties.Strings.General_FencerExcluded );
               else
                  data.Add( Properties.Strings.General_FencerScratched );

               // Each blank pads the cell its matching column would hold, so the row keeps the
               // same width as the header.
               if ( ev.ParentTournament.FIEEventType == FIEEventType.OPENNAT ) data.Add( "" );
               if ( authData.HasDivisions ) data.Add( "" );
               data.Add( "" );
               if ( bShowRating ) data.Add( "" );              

               if ( round.RoundNum < 2 && ss.PrimaryPointList != null )
               {
                  data.Add( "" );
                  if ( ss.SecondaryPointList != null ) data.Add( "" );
               }
            }
            else
            {
               // Active or withdrawn fencers get their name, club, division, country, rating and
               // ranks, and each missing reference becomes an empty cell.
               data.Add( NameBuilder.BuildName( i, false ) );
               if ( ev.ParentTournament.FIEEventType == FIEEventType.OPENNAT ) data.Add( ClubNameBuilder.Build( i.Club1, i.Club2, false ) );
               if ( authData.HasDivisions )
               {
                  if ( i.Division != null )
                     data.Add( i.Division.Abbreviation );
                  else
                     data.Add( "" );
               }
               if ( i.Country != null )
                  data.Add( i.Country.Abbreviation );
               else
                  data.Add( "" );
               if ( bShowRating )
               {
                  if ( i.RatingInEvent == null )
                     data.Add( authData.WeaponRatingFactory.UnratedStr );
                  else
                     data.Add( i.RatingInEvent.ToString() );
               }

               if ( round.RoundNum < 2 && ss.PrimaryPointList != null )
               {
                  // A rank of 0 or less is shown blank, as "no rank", instead of as "0".
                  if ( i.PrimaryRankInEvent > 0f )
                     data.Add( i.PrimaryRankInEvent.ToString() );
                  else
                     data.Add( "" );
                  if ( ss.SecondaryPointList != null )
                  {
                     if ( i.SecondaryRankInEvent > 0f )
                        data.Add( i.SecondaryRankInEvent.ToString() );
                     else
                        data.Add( "" );
                  }
               }
            }

            if ( poolResults != null )
            {
               // Pool figures are filled in for active and withdrawn fencers. Other reasons get
               // five blanks, the same number AddPoolResults adds.
               if ( wdx == null || wdx.Value == WDXReason.WITHDREW )
               {
                  AddPoolResults( i, poolResults, data );
               }
               else
               {
                  data.Add( "" );   // Victories
                  data.Add( "" );   // V %
                  data.Add( "" );   // TS
                  data.Add( "" );   // TR
                  data.Add( "" );   // Indicator
               }
            }

            // Adds the notes cell (none for round 0), which keeps the row in step with the notes
            // column added above.
            AddNotes( round, i, s, data );

            // Array values are assigned positionally to the columns, so a count mismatch here
            // breaks the row.
            AddRowData( data.ToArray() );
         }

         // No return value
         return null;
      }


      /// <summary>
      /// The team version of the visitor. It adds a members column for one team type and chooses
      /// between rank and points based on the seed strategy.
      /// </summary>
      public object VisitTeamEvent( TeamEvent ev, params object[] args )
      {
         Round round = (Round)args[ 0 ];
         IEnumerable<PoolResult> poolResults = (IEnumerable<PoolResult>)args[ 1 ];
         bool bSortByName = (bool)args[ 2 ];

         IAuthorityData authData = AuthDataFactory.GetAuthData( round.ParentEvent.Authority );

         // Add all headers columns in the correct order
         AddStringColumn( Properties.Strings.SeedOrderReport_Seed /* 0 */ );
         AddStringColumn( Properties.Strings.SeedOrderReport_TeamName /* 1 */ );
         if ( ev.ParentTournament.FIEEventType == FIEEventType.OPENNAT ) AddStringColumn( Properties.Strings.SeedOrderReport_Club /* 2 */ );
         if ( ev.TeamType == TeamType.SWISS ) AddStringColumn( Properties.Strings.SeedOrderReport_TeamMembers );
         if ( authData.HasDivisions ) AddStringColumn( Properties.Strings.SeedOrderReport_Division /* 3 */ );
         AddStringColumn( Properties.Strings.SeedOrderReport_Country /* 4 */ );
         if ( ev.SeedStrategy.UsesTeamRank )
         {
            AddStringColumn( Properties.Strings.SeedOrderReport_TeamRank /* 5 */ );
         }
         else
         {
            AddStringColumn( Properties.Strings.SeedOrderReport_TeamPoints );
         }

         if ( poolResults != null )
         {
            AddStringColumn( "V" /* 6 */ );
            AddStringColumn( "V/M" /* 7 */ );
            AddStringColumn( "TS" /* 8 */ );
            AddStringColumn( "TR" /* 9 */ );
            AddStringColumn( "Ind" /* 10 */ );
         }

         // No notes column for initial seeding
         if ( round.RoundNum > 0 ) AddStringColumn( Properties.Strings.SeedOrderReport_Notes );

         // Add the rows
         IEnumerable<Tuple<Competitor, Seed, WDXReason?>> seeding = round.GetSeeding();
         // Teams are sorted by their ToString text, not by a member's surname.
         if ( bSortByName ) seeding = seeding.OrderBy( c => c.Item1.ToString() ).ToList();
         foreach ( var x in seeding )
         {
            Team t = (Team)x.Item1;
            WDXReason? wdx = x.Item3;
            List<object> data = new List<object>();
            Seed s = x.Item2;
            data.Add( s.ToString() );
            // Unlike individuals, any withdrawal-type reason blanks the detail cells. A withdrawn
            // team still keeps its name in place of a status text.
            if ( wdx != null )
            {
               if ( wdx.Value == WDXReason.WITHDREW )
                  data.Add( NameBuilder.BuildName( t, false ) );
               else if ( wdx.Value == WDXReason.EXCLUDED )
                  data.Add( Properties.Strings.General_TeamExcluded );
               else if ( ev.Authority.Abbreviation == "USFA" )
                  data.Add( Properties.Strings.General_TeamExcluded );
               else
                  data.Add( Properties.Strings.General_TeamScratched );

               if ( ev.ParentTournament.FIEEventType == FIEEventType.OPENNAT ) data.Add( "" );
               if ( ev.TeamType == TeamType.SWISS ) data.Add( "" );
               if ( authData.HasDivisions ) data.Add( "" );
               data.Add( "" );
               // The last two blanks stand for the country column and the rank or points column,
               // which always exist for teams.
               data.Add( "" );
            }
            else
            {
               data.Add( NameBuilder.BuildName( t, false ) );
               if ( ev.ParentTournament.FIEEventType == FIEEventType.OPENNAT ) data.Add( ClubNameBuilder.Build( t.Club1, t.Club2, false ) );
               if ( ev.TeamType == TeamType.SWISS )
                  data.Add( TeamMemberListBuilder.BuildMemberList( t ) );
               if ( authData.HasDivisions )
               {
                  if ( t.Division != null )
                     data.Add( t.Division.Abbreviation );
                  else
                     data.Add( "" );
               }
               if ( t.Country != null )
                  data.Add( t.Country.Abbreviation );
               else
                  data.Add( "" );
               if ( ev.SeedStrategy.UsesTeamRank )
               {
                  // A team rank below 0.001 is treated as unset and shown blank.
                  data.Add( t.TeamRank < 0.001f ? "" : t.TeamRank.ToString() );
               }
               else
               {
                  data.Add( t.TeamPoints.ToString() );
               }
            }

            if ( poolResults != null )
            {
               // Pool figures are added for every team, including ones with a status reason.
               AddPoolResults( t, poolResults, data );
            }
            
            AddNotes( round, t, s, data );

            AddRowData( data.ToArray() );
         }

         // No return value
         return null;
      }

      #endregion

      /// <summary>
      /// Appends exactly five cells (victories, ratio, scored, received, indicator), or five blanks
      /// when the competitor has no pool result, so the row width stays fixed.
      /// </summary>
      private static void AddPoolResults( Competitor c, IEnumerable<PoolResult> poolResults, List<object> args )
      {
         // Get the pool result for this fencer
         PoolResult pr = poolResults.FirstOrDefault( pr1 => pr1.Competitor == c );
         if ( pr == null )
         {
            args.Add( "" );   // Victories
            args.Add( "" );   // V %
            args.Add( "" );   // TS
            args.Add( "" );   // TR
            args.Add( "" );   // Indicator
            return;
         }

         // Victories
         args.Add( pr.Victories.ToString() );

         // V %
         args.Add( pr.WinPercentage.ToString( "0.00" ) );    // 2 digits past the decimal

         // TS
         args.Add( pr.TouchesScored.ToString() );

         // TR
         args.Add( pr.TouchesReceived.ToString() );

         // Indicator
         string plus;
         // Positive indicators get an explicit plus, negatives keep their own minus sign, and zero
         // gets a space. For example 5, -3 and 0 become "+5", "-3" and " 0".
         if ( pr.Indicator > 0 )
            plus = "+";
         else if ( pr.Indicator < 0 )
            plus = "";
         else
            plus = " ";
         args.Add( string.Format( "{0}{1}", plus, pr.Indicator ) );
      }

      /// <summary>
      /// Appends one note cell for rounds after 0. The checks run in a fixed order and the first
      /// match wins, so a competitor who withdrew and was also eliminated earlier shows only the
      /// withdrawal note.
      /// </summary>
      private static void AddNotes( Round r, Competitor c, Seed s, List<object> rowData)
      {
         // Add (at the end) a note about who advanced, failed to appear, was excluded, or withdrew, etc.
         // First, if this is the seeding, just return
         if ( r.RoundNum == 0 ) return;

         // If the fencer withdrew in a previous round, issue a note
         int nWDXRound = r.ParentEvent.GetRoundOfWDX( c, WDXReason.WITHDREW );
         // -1 means no such event was recorded. Only events in an earlier round count; for
         // example, withdrawing in round 2 gives this note in round 3 but not in round 2.
         if ( nWDXRound != -1 && nWDXRound < r.RoundNum )
         {
            rowData.Add( Properties.Strings.SeedOrderReport_Withdrew );
            return;
         }

         // If the fencer was excluded in a previous round, issue a note
         int nExcRound = r.ParentEvent.GetRoundOfWDX( c, WDXReason.EXCLUDED );
         if ( nExcRound != -1 && nExcRound < r.RoundNum )
         {
            rowData.Add( Properties.Strings.SeedOrderReport_Excluded  );
            return;
         }

         // If the fencer was marked FTA in a previous round, issue a note
         int nFtaRound = r.ParentEvent.GetRoundOfWDX( c, WDXReason.FTA );
         if ( nFtaRound != -1 && nFtaRound < r.RoundNum )
         {
            rowData.Add( Properties.Strings.SeedOrderReport_FailedToAppear );
            return;
         }

         // If the fencer was eliminated in a previous round, issue a note
         int nElimRound = r.ParentEvent.GetRoundOfElimination( c );
         // Elimination is checked after every withdrawal-type reason, so those reasons take
         // priority over it.
         if ( nElimRound != -1 && nElimRound < r.RoundNum )
         {
            rowData.Add( Properties.Strings.SeedOrderReport_Eliminated );
            return;
         }

         // If the fencer has a bye in this round, issue a note.
         if ( !s.DidNotFinish && s.Value <= r.NumByes )
         {
            // A seed whose value is within the round's bye count is exempt, unless it is marked as
            // not finished. For example, with 4 byes, seed 3 gets this note.
            rowData.Add( Properties.Strings.SeedOrderReport_ExemptFromThisRound);
            return;
         }

         // Fencers advance.
         // In the first round, don't issue a note, because every fencer advances.
         if ( r.RoundNum == 1 )
         {
            // In round 1 the cell stays empty, but it is still added so that the row matches the
            // notes column.
            rowData.Add( "" );
            return;
         }

         // Anyone who passes every earlier check is marked as having advanced.
         rowData.Add( Properties.Strings.SeedOrderReport_Advanced );
      }
   }
}
