using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using ValneTix.Model.Core;
using System.Linq;

namespace ValneTix.UI.Printing
{
	/// <summary>
	/// This class includes all of the code for landscape printing.
	/// </summary>
	class PrintPoolRendererLandscape : PrintPoolRendererBase, IPrintPoolRenderer
	{
		public PrintPoolRendererLandscape(PoolPrintDocument doc, PageSettings ps)
			: base(doc)
		{
			// Changing the page settings here makes every page use landscape before any drawing
			// starts.
			ps.Landscape = true;
		}

		#region poolprint_IPrintPoolRenderer Members

		public void Initialize(PrintPageEventArgs ppea, bool bPreview)
		{
			m_pageArgs = ppea;
			m_pageRect = PrintUtil.GetPageRectangleLandscape(ppea, bPreview);
		}

		public bool DrawFirstPage(PoolData pool, string tournName, string eventName, string eventDate, string eventCode)
		{
			// Withdrawn fencers get no row, so all layout depends on the active count. For
			// example, 7 entrants with 1 withdrawn are laid out as 6.
			int poolSize = pool.PoolSize - pool.WDXCompetitors.Count();
			bool morePages = false;

			// Compute layout for different pool sizes:
			RectangleF rectHeader = new RectangleF(m_pageRect.X, m_pageRect.Y, m_pageRect.Width, kHeaderHeight);
			RectangleF rectScores, rectBouts;
			bool printFirstPageBouts;
			bool doEarlyNextPage;
			// Up to 10 fencers get named bouts below the grid. Up to 22 get a taller grid and
			// numbered bouts. Larger pools get the grid alone and push the bouts to a second page.
			if (poolSize <= 10)
			{
				// Print scores and then six columns of bouts:
				rectScores = new RectangleF(m_pageRect.X, rectHeader.Bottom, m_pageRect.Width, kScoreAreaHeight1);
				float yBouts = rectScores.Bottom + kScoresBoutGap;
				rectBouts = new RectangleF(m_pageRect.X, yBouts, m_pageRect.Width, m_pageRect.Bottom - yBouts);
				printFirstPageBouts = true;
				doEarlyNextPage = false;
			}
			else if (poolSize <= 22)
			{
				// Print scores and then four columns of bouts:
				rectScores = new RectangleF(m_pageRect.X, rectHeader.Bottom, m_pageRect.Width, kScoreAreaHeight2);
				float yBouts = rectScores.Bottom + kScoresBoutGap;
				rectBouts = new RectangleF(m_pageRect.X, yBouts, m_pageRect.Width, m_pageRect.Bottom - yBouts);
				printFirstPageBouts = false;
				doEarlyNextPage = false;
			}
			else
			{
				// Print scores only, using more lines:
				rectScores = new RectangleF(m_pageRect.X, rectHeader.Bottom, m_pageRect.Width, kScoreAreaHeight3);
				rectBouts = new RectangleF(0, 0, 0, 0);
				printFirstPageBouts = false;
				doEarlyNextPage = true;
				// Only the large-pool layout asks for a second page, and only if bouts are being
				// printed.
				morePages = true;
			}
			// Clearing this makes DrawScores read the size and totals option from the pool and
			// document, not from a previous blank sheet.
			m_blankOpts = null;

			DrawHeader(m_pageArgs.Graphics, rectHeader, pool, tournName, eventName, eventDate, eventCode);
			DrawScores(m_pageArgs.Graphics, rectScores, doEarlyNextPage, pool);
			if (!m_printDoc.PrintBouts)
			{
				// Do not print bouts:
				morePages = false;
			}
			else if (printFirstPageBouts)
			{
				// Print bouts with names under the scores grid
				DrawBoutsWithNames(m_pageArgs.Graphics, rectBouts, pool, poolSize);
			}
			else if (rectBouts.Width > 0)
			{
				// Bouts would be too small -- print bouts with numbers only
				DrawBoutsWithoutNames(m_pageArgs.Graphics, rectBouts, pool);
			}

			// We return true if we need a second page. Since we wouldn't get a chance
			// to see what DrawSecondPage would print, do not print another page if
			// there are no bouts, or no competitors.
			return (morePages);
		}

		public bool DrawBlankFirstPage(BlankPoolSheetOptions bpOpts)
		{
			// Compute layout to print scores and then six columns of bouts:
			RectangleF rectHeader = new RectangleF(m_pageRect.X, m_pageRect.Y, m_pageRect.Width, kHeaderHeight);
			RectangleF rectScores = new RectangleF(m_pageRect.X, rectHeader.Bottom, m_pageRect.Width, kScoreAreaHeight1);
			float yBouts = rectScores.Bottom + kScoresBoutGap;
			RectangleF rectBouts = new RectangleF(m_pageRect.X, yBouts, m_pageRect.Width, m_pageRect.Bottom - yBouts);
			// This must be set before DrawScores and DrawBoutsWithoutNames, because both read the
			// pool size from it when the pool is null.
			m_blankOpts = bpOpts;

			DrawHeader(m_pageArgs.Graphics, rectHeader, null, "", "", "", "");
			DrawScores(m_pageArgs.Graphics, rectScores, false, null);
			DrawBoutsWithoutNames(m_pageArgs.Graphics, rectBouts, null);

			// No more pages to print
			return (false);
		}


		/// <summary>
		/// Draws the second page of a pool print sheet -- scoring lines.
		/// </summary>
		public void DrawSecondPage(PoolData pool, string tournName, string eventName, string eventDate, string eventCode)
		{
			// DrawBoutsWithoutNames takes its bout order from the pool only while this is null.
			m_blankOpts = null;

			// Calculate rectangles for header and bouts:
			RectangleF rectHeader = new RectangleF(m_pageRect.X, m_pageRect.Y, m_pageRect.Width, kHeaderHeight);
			RectangleF rectBouts = new RectangleF(m_pageRect.X, rectHeader.Bottom, m_pageRect.Width, m_pageRect.Bottom - rectHeader.Bottom);

			DrawHeader(m_pageArgs.Graphics, rectHeader, pool, tournName, eventName, eventDate, eventCode);
			DrawBoutsWithoutNames(m_pageArgs.Graphics, rectBouts, pool);
		}

		public void DrawBlankSecondPage(BlankPoolSheetOptions bpOpts)
		{
			// Do nothing
		}

		#endregion

		#region Helpers for drawing

		/// <summary>
		/// Draw the matrix of names, scores, and place column/rows.
		/// </summary>
		private void DrawScores(Graphics gfx, RectangleF bounds, bool bigPool, PoolData pool)
		{
			// Calculate dimensions and fonts for different pool sizes:
			float nameWidth;
			Font nameFont, numberFont;

			// This is true only for pools larger than 22, which get smaller fonts and a narrower
			// name column so more rows fit.
			if (bigPool)
			{
				nameFont = FTFonts.GetSansSerifFont(10, true);
				numberFont = FTFonts.GetSansSerifFont(10, true);
				nameWidth = kScoreNameWidthBigPool;
			}
			else
			{
				nameFont = FTFonts.GetSansSerifFont(12, true);
				numberFont = FTFonts.GetSansSerifFont(12, true);
				nameWidth = kScoreNameWidth;
			}

			// "pool" will not be null unless this is a blank pool sheet.
			int poolSize;
			if (pool != null)
			{
				poolSize = pool.PoolSize - pool.WDXCompetitors.Count();
			}
			else
			{
				poolSize = m_blankOpts.PoolSize;
			}

			// Calculate room for Name, Number, and square score boxes:
			float x = bounds.Left + nameWidth + kScoreNumberWidth;
			float y = bounds.Top + kScoreNumberHeight;
			// Boxes are square, and their size is set by height divided by row count. For example,
			// 450 minus 25 for the number row, over 5 rows, gives 85 units per side.
			float boxHeight = (bounds.Bottom - y) / poolSize;
			float boxWidth = boxHeight;

			float widthBoxes = boxWidth * poolSize;
			float heightBoxes = boxHeight * poolSize;
			float widthRight = bounds.Right - (x + widthBoxes);

			// Totals columns share the room to the right of the boxes:
			float totalsWidth = widthRight / 5.0f;

			// Calculate font size for score text inside boxes:
			float fontHeight = Math.Min(28, boxHeight * 0.4f);	// no taller than 28 points
			Font scoreFont = FTFonts.GetSansSerifFont((int) fontHeight, true);
			// Team matches show three scores in one box, so those use a font two thirds the size.
			Font scoreFont2 = FTFonts.GetSansSerifFont((int) (fontHeight / 1.5f), true);

			// Print all rows and columns of grid:
			float cx = x;
			float cy = y;
			for (int row = 0; row < poolSize; ++row)
			{
				Competitor rowCompetitor = null;

				// If a pool was passed in, fill it with data from pool.
				// Otherwise this is a blank pool sheet.
				if (pool != null)
				{
					rowCompetitor = pool.AllCompetitors.ElementAt(row);
				}

				// Print name
				cx = bounds.Left;
				if (rowCompetitor != null)
				{
					RectangleF rectName = new RectangleF(cx, cy, nameWidth, boxHeight);
					PrintUtil.DrawStringInBox(gfx, GetName(rowCompetitor), nameFont, rectName, FTStringAlign.CenterY);

					string affil = GetAffiliation(rowCompetitor);
					if (affil.Length > 0)
						gfx.DrawString(affil, FTFonts.GetSansSerifFont(10), Brushes.Black, rectName, FTStringAlign.Bottom);
				}
				cx += nameWidth;

				// Print number
				RectangleF rectNumber = new RectangleF(cx, cy, kScoreNumberWidth, boxHeight);
				PrintUtil.DrawStringInBox(gfx, (row + 1).ToString(), numberFont, rectNumber, FTStringAlign.CenterXY);
				cx += kScoreNumberWidth;

				// Print score boxes for competitors
				RectangleF rectBox = new RectangleF(cx, cy, boxWidth, boxHeight);
				for (int col = 0; col < poolSize; ++col)
				{
					if (row == col)
					{
						// gray box around competitor
						gfx.FillRectangle(Brushes.Gray, rectBox);
					}
					else if (pool != null)
					{
						Competitor colCompetitor = pool.AllCompetitors.ElementAt(col);
						PoolBout bout = pool.GetBout(rowCompetitor, colCompetitor);
						// A three-person team match puts its three scores on the box's diagonal at
						// 1/4, 2/4 and 3/4 of the width and height. Each is picked from the row
						// competitor's side.
						if (bout.ABCTeamMatch != null)
						{
							for (int score = 0; score < 3; ++score)
							{
								BoutScore scr;
								if (score == 0)
								{
									scr = (rowCompetitor == bout.Competitor1) ? bout.ABCTeamMatch.ScoreAC : bout.ABCTeamMatch.ScoreBC;
								}
								else if (score == 1)
								{
									scr = (rowCompetitor == bout.Competitor1) ? bout.ABCTeamMatch.ScoreAB : bout.ABCTeamMatch.ScoreBB;
								}
								else
								{
									scr = (rowCompetitor == bout.Competitor1) ? bout.ABCTeamMatch.ScoreAA : bout.ABCTeamMatch.ScoreBA;
								}
								gfx.DrawString(scr.VDScore, scoreFont2, Brushes.Black, cx + ((score + 1) * rectBox.Width / 4.0f), cy + ((score + 1) * rectBox.Height / 4.0f), FTStringAlign.CenterXY);
							}
						}
						else
						{
							BoutScore score = bout.GetScore(rowCompetitor);
							// Scores not yet determined leave the box empty to be filled in by
							// hand.
							if (!score.Undetermined)
								PrintUtil.DrawStringInBox(gfx, score.VDScore, scoreFont, rectBox, FTStringAlign.CenterXY);
						}
					}
					cx += boxWidth;
					rectBox.Offset(boxWidth, 0);
				}

				// Print totals columns  after columns of scores:
				if (pool != null && m_printDoc.PrintTotalsCols)
				{
					// Print Victories, Touches Scored, Touches Held, Indicator, and Place:
					PoolResult res = pool.GetResult(rowCompetitor);
					if (res != null && res.Valid)
					{
						RectangleF rectTotals = new RectangleF(x + widthBoxes, cy, totalsWidth, boxHeight);
						PrintUtil.DrawStringInBox(gfx, res.Victories.ToString(), scoreFont, rectTotals, FTStringAlign.CenterXY);
						rectTotals.Offset(totalsWidth, 0);

						PrintUtil.DrawStringInBox(gfx, res.TouchesScored.ToString(), scoreFont, rectTotals, FTStringAlign.CenterXY);
						rectTotals.Offset(totalsWidth, 0);

						PrintUtil.DrawStringInBox(gfx, res.TouchesReceived.ToString(), scoreFont, rectTotals, FTStringAlign.CenterXY);
						rectTotals.Offset(totalsWidth, 0);

						int indicator = res.Indicator;
						string indStr = indicator.ToString();
						// Positive indicators get an explicit "+" to set them apart from
						// negatives. Zero prints as "0".
						if (indicator > 0)
							indStr = "+" + indStr;
						PrintUtil.DrawStringInBox(gfx, indStr, scoreFont, rectTotals, FTStringAlign.CenterXY);
						rectTotals.Offset(totalsWidth, 0);

						PrintUtil.DrawStringInBox(gfx, res.Place.ToString(), scoreFont, rectTotals, FTStringAlign.CenterXY);
					}
				}

				// Finish row of boxes:
				cx += widthRight;
				gfx.DrawLine(Pens.Black, bounds.Left, cy, cx, cy);
				cy += boxHeight;
			}

			// Print a line at the bottom extending under totals columns:
			gfx.DrawLine(Pens.Black, bounds.Left, cy, cx, cy);

			// Print a fat line under the score boxes:
			gfx.DrawLine(s_fatBlackPen, x, cy, x + widthBoxes, cy);

			// Draw fat box around all columns:
			gfx.DrawRectangle(s_fatBlackPen, x, bounds.Top, widthBoxes + widthRight, kScoreNumberHeight);

			// Print numbers atop columns of scores
			RectangleF rectTops = new RectangleF(x, bounds.Top, boxWidth, kScoreNumberHeight);
			for (int col = 0; col < poolSize; ++col)
			{
				PrintUtil.DrawStringInBox(gfx, (col + 1).ToString(), numberFont, rectTops, FTStringAlign.CenterXY);
				rectTops.Offset(rectTops.Width, 0);
			}

			// Print "V.", "T.S.", "T.R.", "Ind", "Pl", and "Signatures" under columns:
			bool printTotalsCols;
			// A blank sheet follows its own totals setting, not the document's setting.
			if (m_blankOpts == null)
			{
				printTotalsCols = m_printDoc.PrintTotalsCols;
			}
			else
			{
				printTotalsCols = m_blankOpts.TotalCols;
			}
			if (printTotalsCols)
			{
				// Print columns:
				string[] totalsHeaders = { "V", "TS", "TR", "Ind", "Pl" };
				RectangleF rectHeaders = new RectangleF(x + widthBoxes, bounds.Top, totalsWidth, kScoreNumberHeight);
				for (int i = 0; i < totalsHeaders.Length; ++i)
				{
					PrintUtil.DrawStringInBox(gfx, totalsHeaders[i], numberFont, rectHeaders, FTStringAlign.CenterXY);
					rectHeaders.Offset(rectHeaders.Width, 0);
				}
			}
			else
			{
				// Print "Signatures":
				RectangleF rectHeader = new RectangleF(x + widthBoxes, bounds.Top, totalsWidth * 5, kScoreNumberHeight);
				PrintUtil.DrawStringInBox(gfx, Properties.Strings.PrintPoolRendererLandscape_Signatures, numberFont, rectHeader, FTStringAlign.CenterXY);
			}

			// Draw fat box around numbers column:
			gfx.DrawRectangle(s_fatBlackPen, x - kScoreNumberWidth, y, kScoreNumberWidth, heightBoxes);

			// Print all pertinent vertical lines:
			cx = x;
			for (int col = 0; col < poolSize; ++col)
			{
				gfx.DrawLine(Pens.Black, cx, bounds.Top, cx, bounds.Bottom);
				cx += boxWidth;
			}

			// Print fat line after scores:
			gfx.DrawLine(s_fatBlackPen, cx, bounds.Top, cx, bounds.Bottom);

			// Print totals line(s) for totals columns:
			if (printTotalsCols)
			{
				// Print 5 dividing lines:
				cx += totalsWidth;
				// cx starts one column past the fat line, so the five lines mark the right edges
				// of V, TS, TR, Ind and Pl.
				for (int i = 0; i < 5; ++i, cx += totalsWidth)
				{
					gfx.DrawLine(Pens.Black, cx, bounds.Top, cx, bounds.Bottom);
				}
			}
		}

		/// <summary>
		/// Prints a list of bout combinations in columns, below the grid drawn by DrawScores.
		/// </summary>
		private void DrawBoutsWithNames(Graphics gfx, RectangleF bounds, PoolData pool, int poolSize)
		{
			// Calculate number of columns based on pool size:
			int[] colArray = { 0, 0, 1, 1, 1, 1, 2, 2, 3, 3, 3 }; // columns in the print
			// Both tables are indexed by pool size. For example, 7 fencers give 2 columns of up to
			// 11 rows, which fits their 21 bouts. Sizes beyond the tables fall back to 4 columns
			// and 100 rows.
			int[] maxCols = { 0, 0, 6, 6, 6, 10, 8, 11, 10, 12, 15 }; // maximum rows in a column
			int cols = (poolSize < colArray.Length) ? colArray[poolSize] : 4; // columns in bout order
			int maxRows = (poolSize < maxCols.Length) ? maxCols[poolSize] : 100;
			// Pools of 0 or 1 have no bouts, so nothing is drawn.
			if (cols < 1)
			{
				return;
			}
			float x = bounds.Left;
			float y = bounds.Top;
			// The extra row is reserved for the headline.
			float lineHeight = bounds.Height / (1 + maxRows);
			float colWidth = bounds.Width / cols;

			// Draw headline
			Font font = (maxRows < 20) ? FTFonts.GetSansSerifFont(10, true) : FTFonts.GetSansSerifFont(8, true);
			List<PoolBoutPair> bouts = GetBoutOrderWithoutWDX(pool, pool.BoutOrder);
			string text = string.Format(Properties.Strings.PrintPoolRendererLandscape_BoutOrder,
				pool.BoutOrder.IsTeammateOrder ? Properties.Strings.PrintPoolRendererLandscape_Teammate : pool.BoutOrder.IsWheelchairOrder ? Properties.Strings.PrintPoolRendererLandscape_Wheelchair : Properties.Strings.PrintPoolRendererLandscape_Standard,
				bouts.Count());
			gfx.DrawString(text, font, Brushes.Black, x, y);
			y += lineHeight;

			// Draw bout list
			float listTop = y;
			int index = 0;
			foreach (PoolBoutPair pair in bouts)
			{
				int c1, c2;
				c1 = pair.CompetitorNum1;
				c2 = pair.CompetitorNum2;
				string name1 = NameBuilder.BuildName(pool.AllCompetitors.ElementAt(c1 - 1), false);
				string name2 = NameBuilder.BuildName(pool.AllCompetitors.ElementAt(c2 - 1), false);
				text = string.Format("{0} vs. {1}:  {2} vs. {3}", c1, c2, name1, name2);
				gfx.DrawString(text, font, Brushes.Black, x, y);
				y += lineHeight;
				++index;
				if (index == maxRows)
				{
					index = 0;
					x += colWidth;
					y = listTop;
				}
			}
		}

		/// <summary>
		/// Prints a list of bout combinations in columns, below the grid drawn by DrawScores.
		/// </summary>
		private void DrawBoutsWithoutNames(Graphics gfx, RectangleF bounds, PoolData pool)
		{
			BoutOrder boutOrder;
			if (pool != null)
			{
				boutOrder = pool.BoutOrder;
			}
			else
			{
				// This is a blank pool print sheet.
				boutOrder = PoolBoutOrders.GetStandardBoutOrder(m_blankOpts.PoolSize);
			}
			List<PoolBoutPair> bouts = GetBoutOrderWithoutWDX(pool, boutOrder);

			SizeF txtSize = gfx.MeasureString("0g", FTFonts.GetSansSerifFont(8, true));
			float x = bounds.Left;
			float y = bounds.Top;
			float lineHeight = txtSize.Height;
			// One row is kept for the headline. For example, 300 units at a 15-unit line height
			// gives 19 bout rows.
			int maxRows = (int)(bounds.Height / lineHeight) - 1;
			// This is a ceiling division, so any leftover bouts get an extra column. For example,
			// 45 bouts at 19 rows per column gives 3 columns.
			int cols = (bouts.Count() + maxRows - 1) / maxRows;
			float colWidth = bounds.Width / cols;

			// Draw headline
			string text = string.Format(Properties.Strings.PrintPoolRendererLandscape_BoutOrder,
				boutOrder.IsTeammateOrder ? Properties.Strings.PrintPoolRendererLandscape_Teammate : Properties.Strings.PrintPoolRendererLandscape_Standard,
				bouts.Count());
			gfx.DrawString(text, FTFonts.GetSansSerifFont(8, true), Brushes.Black, x, y);
			y += lineHeight;

			// Draw bout list
			Font font = FTFonts.GetSansSerifFont(8, true);
			float listTop = y;
			int index = 0;
			foreach (PoolBoutPair pair in bouts)
			{
				text = string.Format("{0} - {1}", pair.CompetitorNum1, pair.CompetitorNum2);
				gfx.DrawString(text, font, Brushes.Black, x, y);
				y += lineHeight;
				++index;
				if (index == maxRows)
				{
					index = 0;
					x += colWidth;
					y = listTop;
				}
			}
		}

		#endregion

		// Layout constants all in terms of hundredths-of-an-inch:
		const float kHeaderHeight = 75;

		// Bottom of a pool array for a pool of 10 or fewer competitors
		const float kScoreAreaHeight1 = 450;
		/// <summary>
		/// This is the grid height for 11 to 22 fencers.
		/// </summary>
		const float kScoreAreaHeight2 = 565;
		/// <summary>
		/// This is the grid height for pools above 22, which use the full first page.
		/// </summary>
		const float kScoreAreaHeight3 = 675;

		const float kScoreNameWidth = 250;
		const float kScoreNameWidthBigPool = 170;
		const float kScoreNumberWidth = 25;
		const float kScoreNumberHeight = 25;
		const float kScoresBoutGap = 10;
		
		// Instance variables:
		private RectangleF m_pageRect;
		private PrintPageEventArgs m_pageArgs;
		private BlankPoolSheetOptions m_blankOpts;

		// Static variables:
		static private Pen s_fatBlackPen = new Pen(Color.Black, 4.0f);
	}
}
