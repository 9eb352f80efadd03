/*
 * Prints a one-page landscape scoresheet for a dual meet round. OnBeginPrint records whether the
 * job is a preview, and OnPrintPage passes that flag to PrintUtil when it gets the printable
 * rectangle; OnQueryPageSettings forces landscape. OnPrintPage stacks three bands from the top
 * down: a header with event, teams and victory totals, a row of up to three weapon match columns
 * each a third of the page wide, and a footer with timeouts and coach signature lines. RenderMatch
 * splits each match's encounters into three rounds of up to three, hands each round to
 * RenderRound, then draws the running squad score. Sizes come from the constants at the end of the
 * class, and several methods share them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing
{
	/// <summary>
	/// Prints the combined scoresheet for a dual meet round.
	/// </summary>
	internal class DualMeetCombinedPrintDoc : PrintDocument
	{
		/// <summary>
		/// Only stores the round; nothing is measured or drawn until a print or preview job starts.
		/// </summary>
		public DualMeetCombinedPrintDoc(DualMeetRound dmr)
		{
			m_round = dmr;
			DocumentName = "Dual Meet Scoresheet";
		}
		
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// The flag is read by OnPrintPage so that PrintUtil.GetPageRectangleLandscape can
			// compute the page rectangle differently for a preview than for a printer.
			if (e.PrintAction ==
				System.Drawing.Printing.PrintAction.PrintToPreview)
			{
				m_bPreview = true;
			}
			else
			{
				m_bPreview = false;
			}

			// The base call raises the BeginPrint event for any subscribers, after the flag is
			// already set.
			base.OnBeginPrint(e);
		}
		
		protected override void OnQueryPageSettings(
			System.Drawing.Printing.QueryPageSettingsEventArgs ev)
		{
			// Landscape is set before the base call, so a QueryPageSettings handler sees it and
			// could still change it.
			ev.PageSettings.Landscape = true;
			base.OnQueryPageSettings(ev);
		}
		
		/// <summary>
		/// HasMorePages is never set here, so it stays false and the job ends after this single
		/// page.
		/// </summary>
		protected override void OnPrintPage(PrintPageEventArgs ppea)
		{
			RectangleF pageRect = PrintUtil.GetPageRectangleLandscape(
				ppea, m_bPreview);

			//
			// Compute heights
			//
			
			float colWidth = pageRect.Width / 3f;

			//
			// Draw
			//
			
			float xPos = pageRect.Left;
			// Only the top and left of pageRect are used for vertical layout: the bands take 54 +
			// 650 + 50 = 754 units whatever the page height is.
			float yPos = pageRect.Top;

			RenderHeader(ppea.Graphics, xPos, yPos, kHeaderHeight);
			yPos += kHeaderHeight;

			// Each present match takes the next free third, so a missing saber match moves foil
			// and epee one column left and leaves the right third blank.
			if (m_round.SaberMatch != null)
			{
				RenderMatch(ppea.Graphics, xPos, yPos, colWidth, kMatchHeight,
					m_round.SaberMatch, Weapon.Saber);
				xPos += colWidth;
			}

			if (m_round.FoilMatch != null)
			{
				RenderMatch(ppea.Graphics, xPos, yPos, colWidth, kMatchHeight,
					m_round.FoilMatch, Weapon.Foil);
				xPos += colWidth;
			}

			if (m_round.EpeeMatch != null)
			{
				RenderMatch(ppea.Graphics, xPos, yPos, colWidth, kMatchHeight,
					m_round.EpeeMatch, Weapon.Epee);
			}
			// All matches share one row, so the vertical position moves once, by the match height,
			// however many were drawn.
			yPos += kMatchHeight;

			// Back to the left margin so the footer spans the full page width.
			xPos = pageRect.Left;
			RenderFooter(ppea.Graphics, xPos, yPos, pageRect.Width, kFooterHeight);
		}
		
		/// <summary>
		/// Draw the header portion.
		/// Draws the FT logo, the event name, the event date/time, the
		/// team names, and the victory/defeat totals.
		/// </summary>
		private void RenderHeader(Graphics gfx, float xPos, float yPos, float h)
		{
			// Draw image
			gfx.DrawImage(Properties.Graphics.FTLogoSmall, xPos, yPos);
			// The event text starts after the logo's width plus a 10-unit gap; the logo is drawn
			// without an explicit size.
			float totalXOffset = Properties.Graphics.FTLogoSmall.Width + 10;

			// Event info
			RectangleF eventRect = new RectangleF(xPos + totalXOffset, yPos, 300, h/2);
			Font titleFont = FTFonts.GetSansSerifFont(20,true);
			Font infoFont = FTFonts.GetSansSerifFont(16);
			gfx.DrawString(EventNameBuilder.Build(m_round.ParentEvent), titleFont,
				Brushes.Black, eventRect);
			// Moves the same 300-wide box down by the title line height plus 4, so the date and
			// time print under the event name.
			eventRect.Offset(0, titleFont.Height + 4);

			// "g" is the culture's general short date and short time pattern.
			gfx.DrawString(m_round.ParentEvent.DateAndTime.ToString("g"),
				infoFont, Brushes.Black, eventRect);

			// Team names
			eventRect = new RectangleF(
				xPos + totalXOffset + eventRect.Width,
				yPos,
				400, h / 2);
			// The team box starts right after the 300-wide event box and is 400 wide; the away
			// name goes one info line plus 4 below.
			gfx.DrawString("Home Team: " + m_round.HomeTeam.Name, infoFont, Brushes.Black,
				eventRect, FTStringAlign.CenterY);
			eventRect.Offset(0, infoFont.Height + 4);
			gfx.DrawString("Away Team: " + m_round.AwayTeam.Name, infoFont, Brushes.Black,
				eventRect, FTStringAlign.CenterY);

			// Victories
			if (m_round.CanBeFinished)
			{
				// The victory block starts past the logo offset and the two text boxes (300 +
				// 400); these widths are repeated here rather than read from the rectangles.
				xPos += totalXOffset + 300 + 400;

				int numV;
				int numD;

				// Bout 1
				m_round.GetNumRoundVictories(1, out numV, out numD);
				// The first out value prints on the top line and the second beneath it, spaced
				// like the two team lines.
				gfx.DrawString(numV.ToString(), infoFont, Brushes.Black, xPos, yPos);
				gfx.DrawString(numD.ToString(), infoFont, Brushes.Black, xPos, yPos + infoFont.Height + 4);
				// Each bout column is 20 wide, then a 2-unit gap, a divider and an 8-unit gap: 30
				// units per bout.
				xPos += 20;

				// Divider 1
				xPos += 2;
				gfx.DrawLine(FTPens.ThinDashedPen, xPos, yPos, xPos, yPos + h - 10);
				xPos += 8;

				// Bout 2
				m_round.GetNumRoundVictories(2, out numV, out numD);
				gfx.DrawString(numV.ToString(), infoFont, Brushes.Black, xPos, yPos);
				gfx.DrawString(numD.ToString(), infoFont, Brushes.Black, xPos, yPos + infoFont.Height + 4);
				xPos += 20;

				// Divider 2
				xPos += 2;
				gfx.DrawLine(FTPens.ThinDashedPen, xPos, yPos, xPos, yPos + h - 10);
				xPos += 8;

				// Bout 3
				m_round.GetNumRoundVictories(3, out numV, out numD);
				gfx.DrawString(numV.ToString(), infoFont, Brushes.Black, xPos, yPos);
				gfx.DrawString(numD.ToString(), infoFont, Brushes.Black, xPos, yPos + infoFont.Height + 4);
				xPos += 20;

				// Divider 3
				xPos += 2;
				// The third divider uses the fat pen to set the totals apart from the three bouts.
				gfx.DrawLine(FTPens.FatBlackPen, xPos, yPos, xPos, yPos + h - 10);
				xPos += 8;

				// Totals
				string vicString =
					(m_round.HomeIsWinner ? "V" : "D") + m_round.NumHomeVictories;
				// Prefix is "V" when the home team won, otherwise "D", followed by the count, e.g.
				// "V5"; when neither side is the winner, both lines show "D".
				gfx.DrawString(vicString, infoFont, Brushes.Black, xPos, yPos);

				vicString = (m_round.AwayIsWinner ? "V" : "D") + m_round.NumAwayVictories;
				gfx.DrawString(vicString, infoFont, Brushes.Black, xPos, yPos + infoFont.Height + 4);
			}
		}

		/// <summary>
		/// Render a dual meet match. There are three tall rounds, the header
		/// with the referee name, and the squad score area.
		/// </summary>
		private void RenderMatch(Graphics gfx, float xPos, float yPos,
			float w, float h,
			DualMeetMatch match, Weapon weap)
		{
			// Outer box and header
			gfx.DrawRectangle(FTPens.ObeseBlackPen, xPos, yPos, w, h);
			// The strip box is 100 wide, and kTotalBoxWidth (30) serves as the height of this
			// header row; the referee box fills the rest of the width.
			PrintUtil.DrawLeftTitledBox(gfx, false, xPos, yPos, 100, kTotalBoxWidth,
				14, "Strip", match.StripNum);
			PrintUtil.DrawLeftTitledBox(gfx, false, xPos + 100, yPos, w - 100,
				kTotalBoxWidth, 14, "Referee",
				NameBuilder.MakeLongName(match.Referee));
			yPos += kTotalBoxWidth;

			// Get weapon name
			string weapStr;
			// Any weapon other than Foil or Epee gets the saber label.
			if (weap == Weapon.Foil)
			{
				weapStr = Strings.General_Foil;
			}
			else if (weap == Weapon.Epee)
			{
				weapStr = Strings.General_Epee;
			}
			else
			{
				weapStr = Strings.General_Saber;
			}

			// The rounds
			float roundH = (h - kTotalBoxWidth - kSquadScoreHeight) / 3;
			// With kMatchHeight 650, each round is (650 − 30 − 48) / 3 ≈ 190.67 tall. Encounters
			// 0–2, 3–5 and 6–8 go to rounds 1, 2 and 3; Skip and Take give shorter or empty lists
			// when fewer exist, and any past the ninth are not printed.
			RenderRound(gfx, xPos, yPos, w, roundH, weapStr, 1,
				match.Encounters.Take(3).ToList());
			yPos += roundH;
			RenderRound(gfx, xPos, yPos, w, roundH, weapStr, 2,
				match.Encounters.Skip(3).Take(3).ToList());
			yPos += roundH;
			RenderRound(gfx, xPos, yPos, w, roundH, weapStr, 3,
				match.Encounters.Skip(6).Take(3).ToList());
			yPos += roundH;

			// Squad total
			Font totalFont = FTFonts.GetSansSerifFont(12);
			// The 48-unit squad area holds a 16-unit title row and two 16-unit team rows.
			gfx.DrawRectangle(FTPens.ThinBlackPen, xPos, yPos, w, kSquadScoreHeight);
			// The title spans the letter, name and nine score-box widths (16 + 150 + 108 = 274);
			// "Total" gets the rest of the column.
			RectangleF headerRect = new RectangleF(xPos, yPos + 1,
				kLetNumWidth + kNameWidth + 9*kScoreBoxWidth, 16);
			gfx.DrawString(
				string.Format("Running {0} Squad Score", weapStr),
				totalFont, Brushes.Black, headerRect,
				FTStringAlign.CenterXY);
			headerRect = new RectangleF(xPos + headerRect.Width, yPos + 1,
				w - headerRect.Width, 16);
			gfx.DrawString("Total", totalFont, Brushes.Black, headerRect,
				FTStringAlign.CenterXY);
			gfx.DrawLine(FTPens.ThinBlackPen, headerRect.Left, headerRect.Top,
				headerRect.Left, headerRect.Bottom);
			gfx.DrawLine(FTPens.ThinBlackPen, xPos, headerRect.Bottom, xPos + w,
				headerRect.Bottom);

			yPos += 16;
			// Home team name box, inset by 2 and shaded; the away box is the same rectangle moved
			// 16 down and left unshaded.
			headerRect = new RectangleF(xPos + 2, yPos + 2,
				kLetNumWidth + kNameWidth - 2, 14);
			gfx.FillRectangle(Brushes.LightGray,
				headerRect);
			PrintUtil.DrawStringInBox(gfx, m_round.HomeTeam.Name, totalFont,
				headerRect, FTStringAlign.CenterY);
			gfx.DrawLine(FTPens.ThinBlackPen, xPos, headerRect.Bottom, xPos + w,
				headerRect.Bottom);
			headerRect.Offset(0, 16);
			PrintUtil.DrawStringInBox(gfx, m_round.AwayTeam.Name, totalFont,
				headerRect, FTStringAlign.CenterY);

			// Score boxes
			float lineEnd = headerRect.Right;
			// Score boxes start at the right edge of the name box, xPos + 166.
			RectangleF rect = new RectangleF(lineEnd, yPos + 2,
				kScoreBoxWidth, 14);
			// For each of 1–9 the digit is drawn in the home row and the away row, and a slash
			// crosses it when it is within that side's victories; with NumHomeVictories 4, home
			// digits 1–4 are crossed. The rectangle moves 15 down for the away row, then back up
			// and 12 right.
			for (int i = 1; i <= 9; i++)
			{
				gfx.DrawString(i.ToString(), s_titleFont, Brushes.Black,
					rect, FTStringAlign.CenterXY);
				if (i <= match.NumHomeVictories)
				{
					gfx.DrawLine(FTPens.ThinBlackPen, rect.Left, rect.Bottom,
						rect.Right, rect.Top);
				}

				rect.Offset(0, 15);
				gfx.DrawString(i.ToString(), s_titleFont, Brushes.Black,
					rect, FTStringAlign.CenterXY);
				if (i <= match.NumAwayVictories)
				{
					gfx.DrawLine(FTPens.ThinBlackPen, rect.Left, rect.Bottom,
						rect.Right, rect.Top);
				}

				// A vertical line at each box's left edge spans both rows (kTimeoutHeight, 32);
				// the line after the loop closes the ninth box.
				gfx.DrawLine(FTPens.ThinBlackPen, rect.Left, yPos + 1, rect.Left,
					yPos + 1 + kTimeoutHeight);

				lineEnd += kScoreBoxWidth;
				rect.Offset(kScoreBoxWidth, -15);
			}
			gfx.DrawLine(FTPens.ThinBlackPen, lineEnd, yPos + 1, lineEnd,
				yPos + 1 + kTimeoutHeight);

			// Totals
			rect = new RectangleF(lineEnd, yPos + 2,
				w - (kScoreBoxWidth * 9 + kNameWidth + kLetNumWidth), 14);
			// The totals column gets whatever width is left after 16 + 150 + 108 units.
			gfx.DrawString(match.NumHomeVictories.ToString(), totalFont, Brushes.Black,
				rect, FTStringAlign.CenterXY);
			rect.Offset(0, 16);
			gfx.DrawString(match.NumAwayVictories.ToString(), totalFont, Brushes.Black,
				rect, FTStringAlign.CenterXY);
		}

		private void RenderRound(Graphics gfx, float xPos, float yPos,
			float w, float h, string weapStr, int roundNum,
			List<DualMeetEncounter> encounters)
		{
			// Header
			string roundTitle = string.Format("{0} Round {1}", weapStr, roundNum);
			// Round title strip, 20 units tall, above a fat-outlined header row of the same
			// height.
			RectangleF roundTitleRect = new RectangleF(xPos, yPos,
				w, kRoundTitleHeight);
			gfx.DrawString(roundTitle, s_titleFont, Brushes.Black,
				roundTitleRect, FTStringAlign.CenterXY);
			float headerY = yPos + roundTitleRect.Height;
			gfx.DrawRectangle(FTPens.FatBlackPen, xPos, headerY, w, kHeaderRowHeight);

			// Each encounter is given room; draw horiz lines as we go
			float matchHeight = (h - kRoundTitleHeight - kHeaderRowHeight)/6;

			// Letter column
			float curX = xPos;
			// Rows are sized for six fencers (three encounters of two) whatever encounters.Count
			// is, so a short list leaves blank rows; with a round height of about 190.67, each row
			// is (190.67 − 40) / 6 ≈ 25.1.
			RectangleF rect = new RectangleF(curX, headerY + kHeaderRowHeight,
				kLetNumWidth, matchHeight);
			// Per encounter the home letter row comes first, then the away row; a thin line
			// separates the pair and a thick line closes it.
			foreach (DualMeetEncounter encounter in encounters)
			{
				gfx.DrawString(encounter.HomeLetter, s_titleFont, Brushes.Black,
					rect, FTStringAlign.CenterXY);
				gfx.DrawLine(FTPens.ThinBlackPen, xPos, rect.Bottom, xPos + w,
					rect.Bottom);
				rect.Offset(0, matchHeight);
				gfx.DrawString(encounter.AwayLetter, s_titleFont, Brushes.Black,
					rect, FTStringAlign.CenterXY);
				gfx.DrawLine(FTPens.ObeseBlackPen, xPos, rect.Bottom, xPos + w,
					rect.Bottom);
				rect.Offset(0, matchHeight);
			}

			// Names column
			curX += kLetNumWidth;
			// Since headerY is 20 below yPos, headerY + h − kHeaderRowHeight equals yPos + h, so
			// column lines run to the round's bottom edge.
			gfx.DrawLine(FTPens.ThinBlackPen, curX, headerY + kHeaderRowHeight, curX,
				headerY + h - kHeaderRowHeight);
			rect = new RectangleF(curX, headerY, kNameWidth,
				kHeaderRowHeight);
			gfx.DrawString("Name", s_titleFont, Brushes.Black, rect,
				FTStringAlign.CenterXY);
			gfx.DrawLine(FTPens.ObeseBlackPen, xPos, rect.Bottom, xPos + w,
				rect.Bottom);

			rect = new RectangleF(curX, headerY + kHeaderRowHeight + 1,
				kNameWidth, matchHeight);
			foreach (DualMeetEncounter encounter in encounters)
			{
				// First row is a different color
				RectangleF nameRect = new RectangleF(rect.X + 0.5f, rect.Y + 0.5f,
					rect.Width - 1, rect.Height - 2);
				gfx.FillRectangle(Brushes.LightGray, nameRect);

				PrintUtil.DrawStringInRect(gfx, false,
					NameBuilder.MakeLongName(encounter.HomeFencer), rect,
					14, false, false, FTStringAlign.CenterY);

				rect.Offset(0, matchHeight);
				PrintUtil.DrawStringInRect(gfx, false,
					NameBuilder.MakeLongName(encounter.AwayFencer), rect,
					14, false, false, FTStringAlign.CenterY);
				rect.Offset(0, matchHeight);
			}

			// 1-9 columns
			curX += kNameWidth;
			RectangleF single10 = new RectangleF(curX, headerY,
				kScoreBoxWidth, kHeaderRowHeight);
			// Ten passes draw ten vertical lines bounding nine score boxes; the last pass draws no
			// digit, only the right edge of box 9.
			for (int i = 0; i < 10; i++)
			{
				if (i != 9)
				{
					gfx.DrawString((i + 1).ToString(), s_titleFont,
						Brushes.Black, single10, FTStringAlign.CenterXY);
				}
				gfx.DrawLine(FTPens.ThinBlackPen, curX, headerY, curX,
					headerY + h - kHeaderRowHeight);
				curX += kScoreBoxWidth;
				single10.Offset(kScoreBoxWidth, 0);
			}
			// Steps back one box so curX sits on the right edge of box 9, where the Total column
			// begins.
			curX -= kScoreBoxWidth;

			// Total column
			RectangleF total = new RectangleF(curX, headerY,
				kTotalBoxWidth, kHeaderRowHeight);
			PrintUtil.DrawStringInRect(gfx, false, "Total",
				total, 10, true, false, FTStringAlign.CenterXY);
			total = new RectangleF(curX,
				headerY + kHeaderRowHeight + 1, kTotalBoxWidth,
				matchHeight);
			foreach (DualMeetEncounter encounter in encounters)
			{
				// A score is printed only when it is determined; otherwise the cell stays empty.
				if (!encounter.HomeScore.Undetermined)
				{
					PrintUtil.DrawStringInRect(gfx, false,
						encounter.HomeScore.Score.ToString(), total,
						14, false, false, FTStringAlign.CenterXY);
				}
				total.Offset(0, matchHeight);
				if (!encounter.AwayScore.Undetermined)
				{
					PrintUtil.DrawStringInRect(gfx, false,
						encounter.AwayScore.Score.ToString(), total,
						14, false, false, FTStringAlign.CenterXY);
				}
				total.Offset(0, matchHeight);
			}

			curX += kTotalBoxWidth;
			gfx.DrawLine(FTPens.ThinBlackPen, curX, headerY, curX,
				headerY + h - kHeaderRowHeight);

			// V/D column
			RectangleF vicDef = new RectangleF(curX, headerY,
				xPos + w - curX, kHeaderRowHeight);
			// V/D takes whatever width remains to the column's right edge; the fixed columns use
			// 16 + 150 + 108 + 30 = 304 units.
			PrintUtil.DrawStringInRect(gfx, false, "V/D",
				vicDef, 10, true, false, FTStringAlign.CenterXY);
			vicDef = new RectangleF(curX, headerY + kHeaderRowHeight + 1,
				xPos + w - curX, matchHeight);
			foreach (DualMeetEncounter encounter in encounters)
			{
				// V or D appears only for completed encounters, taken from each side's own Victory
				// flag.
				if (encounter.Completed)
				{
					PrintUtil.DrawStringInRect(gfx, false,
						encounter.HomeScore.Victory ? "V" : "D", vicDef,
						14, false, false, FTStringAlign.CenterXY);
				}
				vicDef.Offset(0, matchHeight);
				if (encounter.Completed)
				{
					PrintUtil.DrawStringInRect(gfx, false,
						encounter.AwayScore.Victory ? "V" : "D", vicDef,
						14, false, false, FTStringAlign.CenterXY);
				}
				vicDef.Offset(0, matchHeight);
			}
		}

		/// <summary>
		/// The footer includes the timeouts and coach signature areas.
		/// </summary>
		private void RenderFooter(Graphics gfx, float xPos, float yPos,
			float w, float h)
		{
			float xStart = xPos;
			float yStart = yPos;

			// Footer content starts 12 units below the match band, with kScoreBoxWidth used as the
			// gap.
			yPos += kScoreBoxWidth;
			RectangleF timeoutRect = new RectangleF(xPos, yPos, 85, kTimeoutHeight);
			gfx.DrawString("Timeouts", FTFonts.GetSansSerifFont(16, true),
				Brushes.Black, timeoutRect, FTStringAlign.CenterXY);
			xPos += timeoutRect.Width;

			Font numFont = FTFonts.GetSansSerifFont(12);
			// Two timeout rows: pass 0 is the home team, shaded, and pass 1 is the away team.
			for (int i = 0; i < 2; i++)
			{
				RectangleF headerRect = new RectangleF(xPos, yPos, kLetNumWidth + kNameWidth, kTimeoutRowHeight);

				// First box is colored
				if (i == 0)
				{
					gfx.FillRectangle(Brushes.LightGray, headerRect);
				}

				gfx.DrawRectangle(FTPens.ThinBlackPen,
					headerRect.X, headerRect.Y, headerRect.Width, headerRect.Height);
				string teamName = (i == 0) ? m_round.HomeTeam.Name : m_round.AwayTeam.Name;
				PrintUtil.DrawStringInBox(gfx,
					teamName, numFont, headerRect, FTStringAlign.CenterY);
				// The cell strip covers kTimeoutWidth minus the name box: 500 − 166 = 334 units.
				gfx.DrawRectangle(FTPens.ThinBlackPen, headerRect.Right, headerRect.Top,
					(kTimeoutWidth - headerRect.Width), headerRect.Height);

				// The strip is divided into kMaxTimeouts equal cells; the offset below uses the
				// same width, because the name box width is kLetNumWidth + kNameWidth.
				headerRect = new RectangleF(headerRect.Right,
					yPos, (kTimeoutWidth - headerRect.Width)/DualMeetRound.kMaxTimeouts, kTimeoutRowHeight);
				for (int j = 1; j <= DualMeetRound.kMaxTimeouts /* == 1,2,...,15 */; j++)
				{
					gfx.DrawString(j.ToString(), numFont, Brushes.Black,
						headerRect, FTStringAlign.CenterXY);
					// Cells are crossed out up to that team's timeout count, e.g. three cells for
					// three home timeouts.
					if ((i == 0 && m_round.HomeTimeouts >= j) ||
						(i == 1 && m_round.AwayTimeouts >= j))
					{
						gfx.DrawLine(FTPens.ThinBlackPen,
							headerRect.Left, headerRect.Bottom,
							headerRect.Right, headerRect.Top);
					}
					headerRect.Offset((kTimeoutWidth - kLetNumWidth - kNameWidth)/DualMeetRound.kMaxTimeouts, 0);
				}

				yPos += kTimeoutRowHeight; // line height
			}

			// Signature lines start 8 units past the timeout block, 85 + 500 + 8 = 593 from the
			// footer's left.
			xPos += kTimeoutWidth;

			xPos += 8;
			// Returns to the footer top plus 8; each signature line gets half the footer height,
			// 25 units, and runs to the right edge.
			yPos = yStart + 8;
			RectangleF coachRect = new RectangleF(xPos, yPos, (xStart+w-xPos), h/2);

			gfx.DrawString("Home Coach Signature: [__] Accepted ___________________________",
				numFont, Brushes.Black, coachRect, FTStringAlign.CenterY);
			coachRect.Offset(0, h/2);

			gfx.DrawString("Away Coach Signature: [__] Accepted ___________________________",
				numFont, Brushes.Black, coachRect, FTStringAlign.CenterY);
		}

		/// <summary>
		/// Set once in the constructor and read by every render method.
		/// </summary>
		private DualMeetRound m_round;
		
		/// <summary>
		/// Reset at the start of each job by OnBeginPrint.
		/// </summary>
		private bool m_bPreview = false;

		// fonts fonts fonts
		private static Font s_titleFont = FTFonts.GetSansSerifFont(12, true);

		/// <summary>
		/// Heights of the three bands that OnPrintPage stacks.
		/// </summary>
		private const float kHeaderHeight = 54;
		private const float kMatchHeight = 650;
		private const float kFooterHeight = 50;
		
		/// <summary>
		/// The title strip and header row at the top of each round; RenderRound subtracts both
		/// before sizing fencer rows.
		/// </summary>
		private const float kRoundTitleHeight = 20f;
		private const float kHeaderRowHeight = 20f;
		
		/// <summary>
		/// Column widths and row heights shared by RenderRound, the squad score area in RenderMatch
		/// and RenderFooter.
		/// </summary>
		private const float kSquadScoreHeight = 48;
		private const float kLetNumWidth = 16f;
		private const float kNameWidth = 150f;
		private const float kScoreBoxWidth = 12;
		private const float kTotalBoxWidth = 30;
		private const float kTimeoutHeight = 32;
		private const float kTimeoutWidth = 500;
		private const float kTimeoutRowHeight = 16;
	}
}
