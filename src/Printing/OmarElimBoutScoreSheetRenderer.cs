/*
 * Draws a single elimination bout score sheet into a form rectangle. Along the top it draws three
 * corner boxes, a right-hand bout-ID block and an optional barcode, with the tournament title
 * starting at the horizontal middle. Below that it draws the score section: two competitor name
 * rows around the score grid and the referee and video boxes. DrawBout is the only entry point,
 * and it passes running x/y positions down to each helper. A null bout still draws the empty
 * frame, which is how blank sheets come out; a blank sheet gets a title only when blankEvent is
 * given.
 */
using System;
using System.Drawing;
using ValneTix;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;
using ValneTix.Model.Core;

namespace ValneTix.UI.Printing
{
	class OmarElimBoutScoreSheetRenderer : ElimBoutScoreSheetRendererBase
	{
		/// <summary>
		/// Takes no settings of its own and hands the round and sheet types to the base renderer,
		/// which supplies m_round and the shared box sizes.
		/// </summary>
		public OmarElimBoutScoreSheetRenderer(EliminationRound er, ScoreSheetType ssType, ScoreSheetScoreBoxType boxType)
			: base(er, ssType, boxType) {}

		const float kCornerBoxWidth = 72;
		const float kCornerBoxHeight = 48;
		const float kBCBoxHeight = 62;
		/// <summary>
		/// The bout-number row matches the base class bout-number box height, so the two
		/// side-by-side count boxes line up with it.
		/// </summary>
		const float kAofBBoxHeight = kBoutNumBoxHeight;
		const float epBCSectionWidth = kBoutIDBoxWidth;
		/// <summary>
		/// Total height of the right-hand block: bout ID box, then the count row, then the 62-unit
		/// recorded box.
		/// </summary>
		const float epBCSectionHeight = kBoutIDBoxHeight + kAofBBoxHeight + kBCBoxHeight;

		const float kSeedBoxWidth = 35;
		const float kNameBoxWidth = 170;
		const float kWarningBoxWidth = 120;
		const float kReplayBoxWidth = 50;
		const float kSignatureBoxWidth = 235;
		const float kNameRowHeight = 42;

		const float kRefWidth = 146;

		/// <summary>
		/// Equals the four stacked bands drawn in DrawScoreSection: name row 42, referee 46, video
		/// 44 and name row 42 (42 + 46 + 44 + 42 = 174).
		/// </summary>
		const float kScoreSectionHeight = 174;

		public override void DrawBout(Graphics gfx, EliminationBout bout, FencingEvent blankEvent, RectangleF formRect)
		{
			float x = formRect.X;
			float y = formRect.Y;

			// draw upper-left boxes
            DrawUpperLeftBoxes(gfx, x, y, bout);

			const float kBarcodeWidth = 25;
			const float kBarcodeHeight = 40;

			// BoutID box & Description box
            DrawBCSection(gfx, x + formRect.Width - kBarcodeWidth - epBCSectionWidth, y, bout);

			// A blank sheet has no bout and so no QuickID to encode, and the print option can also
			// turn barcodes off.
			if (bout != null && !ElimBoutPrintOptions.DontPrintBarcodes)
			{
				Barcode128.DrawBarcode128(gfx, x + 725, y,
					kBarcodeHeight, formRect.Height, false, bout.QuickID);
			}

            // The title's left edge starts at the middle of the form, so the title sits in the
            // right half, beside the corner boxes.
            DrawTitleSection(gfx, x + formRect.Width / 2, y, bout, blankEvent);

			y += kCornerBoxHeight;
			// The score section starts just below the corner boxes, which have the same top y as
			// the right-hand block.
			y += 4; // a little more space

            // Width leaves room for the right-hand block, the barcode strip and a 4-unit gap, so
            // the score frame does not run into them.
            float w = formRect.Width - kBarcodeWidth - epBCSectionWidth - 4;
			DrawScoreSection(gfx, x, y, w, bout);
		}

        /// <summary>
        /// Draws the table, strip and start time boxes left to right, each 72 wide with a 4-unit
        /// gap, so they begin at x, x + 76 and x + 152.
        /// </summary>
        void DrawUpperLeftBoxes(Graphics gfx, float x, float y, EliminationBout bout)
        {
            string tableText = "";
            if (bout != null)
            {
                tableText = TreeTableNameBuilder.BuildShortName(bout.ParentTable.ParentTree,
                    bout.ParentTable.TableNum,
                    m_round.NumByes == 0, false);
            }
            DrawCornerBox(gfx, false, x, y, Strings.OmarElimBoutScoreSheetRenderer_Table, tableText);

            x += kCornerBoxWidth + 4;
            string stripNumText = "";
            if (bout != null)
            {
                stripNumText = bout.StripNum;
            }
            // Only the strip number box is drawn with a serif face.
            DrawCornerBox(gfx, true, x, y, Strings.OmarElimBoutScoreSheetRenderer_StripNum, stripNumText);

            x += kCornerBoxWidth + 4;
            string striptimeText = "";
            if (bout != null)
            {
                // StartTime is nullable, so it is checked before the cast. The time is also left
                // blank when the event authority's abbreviation equals "USFA".
                if (bout.StartTime != null 
                    && bout.ParentRound.ParentEvent.Authority.Abbreviation != "USFA")
                {
                    DateTime bst = (DateTime)bout.StartTime;
                    striptimeText = bst.ToShortTimeString();
                }
            }
            DrawCornerBox(gfx, false, x, y, Strings.OmarElimBoutScoreSheetRenderer_StartTime, striptimeText);
        }

		/// <summary>
		/// Draws a 72 × 48 box with a title in the 10-point font 4 units below its top edge; any
		/// value fills the height that remains under the title.
		/// </summary>
		static void DrawCornerBox(Graphics gfx, bool bSerif, float x, float y, string title, string text)
		{
			gfx.DrawRectangle(FTPens.FatBlackPen, x, y, kCornerBoxWidth, kCornerBoxHeight);
			y += 4;

            Font titleFont = FTFonts.GetSansSerifFont(10);
            RectangleF titleRect = new RectangleF(x, y, kCornerBoxWidth, titleFont.Height);
            gfx.DrawString(title, titleFont, Brushes.Black, titleRect, FTStringAlign.CenterX);

            y += titleFont.Height;

			// Empty text leaves the box blank, which is what every caller passes when there is no
			// bout.
			if (text.Length > 0) {
                RectangleF textRect = new RectangleF(x, y, kCornerBoxWidth, kCornerBoxHeight - 4 - titleFont.Height);
                PrintUtil.DrawStringInRect(gfx, bSerif, text, textRect, 28, true, false, FTStringAlign.CenterXY);
			}
		}

        /// <summary>
        /// Draws a framed block of three bands: the bout ID box, a row split into two "a of b"
        /// boxes (bout and part), and a recorded box left empty for writing.
        /// </summary>
        void DrawBCSection(Graphics gfx, float x, float y, EliminationBout bout)
        {
            float bx = x;
            // BoutIndex is zero-based, so it is shown plus one. The total is half the table size,
            // for example a table of 64 gives "of 32".
            string boutNum = bout != null ? (bout.BoutIndex + 1).ToString() : "";
            string totalBouts = bout != null ? (bout.ParentTable.TableSize/2).ToString() : "";
            string partNum = bout != null ? bout.PartNum.ToString() : "";
            string numParts = bout != null ? bout.ParentTable.NumParts.ToString() : "";

            gfx.DrawRectangle(FTPens.FatBlackPen, bx, y, epBCSectionWidth, epBCSectionHeight);
            DrawBoutIDBox(gfx, x, y, bout);

            y += kBoutIDBoxHeight;
            gfx.DrawLine(FTPens.ThinBlackPen, x, y, x + epBCSectionWidth, y);

            DrawAofBBox(gfx, x, y, Strings.OmarElimBoutScoreSheetRenderer_Bout, boutNum, totalBouts);

            // Moves x to the midpoint so the second count box fills the right half, with a divider
            // at the split.
            x += epBCSectionWidth / 2;
            gfx.DrawLine(FTPens.ThinBlackPen, x, y, x, y + kAofBBoxHeight);

            DrawAofBBox(gfx, x, y, Strings.OmarElimBoutScoreSheetRenderer_PartPod, partNum, numParts);

            y += kAofBBoxHeight;
            // Restores x to the block's left edge, saved in bx, for the full-width bands below.
            x = bx;

            gfx.DrawLine(FTPens.ThinBlackPen, x, y, x + epBCSectionWidth, y);
            DrawBoxTitle(gfx, x, y, epBCSectionWidth, Strings.OmarElimBoutScoreSheetRenderer_Recorded);
            
            y += kBCBoxHeight;
            DrawCopyright(gfx, x, y, epBCSectionWidth, FTStringAlign.CenterXY);
        }

        static void DrawCopyright(Graphics gfx, float x, float y, float w, StringFormat align)
        {
            Font copyFont = FTFonts.GetSansSerifFont(7);
            // The height is 2.5 font lines so both lines of the text fit.
            RectangleF copyRect = new RectangleF(x, y, w, copyFont.Height * 2.5f);
            gfx.DrawString("ValneTix\n© Copyright ValneTix, LLC", copyFont, Brushes.Black, copyRect, align);
        }

        void DrawTitleSection(Graphics gfx, float x, float y, EliminationBout bout, FencingEvent blankEvent)
        {
            // Returns without drawing only when there is no blank event and the round or bout is
            // missing. In every other case fe resolves to an event.
            if (m_round == null || bout == null)
            {
                if (blankEvent == null)
                {
                    return;
                }
            }

            FencingEvent fe = blankEvent != null ? blankEvent : m_round.ParentEvent;

            // Lines are 225 wide and 14 apart: tournament name, event name, then event date, each
            // centred horizontally.
            RectangleF titleRect = new RectangleF(x, y + 4, 225, 14);
            PrintUtil.DrawStringInRect(gfx, false, fe.ParentTournament.Name, titleRect, 12, true, false, FTStringAlign.CenterX);

            titleRect.Offset(0, 14);
            PrintUtil.DrawStringInRect(gfx, false, EventNameBuilder.Build(fe), titleRect, 12, false, false, FTStringAlign.CenterX);

            titleRect.Offset(0, 14);
            PrintUtil.DrawStringInRect(gfx, false, fe.DateAndTime.ToShortDateString(), titleRect, 12, false, false, FTStringAlign.CenterX);
        }

        void DrawScoreSection(Graphics gfx, float x, float y, float w, EliminationBout bout)
        {
            gfx.DrawRectangle(FTPens.FatBlackPen, x, y, w, kScoreSectionHeight);

            // Top competitor
            string seedText = "";
            if (bout != null && bout.Competitor1 != null)
            {
                // The seed is printed relative to this round by subtracting its byes and keeping
                // the tie flag; for example, top seed 12 in a round with 8 byes prints as 4.
                seedText =  new Seed(bout.TopSeed.Value - bout.ParentRound.NumByes, bout.TopSeed.Tie).ToString();
            }
            // Competitor1 is always the top row and Competitor2 the bottom row.
            DrawNameRow(gfx, x, y, seedText, bout == null ? null : bout.Competitor1);

            // First cut line
            y += (kNameRowHeight);
            gfx.DrawLine(FTPens.ThinBlackPen, x, y, x + w, y);

            // score grid
            DrawScoreGrid(gfx, x, y);

            // referee & video refreees
            float refx = x + kScoreGridGridWidth + kScoreGridTotalsWidth;

            DrawBoxTitle(gfx, refx, y, kRefWidth, Strings.OmarElimBoutScoreSheetRenderer_Referee);

            if (bout != null && bout.Referee1 != null) {
                string rt = NameBuilder.MakeShortName(bout.Referee1);
                // Names are drawn 12 units below the band top, leaving that strip for the box
                // title.
                RectangleF refRect = new RectangleF(refx, y + 12, kRefWidth, 32 + 2 * 1);
                PrintUtil.DrawStringInRect(gfx, false, rt, refRect, 16, false, false, FTStringAlign.CenterY);
            }

            // The referee band is 46 tall; the video band below it takes 44.
            y += 46;
            gfx.DrawLine(FTPens.ThinBlackPen, refx, y, refx + kRefWidth, y);
            DrawBoxTitle(gfx, refx, y, kRefWidth, Strings.OmarElimBoutScoreSheetRenderer_Video);

            if (bout != null && bout.Referee2 != null)
            {
                string rt = NameBuilder.MakeShortName(bout.Referee2);
                RectangleF refRect = new RectangleF(refx, y + 12, kRefWidth, 32 + 2 * 1);
                PrintUtil.DrawStringInRect(gfx, false, rt, refRect, 16, false, false, FTStringAlign.CenterY);
            }


            // Second cut line
            y += 44;
            // Total drop from the first cut line is 46 + 44 = 90, leaving the final 42 of the
            // 174-unit section for the bottom name row.
            gfx.DrawLine(FTPens.ThinBlackPen, x, y, x + w, y);

            // Bottom competitor
            seedText = "";
            if (bout != null && bout.Competitor2 != null) {
                seedText = new Seed(bout.BottomSeed.Value - bout.ParentRound.NumByes, bout.BottomSeed.Tie).ToString();
            }
            DrawNameRow(gfx, x, y, seedText, bout == null ? null : bout.Competitor2);

        }


        /// <summary>
        /// Draws one 42-unit row of columns: seed 35, name 170, cards 120, replays 50, signature
        /// 235. Vertical dividers sit at each column boundary.
        /// </summary>
        void DrawNameRow(Graphics gfx, float x, float y, string seed, Competitor comp)
        {
            // seed
            DrawBoxTitle(gfx, x, y, kSeedBoxWidth, Strings.OmarElimBoutScoreSheetRenderer_Seed);
            if (seed != null) {
                RectangleF seedRect = new RectangleF(x, y + 12, kSeedBoxWidth, 30);
                PrintUtil.DrawStringInRect(gfx, false, seed, seedRect, 14, false, false, FTStringAlign.CenterXY);
            }

            // name
            x += kSeedBoxWidth;
            gfx.DrawLine(FTPens.ThinBlackPen, x, y, x, y + kNameRowHeight);
            DrawBoxTitle(gfx, x, y, kNameBoxWidth, Strings.OmarElimBoutScoreSheetRenderer_Name);
            if (comp != null) {
                RectangleF nameRect = new RectangleF(x, y + 12, kNameBoxWidth, 30);
                string name = NameBuilder.BuildName(comp, false);
                // The rating is appended after " - " only when the print option is on and the
                // rating string is non-empty.
                if (ElimBoutPrintOptions.PrintRatings) {
                    string rtg = GetRatingString(comp);
                    if (!String.IsNullOrEmpty(rtg)) {
                        name = name + " - " + rtg;
                    }
                }
                PrintUtil.DrawStringInRect(gfx, false, name, nameRect, 14, true, false, FTStringAlign.CenterY);

                string aff = GetAffiliation(comp);
                if (aff.Length > 0) {
                    // The affiliation goes in the 12-unit title strip, right-aligned with a 2-unit
                    // inset, so it shares that line with the left-side title.
                    RectangleF affRect = new RectangleF(x, y + 2, kNameBoxWidth - 2, 12);
                    gfx.DrawString(aff, FTFonts.GetSansSerifFont(10), Brushes.Black, affRect, FTStringAlign.Right);
                }
            }

            // warnings
            x += kNameBoxWidth;
            gfx.DrawLine(FTPens.ThinBlackPen, x, y, x, y + kNameRowHeight);

            RectangleF warnRect = new RectangleF(x, y + 12, kWarningBoxWidth, 30);
            DrawBoxTitle(gfx, x, y, kWarningBoxWidth, Strings.OmarElimBoutScoreSheetRenderer_Cards);
            // The card and replay columns carry fixed labels for marking by hand and do not depend
            // on the competitor.
            gfx.DrawString("Y   R   G3R   Blk", FTFonts.GetSansSerifFont(14), Brushes.Black, warnRect, FTStringAlign.CenterXY);

            // replays
            x += kWarningBoxWidth;
            gfx.DrawLine(Pens.Black, x, y, x, y + kNameRowHeight);
            RectangleF repRect = new RectangleF(x, y + 12, kReplayBoxWidth, 30);
            DrawBoxTitle(gfx, x, y, kReplayBoxWidth, Strings.OmarElimBoutScoreSheetRenderer_Replays);
            gfx.DrawString("1   2", FTFonts.GetSansSerifFont(14), Brushes.Black, repRect, FTStringAlign.CenterXY);

            // signature
            x += kReplayBoxWidth;
            gfx.DrawLine(Pens.Black, x, y, x, y + kNameRowHeight);
            // The signature column is a title only, left empty for a written signature.
            DrawBoxTitle(gfx, x, y, kSignatureBoxWidth, Strings.OmarElimBoutScoreSheetRenderer_Signature);
        }
	}
}
