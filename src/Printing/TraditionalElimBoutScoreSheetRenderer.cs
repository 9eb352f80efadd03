/*
 * Draws one traditional elimination bout score sheet into a form rectangle. DrawBout lays out a
 * top band at fixed horizontal offsets: table, strip and start-time boxes, the tournament title
 * block, the bout, part and ID boxes, and an optional barcode. A five-row score section goes below
 * that band. Every position is an absolute offset from the form's corner, so changing a layout
 * constant means rechecking the offsets in DrawBout. A null bout yields a blank sheet, because
 * each field falls back to an empty string and empty strings are not drawn.
 */
using System.Drawing;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing
{
    internal class TraditionalElimBoutScoreSheetRenderer : ElimBoutScoreSheetRendererBase
    {
        // Layout constants
        private const float kCornerBoxWidth = 86;
        private const float kCornerBoxHeight = 70;
        private const float kSeedColWidth = 44;
        private const float kNameColWidth = 194;
        private const float kSignatureWidth = 238;
        private const float kWarningWidth = 190;
        private const float kReplayWidth = 72;
        
        // Constructor.
        public TraditionalElimBoutScoreSheetRenderer( EliminationRound er, ScoreSheetType ssType,
            ScoreSheetScoreBoxType boxType )
            : base( er, ssType, boxType )
        {
            // nothing more to do
        }

        public override void DrawBout( Graphics gfx, EliminationBout bout,
            FencingEvent blankEvent, RectangleF formRect )
        {
            // Draw a printed Bout
            float x = formRect.X;
            float y = formRect.Y;

            DrawUpperLeftBoxes( gfx, x, y, bout );
            DrawTitleSection( gfx, x + 270, y, bout, blankEvent );
            DrawUpperRightBoxes( gfx, x + 501, y, bout );
            // The barcode is skipped for a blank sheet or when the print option disables it. It
            // starts at x + 725, where the 224-wide upper-right block (501 + 224) ends, and it
            // runs the full form height.
            if( bout != null && (!ElimBoutPrintOptions.DontPrintBarcodes) )
            {
                Barcode128.DrawBarcode128( gfx, x + 725, y, 40, formRect.Height, false, bout.QuickID );
            }
            // 74 is the 70-high top boxes plus a 4 gap.
            y += 74;

            DrawScoreSection( gfx, x, y, formRect.Width - 25, bout );
        }

        private void DrawUpperLeftBoxes( Graphics gfx, float x, float y, EliminationBout bout )
        {
            // Table #
            string text = "";
            if( bout != null )
                text = TreeTableNameBuilder.BuildShortName(
                    bout.ParentTable.ParentTree,
                    bout.ParentTable.TableNum,
                    m_round.NumByes == 0, false/*bPrefixOnly*/ );
            // The table name is empty for a blank sheet. The round's NumByes == 0 is passed on as
            // a flag to the name builder.
            DrawCornerBox( gfx, false, x, y, Strings.TraditionalElimBoutScoreSheetRenderer_Table, text );

            // Strip #
            x += kCornerBoxWidth + 4;
            text = "";
            if( bout != null )
                text = bout.StripNum;
            DrawCornerBox( gfx, true, x, y, Strings.TraditionalElimBoutScoreSheetRenderer_StripNum, text );

            // Time on strip
            x += kCornerBoxWidth + 4;
            text = "";
            if( bout != null )
            {
                // The start time appears only when the bout has one and the event's authority
                // abbreviation is not the one excluded here. Otherwise the box is drawn with its
                // title only.
                if( bout.StartTime != null && bout.ParentRound.ParentEvent.Authority.Abbreviation != "USFA" ) //USFA gets no start time
                    text = bout.StartTime.Value.ToShortTimeString();
            }
            DrawCornerBox( gfx, false, x, y, Strings.TraditionalElimBoutScoreSheetRenderer_StartTime, text );
        }

        // Draw a'letter' box
        private static void DrawCornerBox(Graphics gfx, bool bSerif, float x, float y, 
            string title, string text)
        {
            // The 86x70 box is outlined first. The title sits 4 below its top, and the value fills
            // whatever height is left.
            gfx.DrawRectangle( FTPens.FatBlackPen, x, y, kCornerBoxWidth, kCornerBoxHeight );
            y += 4;

            // title
            const int kTitleFontHeight = 12;
            Font titleFont = FTFonts.GetSansSerifFont( kTitleFontHeight );
            RectangleF titleRect = 
                new RectangleF( x, y, kCornerBoxWidth, titleFont.Height );
            gfx.DrawString( title, titleFont, Brushes.Black, titleRect, FTStringAlign.CenterX );
            y += titleFont.Height;

            // box text
            if( text.Length > 0 )
            { 
                // The value area is 70 minus the 4 offset minus the title font height. For
                // example, a 14-high title leaves 52 for the 38-pixel bold text.
                RectangleF textRect = 
                    new RectangleF( x, y, kCornerBoxWidth, kCornerBoxHeight - 4 - titleFont.Height );
                PrintUtil.DrawStringInRect( gfx, bSerif, text, textRect, 
                    38/*fontPixels*/, true/*bBold*/, false/*bItal*/, FTStringAlign.CenterXY );
            }
        }

        private void DrawUpperRightBoxes( Graphics gfx, float x, float y, EliminationBout bout )
        {
            // The Bout # & P.P. & Bout ID share a common border line.
            // We'll bounce over them in x and y, drawing the box title
            // and text for each box.  The overall width is exactly the
            // width of these three boxes.

            float boutNumOffY = y;

            // One 224x70 outline encloses all three boxes, and only thin internal dividers
            // separate them.
            gfx.DrawRectangle( FTPens.FatBlackPen, x, boutNumOffY, 224, 70 );
            // BoutIndex is zero-based and the table holds TableSize / 2 bouts. For example, index
            // 3 in a table of 32 prints 4 and 16.
            string bout1 = bout != null ? (bout.BoutIndex + 1).ToString() : "";
            string bout2 = bout != null ? (bout.ParentTable.TableSize / 2).ToString() : "";
            DrawAofBBox( gfx, x, y, Strings.TraditionalElimBoutScoreSheetRenderer_Bout, bout1, bout2 );
            
            x += kBoutNumBoxWidth;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x, y+kBoutNumBoxHeight );
            string pp1 = bout != null ? bout.PartNum.ToString() : "";
            string pp2 = bout != null && m_round != null ? bout.ParentTable.NumParts.ToString() : "";
            DrawAofBBox( gfx, x, y, Strings.TraditionalElimBoutScoreSheetRenderer_PartPod, pp1, pp2 );

            x += kPartNumBoxWidth;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x, y+kPartNumBoxHeight );
            DrawBoutIDBox( gfx, x, y, bout );
        }

        private void DrawTitleSection( Graphics gfx, float x, float y, EliminationBout bout,
            FencingEvent blankEvent )
        {
            // With no round or no bout, the title block can only come from blankEvent. If that is
            // also null, nothing is drawn.
            if( m_round == null || bout == null )
            {
                if( blankEvent == null )
                    return; // sorry, out of luck!
            }

            // When printing blank score sheets it's possible that we don't
            // have a round hence wont have an event.  So check for this
            // and work around it.
            FencingEvent ev = (blankEvent != null) ? blankEvent : m_round.ParentEvent;
            
            // title 
            RectangleF tourneyRect = new RectangleF( x, y + 4, 225, 16 );
            // A supplied blankEvent takes priority over the round's event. The three lines
            // (tournament name in bold, event name, date) are stacked 16 apart in the same
            // 225-wide rectangle.
            PrintUtil.DrawStringInRect( gfx, false, ev.ParentTournament.Name, tourneyRect,
                14, true, false, FTStringAlign.CenterX );

            // Event Name
            tourneyRect.Offset( 0, 16 );
            PrintUtil.DrawStringInRect( gfx, false, EventNameBuilder.Build( ev ), tourneyRect,
                14, false, false, FTStringAlign.CenterX );

            // Date
            tourneyRect.Offset( 0, 16 );
            PrintUtil.DrawStringInRect( gfx, false, ev.DateAndTime.ToShortDateString(), tourneyRect,
                14, false, false, FTStringAlign.CenterX );
        }

        // The score section happens in 3 parts because of the stupid
        // grid area in the bottom right corner.  The first part is the
        // signature, warning card, and video reference, the second part
        // is the fencer info, and the last part is the ref signature box.
        private void DrawScoreSection( Graphics gfx, float x, float y, float w, EliminationBout bout )
        {
            // The section surrounds the score grid
            float gridX = x;
            float gridY = y;
            // The outline is 150 high, which fits five 30-high rows: fencer signatures, competitor
            // 1, the column header, competitor 2, and the referee signature.
            gfx.DrawRectangle( FTPens.FatBlackPen, x, y, w, 150 );

            // =======================================================
            // Signature Row
            // =======================================================
            DrawSignatureRow( gfx, x, y, w, Strings.TraditionalElimBoutScoreSheetRenderer_VideoReferee );

            // Divider to rows #1 & #2
            y += 30;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x + w, y );

            // =======================================================
            // Data Row #1
            // =======================================================
            string seed = "";
            string name = "";
            string affil = "";
            // The printed seed is the tree seed minus the round's byes, and the tie flag is kept.
            // For example, top seed 12 with 8 byes prints 4.
            if( bout != null && bout.Competitor1 != null )
            {
                // Get the seed, adjusted for byes
                seed = (new Seed(bout.TopSeed.Value - bout.ParentRound.NumByes,bout.TopSeed.Tie)).ToString( );
                name = NameBuilder.BuildName( bout.Competitor1, false );
                
                // Ratings go behind names
                if( ElimBoutPrintOptions.PrintRatings )
                {
                    // The rating is appended as " - rating" only when ratings are enabled and the
                    // competitor has a non-empty rating.
                    string rating = GetRatingString( bout.Competitor1 );
                    if( !string.IsNullOrEmpty( rating ) )
                    	name += " - " + rating;
                }  
                affil = GetAffiliation( bout.Competitor1 );
            }
            DrawFencerRow( gfx, x, y, seed, name, affil, false );

            // Divider to rows #2 & #3
            y += 30;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x + w, y );

            // =======================================================
            // Data Row #2 - Column Header
            // =======================================================
            DrawFencerRow( gfx, x, y, Strings.TraditionalElimBoutScoreSheetRenderer_Seed, Strings.TraditionalElimBoutScoreSheetRenderer_Name, "", true );

            // =======================================================
            // Data Row #3
            // =======================================================
            y += 30;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x + w, y );
            seed = "";
            name = "";
            affil = "";
            // The same adjustment applies to the bottom seed, but its text is padded with a space
            // on each side.
            if( bout != null && bout.Competitor2 != null )
            {
                // Get the seed, adjusted for byes
                seed = " " + (new Seed( bout.BottomSeed.Value - bout.ParentRound.NumByes,
                                        bout.BottomSeed.Tie)).ToString( ) + " ";
                name = NameBuilder.BuildName( bout.Competitor2, false );
                
                // Ratings go behind names
                if( ElimBoutPrintOptions.PrintRatings )
                {
                    string rating = GetRatingString( bout.Competitor2 );
                    if( !string.IsNullOrEmpty( rating ) )
                    	name += " - " + rating;
                }  
                affil = GetAffiliation( bout.Competitor2 );
            }
            DrawFencerRow( gfx, x, y, seed, name, affil, false );

            // Divider to row #4
            y += 30;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x + w, y );

            // =======================================================
            // Signature Row
            // =======================================================
            DrawSignatureRow( gfx, x, y, w, Strings.TraditionalElimBoutScoreSheetRenderer_Referee );

            // =======================================================
            // Grid Area
            // =======================================================

            x = gridX + kSeedColWidth;
            // The column dividers start 30 below the section top, beneath the first signature row,
            // so that row stays undivided.
            y = gridY + 30;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x, y + kScoreGridHeight );
            x += kNameColWidth;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x, y+kScoreGridHeight );

            // The score grid begins at the name column's right edge, which is gridX + 238.
            DrawScoreGrid( gfx, x, y );
        }

        private static void DrawFencerRow( Graphics gfx, float x, float y,
            string seed, string name, string affil, bool bHeader )
        {
            // Empty strings are skipped, so a blank row draws nothing. The affiliation is drawn
            // only when a name is present.
            if( seed.Length > 0 )
            {
                RectangleF seedRect = new RectangleF( x, y, kSeedColWidth, 30 );
                PrintUtil.DrawStringInRect( gfx, false, seed, seedRect, 14, 
                    false, false, FTStringAlign.CenterXY );
            }

            x += kSeedColWidth;
            if( name.Length > 0 )
            {
                RectangleF nameRect = new RectangleF( x, y, kNameColWidth, 30 );
                // Data rows print the name in bold and bottom-aligned. The header row prints it
                // plain and vertically centred.
                PrintUtil.DrawStringInRect( gfx, false, name, nameRect, 14, !bHeader, false,
                    bHeader ? FTStringAlign.CenterY : FTStringAlign.Bottom );

                if( affil.Length > 0 )
                {
                    // The affiliation is right-aligned in small type along the top of the 194-wide
                    // name cell. This keeps it clear of the bottom-aligned name.
                    RectangleF affilRect = new RectangleF( x, y + 2, 192, 12 );
                    const int kSmallHeight = 10;
                    gfx.DrawString( affil, FTFonts.GetSansSerifFont( kSmallHeight ),
                        Brushes.Black, affilRect, FTStringAlign.Right );
                }
            }
        }

        /// <summary>
        /// The boxes are laid left to right at widths 238, 190 and 72, with a thin divider after
        /// each. The referee box is given w - x as its width.
        /// </summary>
        private static void DrawSignatureRow( Graphics gfx, float x, float y, float w,
            string refBoxTitle )
        {
            // Fencers will sign in the signature box
            DrawBoxTitle( gfx, x, y, kSignatureWidth, Strings.TraditionalElimBoutScoreSheetRenderer_Signature );
            x += kSignatureWidth;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x, y+30 );

            // Warning cards are Y,R,G,B - text too small
            DrawBoxTitle( gfx, x, y, kWarningWidth, Strings.TraditionalElimBoutScoreSheetRenderer_Cards );
            RectangleF cardRect = new RectangleF( x, y + 8, kWarningWidth, 22 );
            // The card letters are spaced by hand inside one centred string under the Cards title.
            // Only the last label comes from the localized strings.
            gfx.DrawString( "Y      R      G3R      " + Strings.TraditionalElimBoutScoreSheetRenderer_Black, FTFonts.GetSansSerifFont(14), Brushes.Black, cardRect,
                FTStringAlign.CenterXY );
            x += kWarningWidth;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x, y+30 );
            
            // Replays of Video - text too small
            DrawBoxTitle( gfx, x, y, kReplayWidth, Strings.TraditionalElimBoutScoreSheetRenderer_Replays );
            RectangleF replayRect = new RectangleF( x, y + 8, kReplayWidth, 22 );
            gfx.DrawString( "1      2", FTFonts.GetSansSerifFont(14), Brushes.Black, replayRect,
                FTStringAlign.CenterXY );
            x += kReplayWidth;
            gfx.DrawLine( FTPens.ThinBlackPen, x, y, x, y+30 );

            // Ref Name, Number...
            DrawBoxTitle( gfx, x, y, w - x, refBoxTitle );
        }
    }
}
