/*
 * Prints a one-page portrait scoresheet for a team match through System.Drawing printing. The
 * constructor stores the match, the two bout scores and the bout name. OnBeginPrint records
 * whether the job is a preview and OnQueryPageSettings forces portrait. OnPrintPage then draws the
 * whole sheet top to bottom with a running vertical coordinate: header, team names, rosters, two
 * mirrored score tables with penalty and final-score boxes, and a signature grid. When the match
 * is null, underscores and empty boxes are drawn in place of data, which yields a blank form to
 * fill in by hand.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.Model.Db;
using ValneTix.Presenters;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Printing
{
    /// <summary>
    /// A single-page document: OnPrintPage draws everything in one call and never asks for another
    /// page.
    /// </summary>
    class TeamMatchPrintDocument : PrintDocument
    {

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
		public TeamMatchPrintDocument(TeamMatch match, BoutScore bsA, BoutScore bsB, string boutName)
        {
            // The match may be null; every use in OnPrintPage checks it and falls back to blank
            // fields. The two scores are only read for the final-score boxes.
            m_match = match;
            m_scoreA = bsA;
            m_scoreB = bsB;
            m_boutName = boutName;
            // PrintDocument.DocumentName is the title shown for the job in print status and queue
            // displays.
            DocumentName = Properties.Strings.TeamMatchPrintDocument_TeamMatchScoresheet;
        }

		/// <summary>
		/// Runs before any page is drawn, so m_bPreview is set by the time OnPrintPage passes it to
		/// PrintUtil.GetPageRectanglePortrait.
		/// </summary>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			if ( e.PrintAction == PrintAction.PrintToPreview ) {
				this.m_bPreview = true;
			} else {
				this.m_bPreview = false;
			}
			// The base call raises the BeginPrint event for any subscribers.
			base.OnBeginPrint( e );
		}

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev)
        {
            // Portrait is set before the base call raises QueryPageSettings, so an external
            // handler could still change it afterwards.
            ev.PageSettings.Landscape = false;
            base.OnQueryPageSettings(ev);
        }

		protected override void OnPrintPage(PrintPageEventArgs ev)
		{
            RectangleF rcPage = PrintUtil.GetPageRectanglePortrait(ev, m_bPreview);
            float top = rcPage.Top;
            float left = rcPage.Left;
            // The page is split into two equal halves around a centre gap. For example, a 750-wide
            // page gives (750 - 36) / 2 = 357 per half and a team name box of 357 - 32 = 325.
            float halfWidth = (rcPage.Width - kCenterGap) / 2;  // assume both sides are same width
            float teamNameBoxWidth = halfWidth - kVideoWidth;

			float mediumHeight = s_mediumFont.GetHeight(ev.Graphics);

            // Assumes a non-null match always has a ParentBout, ParentRound and ParentEvent.
            FencingEvent matchEvent = (m_match == null) ? null : m_match.ParentBout.ParentRound.ParentEvent;
            string eventWeaponCode = (matchEvent == null) ? null : EventNameBuilder.BuildEventCode(matchEvent, true);

			// The barcode and bout ID are printed only for final rounds, aligned to the right edge
			// of the page.
			if ( m_match != null && m_match.ParentBout.ParentRound.RoundType == RoundType.Final ) {
				float barcodeX = rcPage.Left + rcPage.Width - kBarcodeWidth;
				float barcodeY = top;
				// When an event code will be printed in the header, the barcode is pushed down
				// 47.5 units.
				if ( !string.IsNullOrEmpty(eventWeaponCode) ) {
					barcodeY += 47.5f;
				}
				Barcode128.DrawBarcode128( ev.Graphics, barcodeX, barcodeY, kBarcodeHeight, kBarcodeWidth, true, m_match.QuickID );
				// The bout ID text sits directly under the barcode in a box of the same size.
				RectangleF idRect = new RectangleF( barcodeX, barcodeY + kBarcodeHeight, kBarcodeWidth, kBarcodeHeight );
				string sBoutID = string.Format( Properties.Strings.TeamMatchPrintDocument_BoutIDNum, m_match.QuickID );
				ev.Graphics.DrawString( sBoutID, FTFonts.GetSansSerifFont(12, true), Brushes.Black, idRect, FTStringAlign.CenterX );
			}

			// Draw report header:
			ReportHeader h = new ReportHeader( Properties.Strings.TeamMatchPrintDocument_TeamMatchScoresheet, eventWeaponCode );
			// Both the match and its event are needed to fill the header; otherwise every field
			// becomes an underline to write on.
			if ( this.m_match != null && matchEvent != null ) {
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Tournament, matchEvent.ParentTournament.Name );
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Event, EventNameBuilder.Build(matchEvent) );
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Date, matchEvent.DateAndTime.ToLongDateString() + " - " + matchEvent.DateAndTime.ToShortTimeString() );
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Match, m_boutName );
				// Assumes StripNum is non-null. An empty strip number still prints a short
				// underline.
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_StripNum, (m_match.ParentBout.StripNum.Length>0) ? m_match.ParentBout.StripNum : "______" );
			} else {
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Tournament, "_______________________________________________" );
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Event, "_______________________________________________" );
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Date, "______________" );
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_Match, "______________" );
				h.AddLine( Properties.Strings.TeamMatchPrintDocument_StripNum, "______" );
			}
            // PrintDocumentHeader returns the y position below the header, and everything after is
            // laid out from there.
            top = PrintUtil.PrintDocumentHeader(ev.Graphics, h, rcPage.Left, top, rcPage.Right);
            
            // Draw team names
            string teamAName = (m_match == null) ? "" : m_match.TeamA.Name;
            // Team A's box takes the left edge, with a small "Team A" caption in its top-left
            // corner over the centred name.
            RectangleF rcTeamA = new RectangleF(left, top, teamNameBoxWidth, kTeamNameHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, teamAName, s_bigFont, rcTeamA, FTStringAlign.CenterXY, Pens.Black);
            ev.Graphics.DrawString(Properties.Strings.TeamMatchPrintDocument_TeamA, s_smallFont, Brushes.Black, left + 2, top + 2);
            left += teamNameBoxWidth;

            // The "vs." box fills whatever lies between the two name boxes. In the 750 example
            // that is 750 - 325 - 325 = 100 units.
            RectangleF rcVSBox = new RectangleF(left, top, rcPage.Width - teamNameBoxWidth - teamNameBoxWidth, kTeamNameHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, "vs.", s_bigFont, rcVSBox, FTStringAlign.CenterXY);
            // Team B's box is anchored to the right page edge rather than placed after the vs.
            // box.
            left = rcPage.Right - teamNameBoxWidth;

            string teamBName = (m_match == null) ? "" : m_match.TeamB.Name;
            RectangleF rcTeamB = new RectangleF(left, top, teamNameBoxWidth, kTeamNameHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, teamBName, s_bigFont, rcTeamB, FTStringAlign.CenterXY, Pens.Black);
            ev.Graphics.DrawString(Properties.Strings.TeamMatchPrintDocument_TeamB, s_smallFont, Brushes.Black, left + 2, top + 2);

            top += kTeamNameHeight+12;

            // Team Rosters
            string[] teamARoster = new string[Team.kMaxRelayMembers];
            string[] teamBRoster = new string[Team.kMaxRelayMembers];

            EventFencer altA = null;
            EventFencer altB = null;
            if ( m_match != null ) {
                // Team A's fencers come from positions 1–3 and team B's from positions 4–6. Each
                // alternate comes from its own property and fills slot 3.
                EventFencer aFencer1 = m_match.GetTeamFencer( 1 );
                EventFencer aFencer2 = m_match.GetTeamFencer( 2 );
                EventFencer aFencer3 = m_match.GetTeamFencer( 3 );
				altA = m_match.AlternateA;
				teamARoster[0] = aFencer1 == null ? "" : NameBuilder.MakeLongName(aFencer1);
				teamARoster[1] = aFencer2 == null ? "" : NameBuilder.MakeLongName(aFencer2);
				teamARoster[2] = aFencer3 == null ? "" : NameBuilder.MakeLongName(aFencer3);
                teamARoster[3] = altA == null ? "" : NameBuilder.MakeLongName(altA);
                
                EventFencer bFencer1 = m_match.GetTeamFencer( 4 );
                EventFencer bFencer2 = m_match.GetTeamFencer( 5 );
                EventFencer bFencer3 = m_match.GetTeamFencer( 6 );
				altB = m_match.AlternateB;
				teamBRoster[0] = bFencer1 == null ? "" : NameBuilder.MakeLongName(bFencer1);
				teamBRoster[1] = bFencer2 == null ? "" : NameBuilder.MakeLongName(bFencer2);
				teamBRoster[2] = bFencer3 == null ? "" : NameBuilder.MakeLongName(bFencer3);
                teamBRoster[3] = altB == null ? "" : NameBuilder.MakeLongName(altB);
            } else {
                teamARoster[0] = "____________________________";
                teamARoster[1] = "____________________________";
                teamARoster[2] = "____________________________";
                teamARoster[3] = "____________________________";

                teamBRoster[0] = "____________________________";
                teamBRoster[1] = "____________________________";
                teamBRoster[2] = "____________________________";
                teamBRoster[3] = "____________________________";
            }

            // Slot 3 gets the "Alt" label because roster index 3 holds the alternate.
            string[] numStrposA = new string[Team.kMaxRelayMembers] { "1:", "2:", "3:", Properties.Strings.TeamMatchPrintDocument_Alt };     // MUST be in order
            string[] numStrposB = new string[Team.kMaxRelayMembers] { "4:", "5:", "6:", Properties.Strings.TeamMatchPrintDocument_Alt };     // MUST be in order

            // Print the rosters for both teams
            for ( int iFencer = 0; iFencer < Team.kMaxRelayMembers; iFencer++ ) {
                ev.Graphics.DrawString( numStrposA[iFencer], s_mediumFont, Brushes.Black, rcPage.Left, top);
                ev.Graphics.DrawString( teamARoster[iFencer], s_mediumFont, Brushes.Black, rcPage.Left + 50, top );
                ev.Graphics.DrawString( numStrposB[iFencer], s_mediumFont, Brushes.Black, rcPage.Right - teamNameBoxWidth, top );
                ev.Graphics.DrawString( teamBRoster[iFencer], s_mediumFont, Brushes.Black, rcPage.Right - teamNameBoxWidth + 50, top );
                top += mediumHeight + 1;
            }
            top += 12;

            // Team score boxes...
            float topDataBox = top;

            // The name column takes whatever the fixed columns leave of the half. In the example
            // that is 357 - 16 - 32 - 64 - 50 = 195.
            float nameWidth = halfWidth - kNumWidth - kVideoWidth - kTouchesWidth - kScoreWidth;
            float xNumA = rcPage.Left;
            float xNameA = xNumA + kNumWidth;   
            float xVideoA = xNameA + nameWidth;
            float xTouchesA = xVideoA + kVideoWidth;
            float xScoreA = xTouchesA + kTouchesWidth;

            // Team A's columns run left to right: number, name, video, touches, score.
            top += DrawScoreHeader(ev.Graphics, top, mediumHeight + 4, xNumA, xNameA, nameWidth, xVideoA, xTouchesA, xScoreA );

            for ( int iRow = 0; iRow < TeamMatch.kNumLegs; iRow++ ) {

                EventFencer aFencer = null;
                TeamEncounter enct = null;
                if ( m_match != null ) {
                    // Assumes GetEncounter returns an encounter for every leg index when a match
                    // is present.
                    enct = m_match.GetEncounter( iRow );
                    aFencer = enct.FencerA;
                }

                string aNumStr;
                string aName;
                if ( aFencer == null ) {
                    // With no fencer assigned, the row still shows the scheduled position from
                    // MatchOrderA, so a blank form keeps the bout order.
                    aNumStr = TeamMatch.MatchOrderA[iRow].ToString();
                    aName = "";
                } else {
					// A fencer is shown as "A" when it is the same object as team A's alternate.
					aNumStr = aFencer == altA ? "A" : enct.ANum.ToString();
					aName = NameBuilder.MakeLongName(aFencer);
                }

                string roundScoreStr = "";
                string matchScoreStr = "";
                // A score of -1 means the leg has no score. Scores are cumulative for the match,
                // so the touches column shows the difference from the previous leg. For example,
                // previous 10 and current 15 print touches 5 and score 15. The first leg's touches
                // equal its score. If the previous leg has no score, touches stay blank but the
                // running score still prints.
                if ( enct != null && enct.AScore != -1 ) {
                    int delta = -1;
                    if ( iRow > 0 ) {
                        TeamEncounter enctPrev = m_match.GetEncounter( iRow-1 );
                        if ( enctPrev.AScore != -1 ) {
                            delta = enct.AScore - enctPrev.AScore;
                        }
                    } else {
                        delta = enct.AScore;
                    }
                    if ( delta != -1 ) {
                        roundScoreStr = delta.ToString();
                    }
                    matchScoreStr = enct.AScore.ToString();
                }

                // Data rows are three medium-font lines tall, leaving room for handwriting.
                top += DrawScoreRow(ev.Graphics, top, mediumHeight * 3, xNumA, aNumStr, xNameA, nameWidth, aName, xVideoA, "", xTouchesA, roundScoreStr, xScoreA, matchScoreStr );
            }
            top += kVertGapHeight;

            float penHeight = kPenaltiesHeight;

            string sBoutPenaltyA = "";
            // The final score appears only when both bout scores exist and neither is
            // undetermined; otherwise the box is left empty for writing.
            if ( m_scoreA != null && m_scoreB != null && !m_scoreA.Undetermined && !m_scoreB.Undetermined )
			{
				sBoutPenaltyA = m_scoreA.VDScore;
			}
			// The penalties box spans the number, name and video columns, and the final-score box
			// spans touches plus score. Its returned height is ignored because top is then reset
			// to topDataBox for team B's table.
			DrawPenaltyBox( ev.Graphics, top, penHeight, xNumA, kNumWidth+nameWidth+kVideoWidth, xTouchesA, sBoutPenaltyA );
            top = topDataBox;



            // Team B's table mirrors team A's. xScoreB is the rightmost column and receives the
            // fencer number; xNumB is the left edge of the half and receives the score. The
            // columns tile exactly: xTouchesB works out to xNumB + 50, which is right where the
            // score column ends.
            float xScoreB = rcPage.Right - kNumWidth;
            float xNameB = xScoreB - nameWidth;
            float xVideoB = xNameB - kVideoWidth;
            float xTouchesB = xVideoB - kTouchesWidth;
            float xNumB = rcPage.Right - halfWidth;

            // The header is passed the same mirrored x positions, so its titles line up with team
            // B's columns.
            top += DrawScoreHeader(ev.Graphics, top, mediumHeight + 4, xScoreB, xNameB, nameWidth, xVideoB, xTouchesB, xNumB );

            for ( int iRow = 0; iRow < TeamMatch.kNumLegs; iRow++ ) {

                EventFencer bFencer = null;
                TeamEncounter enct = null;
                if ( m_match != null ) {
                    enct = m_match.GetEncounter( iRow );
                    bFencer = enct.FencerB;
                }

                string bNumStr;
                string bName;
                if ( bFencer == null ) {
					bNumStr = TeamMatch.MatchOrderB[iRow].ToString();
                    bName = "";
                } else {
					// As for team A, a fencer that is the same object as altB is printed as "A".
					bNumStr = bFencer == altB ? "A" : enct.BNum.ToString();
					bName = NameBuilder.MakeLongName(bFencer);
                }

                string roundScoreStr = "";
                string matchScoreStr = "";
                // Same cumulative-to-per-leg conversion as for team A, applied to BScore.
                if ( enct != null && enct.BScore != -1 ) {
                    int delta = -1;
                    if ( iRow > 0 ) {
                        TeamEncounter enctPrev = m_match.GetEncounter( iRow-1 );
                        if ( enctPrev.BScore != -1 ) {
                            delta = enct.BScore - enctPrev.BScore;
                        }
                    } else {
                        delta = enct.BScore;
                    }
                    if ( delta != -1 ) {
                        roundScoreStr = delta.ToString();
                    }
                    matchScoreStr = enct.BScore.ToString();
                }
                
                top += DrawScoreRow( ev.Graphics, top, mediumHeight*3, xScoreB, bNumStr, xNameB, nameWidth, bName, xVideoB, "", xTouchesB, roundScoreStr, xNumB, matchScoreStr );
            }

            top += kVertGapHeight;

            penHeight = kPenaltiesHeight;
            string sBoutPenaltyB = "";
            if ( m_scoreA != null && m_scoreB != null && !m_scoreA.Undetermined && !m_scoreB.Undetermined )
			{
				sBoutPenaltyB = m_scoreB.VDScore;
			}
			// The penalties box starts at xVideoB and reaches the right page edge (16 + name + 32
			// wide). The final-score box starts at xNumB and ends exactly at xVideoB. This call's
			// height is added because the signature grid follows.
			top += DrawPenaltyBox(ev.Graphics, top, penHeight, xVideoB, (kNumWidth+nameWidth+kVideoWidth), xNumB, sBoutPenaltyB);
            
            top += kVertGapHeight;

            // Labels
            float sigWidth = rcPage.Width / 4;

            // A missing or empty captain name falls back to the generic "Team A Captain" / "Team B
            // Captain" label so the row still identifies who signs.
            string captainA = (m_match == null || string.IsNullOrEmpty(m_match.TeamA.Captain)) ? Properties.Strings.TeamMatchPrintDocument_TeamACaptain : m_match.TeamA.Captain;
            string captainB = (m_match == null || string.IsNullOrEmpty(m_match.TeamB.Captain)) ? Properties.Strings.TeamMatchPrintDocument_TeamBCaptain : m_match.TeamB.Captain;
            // An absent referee leaves that name box empty.
            string ref1 = (m_match == null || m_match.ParentBout.Referee1 == null) ? "" : NameBuilder.MakeLongName(m_match.ParentBout.Referee1.Person);
            string ref2 = (m_match == null || m_match.ParentBout.Referee2 == null) ? "" : NameBuilder.MakeLongName(m_match.ParentBout.Referee2.Person);
            string ref3 = (m_match == null || m_match.ParentBout.Referee3 == null) ? "" : NameBuilder.MakeLongName(m_match.ParentBout.Referee3.Person);
            string ref4 = (m_match == null || m_match.ParentBout.Referee4 == null) ? "" : NameBuilder.MakeLongName(m_match.ParentBout.Referee4.Person);

            // A label row titles the four columns.
            RectangleF rcLabel = new RectangleF( rcPage.Left, top, sigWidth, mediumHeight + 4 );
            PrintUtil.DrawStringInBox( ev.Graphics, Properties.Strings.TeamMatchPrintDocument_Captains, s_mediumFont, rcLabel, FTStringAlign.CenterY, Pens.Black );
            rcLabel.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, Properties.Strings.TeamMatchPrintDocument_Signatures, s_mediumFont, rcLabel, FTStringAlign.CenterY, Pens.Black );
            rcLabel.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, Properties.Strings.TeamMatchPrintDocument_Referees, s_mediumFont, rcLabel, FTStringAlign.CenterY, Pens.Black );
            rcLabel.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, Properties.Strings.TeamMatchPrintDocument_Signatures, s_mediumFont, rcLabel, FTStringAlign.CenterY, Pens.Black );
            top += rcLabel.Height;

            // Team A Captain
            RectangleF rcSig = new RectangleF(rcPage.Left, top, sigWidth, kRefRowHeight );
            PrintUtil.DrawStringInBox( ev.Graphics, captainA, s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, "", s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, ref1, s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            // A small caption in the corner of each referee box tells the slots apart even when no
            // name is printed.
            ev.Graphics.DrawString( Properties.Strings.General_Referee+" 1", s_smallFont, Brushes.Black, rcSig.Left+2, rcSig.Top);
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, "", s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            top += kRefRowHeight;

            // Team B Captain
            rcSig = new RectangleF( rcPage.Left, top, sigWidth, kRefRowHeight );
            PrintUtil.DrawStringInBox( ev.Graphics, captainB, s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, "", s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, ref2, s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            ev.Graphics.DrawString(Properties.Strings.General_Referee+" 2", s_smallFont, Brushes.Black, rcSig.Left+2, rcSig.Top);
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, "", s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            top += kRefRowHeight;

            // Ref 3
            rcSig = new RectangleF( rcPage.Left + 2*sigWidth, top, sigWidth, kRefRowHeight );
            PrintUtil.DrawStringInBox( ev.Graphics, ref3, s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            ev.Graphics.DrawString(Properties.Strings.General_Referee+" 3", s_smallFont, Brushes.Black, rcSig.Left+2, rcSig.Top);
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, "", s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            top += kRefRowHeight;

            // Ref 4
            rcSig = new RectangleF( rcPage.Left + 2*sigWidth, top, sigWidth, kRefRowHeight );
            PrintUtil.DrawStringInBox( ev.Graphics, ref4, s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );
            // This fourth official's box shows Referee4's name but is captioned with the video
            // label rather than a referee number.
            ev.Graphics.DrawString(Properties.Strings.General_Video, s_smallFont, Brushes.Black, rcSig.Left+2, rcSig.Top);
            rcSig.Offset( sigWidth, 0 );
            PrintUtil.DrawStringInBox( ev.Graphics, "", s_mediumFont, rcSig, FTStringAlign.CenterY, Pens.Black );

            // The whole sheet fits on one page, so printing ends here.
            ev.HasMorePages = false;
		}
        #endregion Constructors

        #region Draw header

        /// <summary>
        /// The header is an ordinary score row with column titles as its text, so it follows
        /// whatever column order the caller passes. It returns the row height.
        /// </summary>
        private float DrawScoreHeader(Graphics gfx, float yPos, float height, float xNum, float xName, float nameWidth, float xVideo, float xTouches, float xScore )
        {
            return DrawScoreRow( gfx, yPos, height, xNum, "#", xName, nameWidth, Properties.Strings.TeamMatchPrintDocument_Fencer, xVideo, Properties.Strings.General_Video, xTouches, Properties.Strings.TeamMatchPrintDocument_Touches, xScore, Properties.Strings.TeamMatchPrintDocument_Score );
        }

        #endregion Draw header

        #region Draw score row

        /// <summary>
        /// Draws five bordered boxes at the caller's x positions. Only the name width varies; the
        /// other widths are fixed constants. Since the caller picks each x, the same method draws
        /// team A's table and team B's mirrored one. It returns the row height so callers can
        /// advance their running y.
        /// </summary>
        private float DrawScoreRow(Graphics gfx, float yPos, float height, float xNum, string numStr, float xName, float nameWidth, string nameStr, float xVideo, string videoStr, float xTouches, string touchesStr, float xScore, string scoreStr )
        {
            Pen p = Pens.Black;

            RectangleF rcNum = new RectangleF( xNum, yPos, kNumWidth, height );
            PrintUtil.DrawStringInBox( gfx, numStr, s_mediumFont, rcNum, FTStringAlign.CenterXY, p );

            RectangleF rcName = new RectangleF( xName, yPos, nameWidth, height );
            PrintUtil.DrawStringInBox( gfx, nameStr, s_mediumFont, rcName, FTStringAlign.CenterY, p );

            RectangleF rcVideo = new RectangleF( xVideo, yPos, kVideoWidth, height );
            PrintUtil.DrawStringInBox( gfx, videoStr, s_mediumFont, rcVideo, FTStringAlign.CenterXY, p );

            RectangleF rcTouches = new RectangleF( xTouches, yPos, kTouchesWidth, height );
            PrintUtil.DrawStringInBox( gfx, touchesStr, s_mediumFont, rcTouches, FTStringAlign.CenterXY, p );

            RectangleF rcScore = new RectangleF( xScore, yPos, kScoreWidth, height );
            PrintUtil.DrawStringInBox( gfx, scoreStr, s_mediumFont, rcScore, FTStringAlign.CenterXY, p );

            return height;
        }

        #endregion Draw score row

        #region Draw penalty box

        /// <summary>
        /// Draws an outlined penalties area with a small caption, and beside it a final-score box
        /// in the big font. The final-score box is kTouchesWidth + kScoreWidth = 114 wide, so it
        /// lines up under the touches and score columns. It returns the box height.
        /// </summary>
        private float DrawPenaltyBox(Graphics gfx, float yPos, float height, float xPenalty, float penaltyWidth, float xScore, string scoreStr)
        {
            Pen p = Pens.Black;

            gfx.DrawRectangle( p, xPenalty, yPos, penaltyWidth, height );
            gfx.DrawString( Properties.Strings.TeamMatchPrintDocument_Penalties, s_smallFont, Brushes.Black, xPenalty+2, yPos+2 );

            const float kFinalScoreBoxWidth = (kTouchesWidth + kScoreWidth);
            RectangleF rcScore = new RectangleF( xScore, yPos, kFinalScoreBoxWidth, height );
            PrintUtil.DrawStringInBox( gfx, scoreStr, s_bigFont, rcScore, FTStringAlign.CenterXY, p );
            gfx.DrawString( Properties.Strings.TeamMatchPrintDocument_FinalScore, s_smallFont, Brushes.Black, xScore+2, yPos+2 );

            return height;
        }

        #endregion Draw penalty box

        #region Constants
        /// <summary>
        /// The fixed column widths add up to 162 units per half; the name column gets the rest.
        /// </summary>
        const float kNumWidth = 16;
        const float kScoreWidth = 50;
        const float kVideoWidth = 32;
        const float kTouchesWidth = 64;

        /// <summary>
        /// Horizontal space left empty between team A's and team B's halves; it also sets the vs.
        /// box width.
        /// </summary>
        const float kCenterGap = 36;

        // vertical positioning constants
        const float kTeamNameHeight = 50;
        /// <summary>
        /// Height of both the penalties box and the final-score box beside it.
        /// </summary>
        const float kPenaltiesHeight = 75;

        const float kRefRowHeight = 42;
        const float kVertGapHeight = 15;

        /// <summary>
        /// Size of the barcode used on final-round sheets. The bout ID text box under the barcode
        /// uses the same size.
        /// </summary>
        const float kBarcodeWidth = 100;
        const float kBarcodeHeight = 37.5F;
        #endregion Constants

        /// <summary>
        /// Static, so every instance of this document shares the same three fonts.
        /// </summary>
        private static Font s_bigFont = FTFonts.GetSansSerifFont( 22, true );
        private static Font s_mediumFont = FTFonts.GetSansSerifFont( 14, false );
        private static Font s_smallFont = FTFonts.GetSansSerifFont( 10, false );

        #region Members

		/// <summary>
		/// Set in OnBeginPrint on every print run, before OnPrintPage reads it.
		/// </summary>
		private bool m_bPreview;
		/// <summary>
		/// When this is null, the sheet prints as a blank form.
		/// </summary>
		private TeamMatch m_match;            
        private BoutScore m_scoreA;
        private BoutScore m_scoreB;
        private string m_boutName;

        #endregion Members
    }

}
