/*
 * Prints team tracking forms, one portrait page per entry in the team list; a null list yields a
 * single blank form. OnBeginPrint resets the team index and the preview flag, and OnPrintPage
 * renders the current team through RenderPage, advances the index and keeps paging until the list
 * runs out. RenderPage draws a header with event details, or blank lines to fill in by hand when
 * there is no event. It then draws the team name and seed, member rows with rating and rank, the
 * captain and a certification box, a pool/tableau grid with a column per member, and a fixed match
 * order. DrawFencerInfo, DrawDoubleLines and DrawTripleLines place two or three horizontally
 * centered lines of text, vertically centered, inside grid cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing
{
    // -----------------------------------------------------------------------
    // class TeamTrackingPrintDocument
    // -----------------------------------------------------------------------
    /// <summary>A PrintDocument for printing team tracking forms.</summary>
    internal class TeamTrackingPrintDocument : PrintDocument
    {
        // -------------------------------------------------------------------
        // Member variables.
        // -------------------------------------------------------------------
        private bool                m_bPreview;
        /// <summary>
        /// May be null; the header then shows blank underlines and the seed box stays empty.
        /// </summary>
        private TeamEvent           m_event;
        /// <summary>
        /// Entries may be null, in which case RenderPage draws a blank form for that page.
        /// </summary>
        private List<Team>          m_teams;
        /// <summary>
        /// Index into m_teams of the team the next OnPrintPage call renders.
        /// </summary>
        private int                 m_curTeamIndex;

        // -------------------------------------------------------------------
        // Constructor(s) & Destructor.
        // -------------------------------------------------------------------

        /// <summary>Creates a new TeamTrackingPrintDocument.</summary>
        /// <param name="ev">The event to print Team Tracking Forms for.</param>
        /// <param name="teamList">The teams to print.  If null, a single
        /// blank Team Tracking Form will be printed.</param>
        public TeamTrackingPrintDocument( TeamEvent ev, List<Team> teamList )
        {
            m_event = ev;
            // A null list becomes a one-element list holding null, so exactly one page is rendered
            // and RenderPage receives a null team.
            m_teams = teamList ?? new List<Team>(new Team[] { null });
            this.DocumentName = Strings.TeamTrackingPrintDocument_TeamTrackingForm;
        }

        // -------------------------------------------------------------------
        // Method: OnBeginPrint
        // -------------------------------------------------------------------
        /// <summary>Called by the printing framework when printing starts.
        /// </summary>
        /// <param name="e">Event Arguments.</param>
        protected override void OnBeginPrint( PrintEventArgs e )
        {
            // Reset so each print or preview run starts again at the first team.
            m_curTeamIndex = 0;
            if ( e.PrintAction == PrintAction.PrintToPreview )
            {
                m_bPreview = true;
            }
            else
            {
                m_bPreview = false;
            }

            base.OnBeginPrint( e );
        } // ****** End of method OnBeginPrint ******

        // -------------------------------------------------------------------
        // Method: OnQueryPageSettings
        // -------------------------------------------------------------------
        /// <summary>Called by the printing framework before printing each
        /// page.</summary>
        protected override void OnQueryPageSettings( QueryPageSettingsEventArgs ev )
        {
            ev.PageSettings.Landscape = false;
            base.OnQueryPageSettings( ev );
        } // ****** End of method OnQueryPageSettings ******

        // -------------------------------------------------------------------
        // Method: OnPrintPage
        // -------------------------------------------------------------------
        /// <summary>Called when it is time to print a new page.</summary>
        /// <param name="ppea">PrintPageEventArgs containing the Graphics
        /// object for printing.</param>
        protected override void OnPrintPage( PrintPageEventArgs ppea )
        {
            // The order matters: render the current team, advance, then compare. With 3 teams, the
            // index is 1 and then 2 after the first two pages (more pages follow), and 3 after the
            // last (printing stops).
            this.RenderPage( m_teams[m_curTeamIndex], ppea );
            ++m_curTeamIndex;
            ppea.HasMorePages = (m_curTeamIndex < m_teams.Count);
        } // ****** End of method OnPrintPage ******

        // -------------------------------------------------------------------
        // Method: RenderPage
        // -------------------------------------------------------------------
        /// <summary>Generates a single Team Tracking report page's graphics.
        /// </summary>
        /// <param name="t">The Team to print a report for.</param>
        /// <param name="ppea">PrintPageEventArgs indicates where to print.
        /// </param>
        private void RenderPage( Team t, PrintPageEventArgs ppea )
        {
            // If we use the portrait rectangle, it will account for whether or
            // not this is a print or print-preview action.
            RectangleF graphicsBoundsPoints = PrintUtil.GetPageRectanglePortrait( ppea, m_bPreview );

            float y = graphicsBoundsPoints.Top;
            float x = graphicsBoundsPoints.Left;

            // Header.
            string eventCode = (m_event == null ? null : EventNameBuilder.BuildEventCode( m_event, true));
            // The event code is null when there is no event; the header is built fresh for every
            // page.
            ReportHeader header = new ReportHeader( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_TeamTrackingForm, eventCode );

            if ( m_event != null )
            {
                header.AddLine( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Tournament, m_event.ParentTournament.Name );
                header.AddLine( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Event,      EventNameBuilder.Build( m_event ));
                // The date line joins the long date and the short time with a dash.
                header.AddLine( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Date,       m_event.DateAndTime.ToLongDateString() + " - " + m_event.DateAndTime.ToShortTimeString() );
            }
            else
            {
                // The underscores leave room to write tournament, event and date by hand on a
                // blank form.
                header.AddLine( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Tournament, "_______________________________________________" );
                header.AddLine( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Event,      "_______________________________________________" );
                header.AddLine( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Date,       "______________" );
            }

            y = PrintUtil.PrintDocumentHeader( ppea.Graphics, header, x, y, graphicsBoundsPoints.Right );

            Font normalFont         = FTFonts.GetSansSerifFont( 16 );
            Font boldFont           = FTFonts.GetSansSerifFont( 16, true );
            // This 16-point line height is later used as the line spacing inside grid cells and as
            // the unit for the grid's row height.
            float normalFontHeight  = normalFont.GetHeight( ppea.Graphics );

            // Team name and seed.
            Font bigFont        = FTFonts.GetSansSerifFont( 24, true );
            float bigFontHeight = bigFont.GetHeight( ppea.Graphics );

            string teamName     = (t == null ? "" : t.Name);
            // The team name box takes the full width less 100 points, leaving room for the
            // 100-point seed box at the right edge; both boxes are 50 points tall.
            RectangleF teamBox  = new RectangleF( graphicsBoundsPoints.Left,
                                                   y,
                                                   graphicsBoundsPoints.Width - 100,
                                                   50 );

            PrintUtil.DrawStringInBox( ppea.Graphics,
                                       teamName,
                                       bigFont,
                                       teamBox,
                                       FTStringAlign.CenterXY,
                                       Pens.Black );

            RectangleF seedBox  = new RectangleF( graphicsBoundsPoints.Left + graphicsBoundsPoints.Width - 100,
                                                   y,
                                                   100,
                                                   50 );

            // The seed comes from the event's current round and is left empty when either the team
            // or the event is missing.
            string seedStr      = (t == null || m_event == null ? "" : m_event.CurrentRound.GetSeed( t ).ToString());
            string seedTitle    = ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Seed;

            PrintUtil.DrawTitledBox( ppea.Graphics,
                                     false,
                                     seedBox.X,
                                     seedBox.Y,
                                     seedBox.Width,
                                     seedBox.Height,
                                     24,
                                     seedTitle,
                                     seedStr );

            y += 50;    // Space for team name and seed.

            // Team members and class rank.
            float startingY = y;

            Font smallFont      = FTFonts.GetSansSerifFont( 14, true );
            // The left half of the page minus 100 points; together with the 100-point rank column
            // next to it, it fills exactly the left half.
            float halfWidth     = (graphicsBoundsPoints.Width / 2) - 100;

            RectangleF listRect = new RectangleF( graphicsBoundsPoints.Left,
                                                  y,
                                                  halfWidth,
                                                  32 );
            RectangleF rateRect = new RectangleF( graphicsBoundsPoints.Left + halfWidth,
                                                  y,
                                                  100,
                                                  32 );

            PrintUtil.DrawStringInBox( ppea.Graphics,
                                       ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_TeamMembers,
                                       boldFont,
                                       listRect,
                                       FTStringAlign.CenterY,
                                       Pens.Black );

            PrintUtil.DrawStringInBox( ppea.Graphics,
                                       ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_ClassRank,
                                       smallFont,
                                       rateRect,
                                       FTStringAlign.CenterXY,
                                       Pens.Black );

            // The first 32-point row holds the column headings, and both rectangles move down with
            // y for each member row.
            y += 32;
            listRect.Offset( 0, 32 );
            rateRect.Offset( 0, 32 );

            // The number of rows is fixed by Team.GetMaxMembers(null), not by the team's size, so
            // unused rows stay blank to fill in.
            for ( int i = 0; i < Team.GetMaxMembers( null ); i++ )
            {
                // ElementAtOrDefault yields null past the end of the member list, which leaves
                // that row's name and rating empty.
                Person fencer = (t == null ? null : t.GetAllPeople().ElementAtOrDefault( i ));

                string fencerName = "";
                StringBuilder ratingStr = new StringBuilder( "" );

                if ( fencer != null )
                {
                    fencerName = NameBuilder.MakeShortName( fencer );

                    // Rating and primary rank are looked up per event through the team's member
                    // record for this person.
                    EventFencer f = t.FindTeamMember( fencer );
                    Rating r = f.RatingInEvent;
                    float rank = f.PrimaryRankInEvent;

                    IAuthorityData authData = AuthDataFactory.GetAuthData( t.ParentEvent.Authority );

                    // With no rating, the authority's unrated text is used when it has a rating
                    // factory; otherwise the rating part stays empty. A rating shown as R with
                    // rank 5 prints "R / 5", and no rating and no factory with rank 3 prints "3".
                    if ( r == null )
                    {
                        // Couldn't find the Rating.
                        if ( authData.WeaponRatingFactory != null )
                        {
                            // Add "UNR" or "UNC" as appropriate.
                            ratingStr.Append( authData.WeaponRatingFactory.UnratedStr );
                        }
                    }
                    else
                    {
                        ratingStr.Append( r.ToString() );
                    }

                    // A rank of zero or less is omitted; the separator is only added when rating
                    // text is already present.
                    if ( rank > 0 )
                    {
                        if ( ratingStr.Length > 0 )
                        {
                            ratingStr.Append( " / " );
                        }
                        ratingStr.Append( rank );
                    }
                }

                PrintUtil.DrawStringInBox( ppea.Graphics,
                                           fencerName,
                                           normalFont,
                                           listRect,
                                           FTStringAlign.CenterY,
                                           Pens.Black );

                PrintUtil.DrawStringInBox( ppea.Graphics,
                                           ratingStr.ToString(),
                                           normalFont,
                                           rateRect,
                                           FTStringAlign.CenterXY,
                                           Pens.Black );

                y += 32;
                listRect.Offset( 0, 32 );
                rateRect.Offset( 0, 32 );
            }

            // Moves back up to the member-heading row so the captain block in the right half
            // starts level with it.
            y = startingY;

            // Captain.
            x = graphicsBoundsPoints.Left + (graphicsBoundsPoints.Width / 2);

            halfWidth = (graphicsBoundsPoints.Width / 2) - 100;
            RectangleF capLabelBox = new RectangleF( x, y, 100, 32 );
            // The text box starts 100 points right of the page's midpoint and is W/2 - 100 wide,
            // so it ends exactly at the right edge.
            RectangleF capTextBox  = new RectangleF( x + 100, y, halfWidth, 32 );

            string captainStr = (t == null ? "" : t.Captain);

            PrintUtil.DrawStringInBox( ppea.Graphics,
                                       ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Captain,
                                       boldFont,
                                       capLabelBox,
                                       FTStringAlign.CenterY,
                                       Pens.Black );

            PrintUtil.DrawStringInBox( ppea.Graphics,
                                       captainStr,
                                       normalFont,
                                       capTextBox,
                                       FTStringAlign.CenterY,
                                       Pens.Black );

            y += 32;

            // Its height of GetMaxMembers(null) * 32 makes its bottom line up with the last member
            // row on the left, since both sides start with one 32-point heading row.
            RectangleF checkBox = new RectangleF( x,
                                                  y,
                                                  graphicsBoundsPoints.Width / 2,
                                                  Team.GetMaxMembers( null ) * 32 );

            ppea.Graphics.DrawString(ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Certify, smallFont, Brushes.Black, checkBox.X + 4, checkBox.Y + 4 );
            ppea.Graphics.DrawRectangle( Pens.Black, checkBox.X, checkBox.Y, checkBox.Width, checkBox.Height );

            y += checkBox.Height;

            y += 25;    // Additional space between top portion of the form and the pool numbers.

            // Pools, Tableau, and Opponent team grid

            float tableLeft         = graphicsBoundsPoints.Left;
            // As fractions of the width W from the left: pool column ends at 0.075W and the A/B
            // column at 0.125W, then four 0.125W member columns run from 0.25W to 0.75W. The
            // opponent column runs to 0.85W, the initials column to 0.9W and the strip column to
            // the right edge.
            float poolPosX          = tableLeft + graphicsBoundsPoints.Width * 0.075f;
            float tableauPosX       = poolPosX + graphicsBoundsPoints.Width * 0.05f;
            float[] teamColX        = new float[4];

            teamColX[0]             = tableauPosX + graphicsBoundsPoints.Width * 0.125f;
            teamColX[1]             = teamColX[0] + graphicsBoundsPoints.Width * 0.125f;
            teamColX[2]             = teamColX[1] + graphicsBoundsPoints.Width * 0.125f;
            teamColX[3]             = teamColX[2] + graphicsBoundsPoints.Width * 0.125f;

            float opponentColX      = teamColX[3] + graphicsBoundsPoints.Width * 0.125f;
            float stripColX         = graphicsBoundsPoints.Right - graphicsBoundsPoints.Width * 0.1f;
            float initColX          = stripColX - graphicsBoundsPoints.Width * 0.05f;

            // Top of pool grid.
            float tableTop          = y;
            // Rows are 3.5 lines tall so up to three lines of fencer text fit; the grid is one
            // heading row plus 8 body rows, 9 rows in all.
            float rowHeight         = normalFontHeight * 3.5f;
            float tableBottom       = tableTop + rowHeight + (rowHeight * 8);

            // Vertical lines of grid.
            ppea.Graphics.DrawLine( Pens.Black, tableLeft, tableTop, tableLeft, tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, poolPosX, tableTop, poolPosX, tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, tableauPosX, tableTop, tableauPosX, tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, teamColX[0], tableTop, teamColX[0], tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, teamColX[1], tableTop, teamColX[1], tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, teamColX[2], tableTop, teamColX[2], tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, teamColX[3], tableTop, teamColX[3], tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, opponentColX, tableTop, opponentColX, tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, initColX, tableTop, initColX, tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, stripColX, tableTop, stripColX, tableBottom );
            ppea.Graphics.DrawLine( Pens.Black, graphicsBoundsPoints.Right, tableTop, graphicsBoundsPoints.Right, tableBottom );

            // Horizontal lines of grid.
            y = tableTop;
            ppea.Graphics.DrawLine( Pens.Black, tableLeft, y, graphicsBoundsPoints.Right, y );
            y += rowHeight;

            // Together with the top line, this draws 10 horizontal lines bounding the 9 rows.
            for ( int i = 0; i <= 8; i++ )
            {
                ppea.Graphics.DrawLine( Pens.Black, tableLeft, y, graphicsBoundsPoints.Right, y );
                y += rowHeight;
            }

            // Centers single-line headings in both directions inside their cells; the multi-line
            // headings go through DrawDoubleLines instead.
            StringFormat centerer = new StringFormat();
            centerer.Alignment      = StringAlignment.Center;
            centerer.LineAlignment  = StringAlignment.Center;
            centerer.FormatFlags    = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            Font tableFont = FTFonts.GetSansSerifFont( 12 );

            RectangleF cellBox = new RectangleF( tableLeft, tableTop, poolPosX - tableLeft, rowHeight );
            DrawDoubleLines( ppea.Graphics,
                             tableFont,
                             cellBox,
                             normalFontHeight,
                             ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_PoolOr,
                             ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Tableau );

            cellBox = new RectangleF( poolPosX, tableTop, tableauPosX - poolPosX, rowHeight );
            ppea.Graphics.DrawString( "A/B", tableFont, Brushes.Black, cellBox, centerer );

            int iTeamCol = 0;
            if ( t != null )
            {
                foreach ( Person p in t.GetAllPeople() )
                {
                    // Each member takes the next column; the fourth column ends at the opponent
                    // column.
                    float nextLeft  = (iTeamCol + 1 < teamColX.Length ? teamColX[iTeamCol + 1] : opponentColX);
                    cellBox         = new RectangleF( teamColX[iTeamCol],
                                                      tableTop,
                                                      nextLeft - teamColX[iTeamCol],
                                                      rowHeight );
                    DrawFencerInfo( ppea.Graphics, cellBox, tableFont, normalFontHeight, p );

                    iTeamCol++;
                }
            }

            cellBox = new RectangleF( opponentColX, tableTop, initColX - opponentColX, rowHeight );
            ppea.Graphics.DrawString( ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_OpponentTeam,
                                      tableFont,
                                      Brushes.Black,
                                      cellBox,
                                      centerer );

            cellBox = new RectangleF( initColX, tableTop, stripColX - initColX, rowHeight );
            DrawDoubleLines( ppea.Graphics, tableFont, cellBox, normalFontHeight, ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_On, ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Strip );

            cellBox = new RectangleF( stripColX, tableTop, graphicsBoundsPoints.Right - stripColX, rowHeight );
            DrawDoubleLines( ppea.Graphics, tableFont, cellBox, normalFontHeight, ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Captains, ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_Initials );

            // Body rows start just below the heading row.
            y = tableTop + rowHeight;

            // Each of the 8 body rows gets the same two labels in the A/B column.
            for ( int i = 0; i < 8; i++ )
            {
                cellBox = new RectangleF( poolPosX,
                                          y,
                                          tableauPosX - poolPosX,
                                          rowHeight );

                DrawDoubleLines( ppea.Graphics,
                                 tableFont,
                                 cellBox,
                                 normalFontHeight,
                                 "1-3",
                                 "4-6" );
                y += rowHeight;
            }

            // Match Order.
            y += 25;
            string sMatchOrder = ValneTix.UI.Properties.Strings.TeamTrackingPrintDocument_MatchOrder;
            // Centered on the page as Left + (W - text width) / 2; the fixed pairing string below
            // is centered the same way.
            float strWidth     = ppea.Graphics.MeasureString( sMatchOrder, bigFont ).Width;
            ppea.Graphics.DrawString( sMatchOrder,
                                      bigFont,
                                      Brushes.Black,
                                      graphicsBoundsPoints.Left + (graphicsBoundsPoints.Width - strWidth) / 2,
                                      y );
            y += bigFontHeight + 8f;

            sMatchOrder = "3-6   1-5   2-4   1-6   3-4   2-5   1-4   2-6   3-5";
            strWidth = ppea.Graphics.MeasureString( sMatchOrder, bigFont ).Width;
            ppea.Graphics.DrawString( sMatchOrder,
                                      bigFont,
                                      Brushes.Black,
                                      graphicsBoundsPoints.Left + (graphicsBoundsPoints.Width - strWidth) / 2,
                                      y );

            // OnPrintPage overwrites this after RenderPage returns, so paging is decided by the
            // team index alone.
            ppea.HasMorePages = false;
        } // ****** End of method RenderPage ******

        // -------------------------------------------------------------------
        // Method: DrawFencerInfo
        // -------------------------------------------------------------------
        /// <summary>Draws a Fencer's name and nickname.</summary>
        /// <param name="gfx">Graphics object to draw on.</param>
        /// <param name="boxRect">Rectangle to draw in.</param>
        /// <param name="smallFont">Font to draw with.</param>
        /// <param name="lineHeight">Height of lines in smallFont.</param>
        /// <param name="f">Fencer whose info should be drawn.</param>
        private static void DrawFencerInfo( Graphics    gfx,
                                            RectangleF  boxRect,
                                            Font        smallFont,
                                            float       lineHeight,
                                            Person      f )
        {
            // We will only print name and nickname.
            string line1 = (String.Format( "{0} {1}", f.LastName, f.Suffix ).Trim() + ",");
            string line2 = f.FirstName;
            string line3 = "";

            if ( !String.IsNullOrEmpty( f.NickName ) )
            {
                line3 = string.Format( "({0})", f.NickName );
            }

            // Without a nickname two lines are drawn; otherwise three, each centered in the same
            // cell.
            if ( String.IsNullOrEmpty( line3 ) )
            {
                DrawDoubleLines( gfx,
                                 smallFont,
                                 boxRect,
                                 lineHeight,
                                 line1,
                                 line2 );
            }
            else
            {
                DrawTripleLines( gfx,
                                 smallFont,
                                 boxRect,
                                 lineHeight,
                                 line1,
                                 line2,
                                 line3 );
            }

        } // ****** End of method DrawFencerInfo ******

        // -------------------------------------------------------------------
        // Method: DrawDoubleLines
        // -------------------------------------------------------------------
        /// <summary>Prints two lines of centered text.</summary>
        private static void DrawDoubleLines( Graphics    gfx,
                                             Font        font,
                                             RectangleF  boxRect,
                                             float       lineHeight,
                                             string      line1,
                                             string      line2 )
        {
            // Only horizontal alignment is set, so each drawn point is the top center of its line;
            // NoWrap and NoClip keep long text on one line past the cell edges.
            StringFormat centered = new StringFormat();
            centered.Alignment = StringAlignment.Center;
            centered.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            using(centered)
            {
                float centerX = boxRect.Left + (boxRect.Width / 2);
                // Two lines are centered vertically, then pushed down 2 points: a 35-point box
                // with 10-point lines puts them at 9.5 and 19.5 points below the top. Callers pass
                // the 16-point font's height while drawing with a 12-point font, so lines are
                // spaced by the larger height.
                float firstLineY = boxRect.Top
                                + ((boxRect.Height - lineHeight - lineHeight) / 2)
                                + 2;

                PointF centerPoint = new PointF( centerX, firstLineY );
                gfx.DrawString( line1, font, Brushes.Black, centerPoint, centered );
                centerPoint = new PointF( centerX, firstLineY + lineHeight );
                gfx.DrawString( line2, font, Brushes.Black, centerPoint, centered );
            }
        } // ****** End of method DrawDoubleLines ******

        // -------------------------------------------------------------------
        // Method: DrawTripleLines
        // -------------------------------------------------------------------
        /// <summary>Prints three lines of centered text.</summary>
        private static void DrawTripleLines( Graphics    gfx,
                                             Font        font,
                                             RectangleF  boxRect,
                                             float       lineHeight,
                                             string      line1,
                                             string      line2,
                                             string      line3 )
        {
            StringFormat centered = new StringFormat();
            centered.Alignment = StringAlignment.Center;
            centered.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            using(centered)
            {
                float centerX = boxRect.Left + (boxRect.Width / 2);
                // Three lines are centered the same way: a 35-point box with 10-point lines gives
                // (35 - 30) / 2 + 2 = 4.5, so lines start at 4.5, 14.5 and 24.5 points below the
                // top.
                float firstLineY = boxRect.Top
                                + ((boxRect.Height - (3 * lineHeight)) / 2)
                                + 2;

                PointF centerPoint = new PointF( centerX, firstLineY );
                gfx.DrawString( line1, font, Brushes.Black, centerPoint, centered );
                firstLineY += lineHeight;
                centerPoint = new PointF( centerX, firstLineY );
                gfx.DrawString( line2, font, Brushes.Black, centerPoint, centered );
                firstLineY += lineHeight;
                centerPoint = new PointF( centerX, firstLineY );
                gfx.DrawString( line3, font, Brushes.Black, centerPoint, centered );
            }
        } // ****** End of method DrawTripleLines ******
    }
} // ****** End of namespace ValneTix.UI.Printing ******
