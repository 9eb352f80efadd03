using System;
using System.Drawing;

using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing {
	/// <summary>
	/// Abstract base class for the elimination bout score sheet renderers.
	/// </summary>
	internal abstract class ElimBoutScoreSheetRendererBase {
        /// <summary>
        /// Draws an elimination bout score sheet onto a rectangle of a graphics context.
        /// </summary>
        /// <param name="gfx">The graphics context to draw onto.</param>
        /// <param name="bout">The elimination bout to print.</param>
        /// <param name="ev">The event the bout is part of.</param>
        /// <param name="formRect">The form rectangle to draw the bout onto.</param>
        public abstract void DrawBout(Graphics gfx, EliminationBout bout, FencingEvent ev, RectangleF formRect);

        private ScoreSheetType m_ssType;
        private ScoreSheetScoreBoxType m_boxType;

        protected EliminationRound m_round;

        protected const float kVerticalGap = 4.0F;
		protected const float kHorizontalGap = 4.0F;
		protected const float kScoreRowHeight = 30.0F;
		protected const float kScoreGridHeight = 90.0F;
        protected const float kScoreGridGridWidth = 375.0F;
		protected const float kScoreGridTotalsWidth = 88.0F;
		protected const float kBarcodeWidth = 25;
		protected const float kBoutIDBoxWidth = 112.0F;
		protected const float kBoutIDBoxHeight = 70.0F;
		protected const float kBoutNumBoxWidth = 56.0F;
		protected const float kBoutNumBoxHeight = 70.0F;
		protected const float kPartNumBoxWidth = 56.0F;
		protected const float kPartNumBoxHeight = 70.0F;

        /// <summary>
        /// Initializes a new instance of the ElimBoutScoreSheetRendererBase class.
        /// </summary>
        /// <param name="er">The elimination round of the bout to print.</param>
        /// <param name="ssType">The type of score sheet to print.</param>
        /// <param name="boxType">The type of guide boxes to print.</param>
        protected ElimBoutScoreSheetRendererBase(EliminationRound er, ScoreSheetType ssType, ScoreSheetScoreBoxType boxType)
		{
			m_round = er;
            m_ssType = ssType;
            m_boxType = boxType;
		}

        /// <summary>
        /// Draw's the elimination ID box with the given top left coordinate
        /// </summary>
        /// <param name="gfx">The graphics context to draw onto.</param>
        /// <param name="x">The x coordinate of the top left corner of the box.</param>
        /// <param name="y">The y coordinate of the top left corner of the box.</param>
        /// <param name="bout">The bout whose ID we're drawing.</param>
        protected static void DrawBoutIDBox(Graphics gfx, float x, float y,
                                            EliminationBout bout)
		{
            // Every row below is offset from the box top: title at +2, ID at +16, first next-bout
            // line at +44 and second at +56. The last line ends at +68, inside the 70-high box.
            RectangleF rect = new RectangleF(x, y, kBoutIDBoxWidth, kBoutIDBoxHeight);
			RectangleF textRect;

            // Draw the "Bout ID:" title at the top of the box.
            textRect = new RectangleF(rect.Left, rect.Top + 2, rect.Width, 14);
			gfx.DrawString(Strings.ElimBoutScoreSheetRendererBase_BoutIDNum, FTFonts.GetSansSerifFont(12), Brushes.Black, textRect, FTStringAlign.CenterX);

			// Sometimes we are printing blank scoresheets, in which case we can't fill in the ID,
			// target and winner next bout numbers
			if (bout != null) {
                // Draw the Bout ID
                textRect.Offset(0, 14);
				textRect.Height = 32;
				gfx.DrawString(bout.QuickID.ToString(), FTFonts.GetSansSerifFont(28, true), Brushes.Black, textRect, FTStringAlign.CenterX);

				 // Draw the top and bottom winner/loser next bout numbers
				textRect.Offset(0, 28);
				textRect.Height = 12;

                // Even bout indexes feed the top slot of the next bout, and odd ones feed the
                // bottom slot. The same top/bottom word is used for the winner and loser lines.
                bool nextSlotIsTop = (bout.BoutIndex % 2) == 0;
                if (bout.WinnerNextBout != null) {
					// A lone winner line is moved 6 down to +50, so it sits about midway in the
					// space below the ID.
					if (bout.LoserNextBout == null) {
						// If theres no loser bout then move the one line of text into the vertical middle of the box
						textRect.Offset(0, 6);
					}
                    string winnerString = String.Format(Strings.ElimBoutScoreSheetRendererBase_WinnerTo, bout.WinnerNextBout.QuickID, nextSlotIsTop ? Strings.ElimBoutScoreSheetRendererBase_Top : Strings.ElimBoutScoreSheetRendererBase_Bottom);
					gfx.DrawString(winnerString, FTFonts.GetSansSerifFont(9), Brushes.Black, textRect, FTStringAlign.CenterX);
					// Moves down one line so the loser line, if any, prints below the winner line.
					textRect.Offset(0, 12);
				}
                if (bout.LoserNextBout != null) {
                    string loserString = String.Format(Strings.ElimBoutScoreSheetRendererBase_LoserTo, bout.LoserNextBout.QuickID, nextSlotIsTop ? Strings.ElimBoutScoreSheetRendererBase_Top : Strings.ElimBoutScoreSheetRendererBase_Bottom);
					gfx.DrawString(loserString, FTFonts.GetSansSerifFont(9), Brushes.Black, textRect, FTStringAlign.CenterX);
				}
			}
		}

        /// <summary>
        /// Draw's the bout type box with the given top left coordinate
        /// </summary>
        /// <param name="gfx">The graphics context to draw onto.</param>
        /// <param name="x">The x coordinate of the top left corner of the box.</param>
        /// <param name="y">The y coordinate of the top left corner of the box.</param>
        /// <param name="title">The string to draw as the box title.</param>
        /// <param name="a">The string to draw in the first data position.</param>
        /// <param name="b">The string to draw in the second data position.</param>
        protected static void DrawAofBBox(Graphics gfx, float x, float y, string title, string a, string b)
		{
            // Rows sit at +2, +14, +34 and +48 and end at +66, inside the 70-high box. Empty a or
            // b leaves its slot blank, so the "of" line always prints.
            RectangleF rect = new RectangleF(x, y, kBoutNumBoxWidth, kBoutNumBoxHeight);
            RectangleF textRect;

            // Draw the "a of b" title at the top of the box
            textRect = new RectangleF(rect.Left, rect.Top + 2, rect.Width, 12);
			gfx.DrawString(title, FTFonts.GetSansSerifFont(10), Brushes.Black, textRect, FTStringAlign.CenterX);

			// Draw the bout number
            textRect.Offset(0, 12);
			textRect.Height = 20;
			if (String.IsNullOrEmpty(a) == false) {
                gfx.DrawString(a, FTFonts.GetSansSerifFont(16, true), Brushes.Black, textRect, FTStringAlign.CenterX);
			}

			// Draw the "a of b" line
            textRect.Offset(0, 20);
			textRect.Height = 14;
			gfx.DrawString(Strings.ElimBoutScoreSheetRendererBase_of, FTFonts.GetSansSerifFont(10), Brushes.Black, textRect, FTStringAlign.CenterX);

			// Draw the bout number
            textRect.Offset(0, 14);
			textRect.Height = 18;
			if (String.IsNullOrEmpty(b) == false) {
                gfx.DrawString(b, FTFonts.GetSansSerifFont(16, true), Brushes.Black, textRect, FTStringAlign.CenterX);
			}
		}
        
        /// <summary>
        /// Draws one of the boxes on the left side, docked to the top with a title at the top.
        /// </summary>
        /// <param name="gfx">The graphics context to draw onto.</param>
        /// <param name="x">The left edge of the box.</param>
        /// <param name="y">The top edge of the box.</param>
        /// <param name="w">The width of the box.</param>
        /// <param name="title">The title to place at the top of the box.</param>
        protected static void DrawBoxTitle(Graphics gfx, float x, float y, float w, string title) {
            Font titleFont = FTFonts.GetSansSerifFont(10);
            // The rectangle is two and a half font lines tall, so a long title can wrap onto a
            // second line before it is clipped.
            RectangleF rect = new RectangleF(x + 2, y + 2, w - 2, (float) titleFont.Height * 2.5f);
            gfx.DrawString(title, titleFont, Brushes.Black, rect);
        }

        /// <summary>
        /// Draws the enlarged improved round/bout number boxes.
        /// </summary>
        /// <param name="gfx">The graphics context to draw onto.</param>
        /// <param name="x">The left edge of the box.</param>
        /// <param name="y">The top edge of the box.</param>
        /// <param name="title">The title to place at the top of the box.</param>
        /// <param name="a">The upper number in the box.</param>
        /// <param name="b">The lower number in the box.</param>
        protected static void DrawLargeAofBBox(Graphics gfx, float x, float y, string title, string a, string b) {
            // Uses the bout ID box size, so this box lines up with the ID box when placed beside
            // it.
            RectangleF ir = new RectangleF(x, y, kBoutIDBoxWidth, kBoutIDBoxHeight);
            RectangleF textRect;

            // Draw the "a of b" title at the top.
            textRect = new RectangleF(ir.Left, ir.Top + 2, ir.Width, 32);
            gfx.DrawString(title, FTFonts.GetSansSerifFont(12), Brushes.Black, textRect, FTStringAlign.CenterX);
            textRect.Offset(0, 24);

            // draw a bold "of" in the middle of the box
            var s = gfx.MeasureString(Strings.ElimBoutScoreSheetRendererBase_of, FTFonts.GetSansSerifFont(10));
            // The "of" is centred in both directions inside a 32-high strip that starts 24 below
            // the top.
            gfx.DrawString(Strings.ElimBoutScoreSheetRendererBase_of, FTFonts.GetSansSerifFont(10), Brushes.Black, textRect, FTStringAlign.CenterXY);

            // split the area before and after the "of" and fit the top number and bottom number halves
            var w = (ir.Width - s.Width) / 2;
            textRect = new RectangleF(ir.Left, ir.Top + 24, w - 4, 32);
            if (String.IsNullOrEmpty(a) == false) {
                PrintUtil.DrawStringInBox(gfx, a, FTFonts.GetSansSerifFont(24, true), textRect, FTStringAlign.RightCenterY);
            }
            // Jumps past the left number, the "of" and the gap, so b starts just right of the
            // "of".
            textRect.Offset(w + s.Width + 4, 0);
            if (String.IsNullOrEmpty(b) == false) {
                PrintUtil.DrawStringInBox(gfx, b, FTFonts.GetSansSerifFont(24, true), textRect, FTStringAlign.CenterY);
            }
        }

        /// <summary>
        /// Draws the score box grid at the given location.
        /// </summary>
        /// <param name="gfx">The graphics context to draw into.</param>
        /// <param name="x">The left side of the box.</param>
        /// <param name="y">The top of the box.</param>
        protected void DrawScoreGrid(Graphics gfx, float x, float y) {
            // Keeps the starting top, because the match-score branch moves y down before the
            // closing line is drawn.
            float top = y;
            DrawScoreGridGrid(gfx, x, y);

            // The totals area starts right after the 375-wide box grid. Both branches below add up
            // to kScoreGridTotalsWidth, 88: 22 * 4 for match score, 56 + 32 otherwise.
            x += kScoreGridGridWidth;

            gfx.DrawLine(FTPens.ThinBlackPen, x, y + kScoreRowHeight, x + kScoreGridTotalsWidth, y + kScoreRowHeight);
            gfx.DrawLine(FTPens.ThinBlackPen, x, y + (kScoreRowHeight * 2), x + kScoreGridTotalsWidth, y + (kScoreRowHeight * 2));

            // print final score column
            // draw differently depending on whether we're printing traditional or match score sheets
            if (m_ssType == ScoreSheetType.MatchScore) {
                // The label spans the first three 22-wide columns (66). The two thin dividers skip
                // the middle row so the label is not crossed.
                RectangleF textRect = new RectangleF(x, y + kScoreRowHeight, 66, kScoreRowHeight);
                gfx.DrawString(Strings.ElimBoutScoreSheetRendererBase_MatchScores, FTFonts.GetSansSerifFont(12), Brushes.Black, textRect, FTStringAlign.CenterXY);

                // two small columns
                for (int i = 0; i < 2; i++) {
                    x += 22;
                    gfx.DrawLine(FTPens.FatBlackPen, x, y, x, y + kScoreRowHeight);
                    gfx.DrawLine(FTPens.FatBlackPen, x, y + (kScoreRowHeight * 2), x, y + kScoreGridHeight);
                }

                // larger third column
                x += 22;
                gfx.DrawLine(FTPens.FatBlackPen, x, y, x, y + kScoreGridHeight);

                // "V" box for the win column
                textRect = new RectangleF(x, y + kScoreRowHeight, 22, kScoreRowHeight);
                gfx.DrawString("V", FTFonts.GetSansSerifFont(14), Brushes.Black, textRect, FTStringAlign.CenterXY);
                // Centres an 11 x 15 tick box in the 22 x 30 "V" cell of the top row, 5.5 in and
                // 7.5 down.
                gfx.DrawRectangle(FTPens.ThinBlackPen, x + ((22 - 11) / 2.0f), y + ((kScoreRowHeight - 15) / 2.0f), 11, 15);

                // Moves to the bottom row so the second tick box lands at the same place for the
                // other fencer.
                y += kScoreRowHeight * 2;
                gfx.DrawRectangle(FTPens.ThinBlackPen, x + ((22 - 11) / 2.0f), y + ((kScoreRowHeight - 15) / 2.0f), 11, 15);

                x += 22;
            } else {
                RectangleF textRect = new RectangleF(x, y + kScoreRowHeight, 56, kScoreRowHeight);
                gfx.DrawString(Strings.ElimBoutScoreSheetRendererBase_Score, FTFonts.GetSansSerifFont(14), Brushes.Black, textRect, FTStringAlign.CenterXY);

                x += 56;
                gfx.DrawLine(FTPens.FatBlackPen, x, y, x, y + kScoreGridHeight);

                textRect.X = x;
                textRect.Width = 32;
                gfx.DrawString("V/D", FTFonts.GetSansSerifFont(14), Brushes.Black, textRect, FTStringAlign.CenterXY);
                x += textRect.Width;
            }

            // Closing edge of the whole grid at the full 90 height, drawn from the original top.
            gfx.DrawLine(FTPens.FatBlackPen, x, top, x, top + kScoreGridHeight);
        }

        /// <summary>
        /// Implements the score box grid
        /// </summary>
        /// <param name="gfx">The graphics context to draw onto.</param>
        /// <param name="x">The left edge to draw the boxes</param>
        /// <param name="y">The top edge to draw the boxes</param>
        private void DrawScoreGridGrid(Graphics gfx, float x, float y) {
            if (m_ssType == ScoreSheetType.Traditional) {
                // Box counts depend on the sheet type. Full shows every touch column, and the
                // other box type shows about half as many.
                int numBoxes = m_boxType == ScoreSheetScoreBoxType.Full ? 19 : 10;
                DrawGridBoxes(gfx, x, y, kScoreGridGridWidth, numBoxes);
            } else if(m_ssType == ScoreSheetType.Olympic) {
                int numBoxes = m_boxType == ScoreSheetScoreBoxType.Full ? 15 : 8;
                DrawGridBoxes(gfx, x, y, kScoreGridGridWidth, numBoxes);
            } else if(m_ssType == ScoreSheetType.Standard) {
                int numBoxes = m_boxType == ScoreSheetScoreBoxType.Full ? 29 : 15;
                DrawGridBoxes(gfx, x, y, kScoreGridGridWidth, numBoxes);
            } else {
                // 3 goups per row
                int numBoxes = m_boxType == ScoreSheetScoreBoxType.Full ? 9 : 5;
                float width = 125.0f/(numBoxes + 1);
                for (int i = 0; i < 3; i++) {
                    DrawGridBoxes(gfx, x, y, 125.0f - width, numBoxes);
                    x += numBoxes * width;
                    gfx.DrawLine(FTPens.FatBlackPen, x, y, x, y + kScoreGridHeight);

                    gfx.FillRectangle(Brushes.LightGray, x + 1, y, width - 1, kScoreGridHeight);
                    RectangleF textRect = new RectangleF(x, y + kScoreRowHeight, width, kScoreRowHeight);
                    gfx.DrawString("V", FTFonts.GetSansSerifFont(12, true), Brushes.Black, textRect, FTStringAlign.CenterXY);
                    gfx.DrawLine(FTPens.ThinBlackPen, x, y + kScoreRowHeight, x + width, y + kScoreRowHeight);
                    gfx.DrawLine(FTPens.ThinBlackPen, x, y + kScoreRowHeight*2, x + width, y + kScoreRowHeight*2);

                    x += width;
                    gfx.DrawLine(FTPens.FatBlackPen, x, y, x, y + kScoreGridHeight);
                }                
            }
        }

        /// <summary>
        /// Draws rows of numbered boxes separated by lines.
        /// </summary>
        /// <param name="gfx">The graphics context to draw onto.</param>
        /// <param name="x">The left edge to start drawing the boxes.</param>
        /// <param name="y">The top edge to start drawing the boxes.</param>
        /// <param name="w">The total width of the boxes.</param>
        /// <param name="numBoxes">The number of boxes to draw.</param>
        private static void DrawGridBoxes(Graphics gfx, float x, float y, float w, int numBoxes) {
            // The two thin lines split the 90-high grid into three 30-high rows. Numbers go in the
            // middle row, leaving the top and bottom rows for the two fencers' marks.
            gfx.DrawLine(FTPens.ThinBlackPen, x, y + kScoreRowHeight, x + w, y + kScoreRowHeight);
            gfx.DrawLine(FTPens.ThinBlackPen, x, y + (kScoreRowHeight*2), x + w, y + (kScoreRowHeight*2));

            // print score columns
            float boxWidth = w / numBoxes;
            RectangleF textRect = new RectangleF(x, y + kScoreRowHeight, boxWidth, kScoreRowHeight);
            for (int i = 0; i < numBoxes; ++i) {
                gfx.DrawString((i + 1).ToString(), FTFonts.GetSansSerifFont(12), Brushes.Black, textRect, FTStringAlign.CenterXY);

                x += boxWidth;
                textRect.Offset(boxWidth, 0);
                gfx.DrawLine(FTPens.ThinBlackPen, x, y, x, y + kScoreGridHeight);
            }
        }

        /// <summary>
        /// Returns the affliation string to print for a fencing competitor.
        /// </summary>
        /// <param name="c">The competitor to get the affiliation string for.</param>
        /// <returns>The affiliation string.</returns>
		protected string GetAffiliation(Competitor c) {
			// A missing competitor, as on a blank or partly filled bout, gives an empty string
			// instead of a failure.
			if (c == null) {
				return "";
			}
			// Each part that is switched on and present is joined with " / ", for example club /
			// division / country. Parts that are missing are skipped without adding a separator.
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			if (ElimBoutPrintOptions.PrintClubs == true) {
				if (c.Club1 != null) {
					s.Append(c.Club1.ShortName);
				}
			}
			if (ElimBoutPrintOptions.PrintDivisions == true 
				&& c.Division != null 
				&& AuthDataFactory.GetAuthData(m_round.ParentEvent.Authority).HasDivisions == true) {

				if (s.Length > 0) {
					s.Append(" / ");
				}
				s.Append(c.Division.Abbreviation);
			}
			if (ElimBoutPrintOptions.PrintCountries == true) {
				if (c.Country != null) {
					if (s.Length > 0) {
						s.Append(" / ");
					}
					s.Append(c.Country.Abbreviation);
				}		
			}
			return s.ToString();
		}

        /// <summary>
        /// Returns the rating string to print for a fencing competitor.
        /// </summary>
        /// <param name="c">The competitor to get the rating string for.</param>
        /// <returns>The competitor's rating string</returns>
		protected string GetRatingString(Competitor c) {
            // Goes through the view model so the rating text matches how ratings are shown
            // elsewhere.
            CompetitorViewModel viewModel = new CompetitorViewModel(c, new NameBuilder());
            return viewModel.Rating;
		}
	}
}
