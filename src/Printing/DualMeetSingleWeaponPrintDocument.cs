/*
 * Prints a dual meet scoresheet, one portrait page for each weapon match the round holds.
 * OnBeginPrint fills a queue with whichever of the saber, foil and epee matches are present. Each
 * OnPrintPage call takes one match from that queue, draws its page, and asks for another page
 * while matches remain. A page has a header box, a team-name banner, two mirrored score columns
 * (home on the left, away on the right) drawn with DrawScoreHeader and DrawScoreRow, and then
 * summary, signature, statement and bout order boxes. Every position is derived from the page
 * rectangle and the size constants at the end of the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Printing {
    /// <summary>
    /// This print document class implements printing a single-weapon dual meet scoresheet to a printer or a
    /// print preview control.
    /// </summary>
    class DualMeetSingleWeaponPrintDocument : PrintDocument {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dmr">the dual meet round to print</param>
        public DualMeetSingleWeaponPrintDocument(DualMeetRound dmr) {
            // Only the round is stored here; the match queue is not built until OnBeginPrint, so
            // each print or preview run starts from a fresh queue.
            m_round = dmr;

            // PrintDocument shows this name for the job, for example in the print status dialog.
            DocumentName = "Dual Meet Scoresheet";
        }

        /// <summary>
        /// Called just before printing occurs.  We use this method to build the queue of matches to print.
        /// </summary>
        /// <param name="e">event arguments describing the print job in progress</param>
        protected override void OnBeginPrint(PrintEventArgs e) {
            // The flag is kept for OnPrintPage, which passes it to the page rectangle helper, so
            // preview and real printing can lay the page out from different rectangles.
            if (e.PrintAction == PrintAction.PrintToPreview) {
                m_bPreview = true;
            }
            else {
                m_bPreview = false;
            }

            // The queue is rebuilt on every print run. This lets a preview followed by a real
            // print both get every page; reusing a drained queue would leave nothing to print.
            m_matches = new Queue<DualMeetMatch>();
            // The enqueue order fixes the page order: saber, then foil, then epee. A missing
            // weapon is skipped, so a round with two matches prints two pages.
            if (m_round.SaberMatch != null)
                m_matches.Enqueue(m_round.SaberMatch);
            if (m_round.FoilMatch != null)
                m_matches.Enqueue(m_round.FoilMatch);
            if (m_round.EpeeMatch != null)
                m_matches.Enqueue(m_round.EpeeMatch);

            // Calling the base raises the BeginPrint event after the queue is ready, so
            // subscribers see a prepared document.
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Called just before a page is printed.  We use this method to select portrait page orientation.
        /// </summary>
        /// <param name="ev">event arguments describing the print job in progress</param>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev) {
            // Portrait is set before the base raises QueryPageSettings, so a subscriber to that
            // event still gets the final say for each page.
            ev.PageSettings.Landscape = false;
            base.OnQueryPageSettings(ev);
        }

        /// <summary>
        /// Called when a page is printed.
        /// </summary>
        /// <param name="ev">event arguments describing the print job in progress</param>
        protected override void OnPrintPage(PrintPageEventArgs ev) {
            // Derived layout widths for a page 750 wide: halfWidth = (750 - 16) / 2 = 367 for each
            // score column, leaving a 16-unit gap between the columns. nameWidth = 367 - 32 = 335
            // for each team-name box.
            RectangleF pageRect = PrintUtil.GetPageRectanglePortrait(ev, m_bPreview);
            float yPos = pageRect.Top;
            float xPos = pageRect.Left;
            float halfWidth = (pageRect.Width - kNumWidth) / 2;
            float nameWidth = halfWidth - kVDWidth;
            float mediumHeight = s_mediumFont.GetHeight(ev.Graphics);
            // Each page uses the next queued match. Dequeue needs at least one match in the queue;
            // Queue throws InvalidOperationException when it is empty.
            DualMeetMatch match = m_matches.Dequeue();

            // print the dual meet header box
            string matchName = string.Format("{0} vs. {1}", m_round.HomeTeam.Name, m_round.AwayTeam.Name);
            // The gender and weapon text becomes the second argument of the header and names the
            // weapon printed on this page.
            string weaponStr = EventNameBuilder.BuildGenderName(m_round.ParentEvent.GenderMix) + " " + EventNameBuilder.BuildWeaponName(match.Weapon);
            var header = new ReportHeader("Dual Meet Scoresheet", weaponStr);
            header.AddLine(Properties.Strings.TeamMatchPrintDocument_Event, EventNameBuilder.Build(m_round.ParentEvent));
            header.AddLine(Properties.Strings.TeamMatchPrintDocument_Date, m_round.ParentEvent.DateAndTime.ToLongDateString() + " - " + m_round.ParentEvent.DateAndTime.ToShortTimeString());
            header.AddLine(Properties.Strings.TeamMatchPrintDocument_Match, matchName);
            header.AddLine("Referee:", NameBuilder.MakeLongName(match.Referee));
            header.AddLine(Properties.Strings.TeamMatchPrintDocument_StripNum, match.StripNum);
            // The header helper returns the y position below the header, so everything after it
            // flows down from there.
            yPos = PrintUtil.PrintDocumentHeader(ev.Graphics, header, pageRect.Left, yPos, pageRect.Right);

            RectangleF teamRect = new RectangleF(xPos, yPos, nameWidth, kTeamNameHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, m_round.HomeTeam.Name, s_bigFont, teamRect, FTStringAlign.CenterXY, Pens.Black);
            // The small "Home Team" caption is drawn after the boxed name, inside the box's
            // top-left corner, on top of the box.
            ev.Graphics.DrawString("Home Team", s_smallFont, Brushes.Black, xPos + 2, yPos + 2);

            // The "vs." box fills the space between the two name boxes: pageRect.Width - 2 *
            // nameWidth. With the example widths that is 750 - 670 = 80.
            RectangleF vsRect = new RectangleF(xPos + nameWidth, yPos, pageRect.Width - nameWidth - nameWidth, kTeamNameHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, "vs.", s_bigFont, vsRect, FTStringAlign.CenterXY);

            // The away name box is right-aligned, so its left edge is measured back from the
            // page's right edge.
            xPos = pageRect.Right - nameWidth;
            teamRect = new RectangleF(xPos, yPos, nameWidth, kTeamNameHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, m_round.AwayTeam.Name, s_bigFont, teamRect, FTStringAlign.CenterXY, Pens.Black);
            ev.Graphics.DrawString("Away Team", s_smallFont, Brushes.Black, xPos + 2, yPos + 2);
            yPos += kTeamNameHeight;

            yPos += 12;

            // print the first ("home") column header
            float headerY = yPos;
            // The name column takes whatever is left of halfWidth after the fixed columns. With
            // halfWidth 367 it is 367 - 16 - 32 - 64 - 64 = 191, so the five home columns fill
            // exactly halfWidth from the left edge.
            float numberWidth = kNumWidth;
            float homeNameWidth = halfWidth - kNumWidth - kVDWidth - kScoreWidth - kTeamVictoriesWidth;
            float homeNumX = pageRect.Left;
            float homeNameX = homeNumX + numberWidth;
            float homeScoreX = homeNameX + homeNameWidth;
            float homeVDX = homeScoreX + kScoreWidth;
            float homeTeamVX = homeVDX + kVDWidth;
            // The header height allows two medium-font lines plus padding. The returned height
            // moves yPos down to the first score row.
            yPos += DrawScoreHeader(ev.Graphics, yPos, (mediumHeight + 4) * 2, homeNumX, homeNameX, homeNameWidth, homeScoreX, homeVDX, homeTeamVX);

            // print the scores for each fencer in turn
            int homeTeamVictories = 0;
            // Count() and ElementAt() run on each pass of the loop. The index itself is still
            // needed to place the gray bars.
            for (int i = 0; i < match.Encounters.Count(); i++) {
                DualMeetEncounter enc = match.Encounters.ElementAt(i);
                string homeNum = enc.HomeLetter;
                string homeName = NameBuilder.MakeLongName(enc.HomeFencer);
                string homeScoreStr = "";
                string vdStr = "";
                string teamVStr = "";
                // An encounter that is not completed gets a row with only its number and name,
                // leaving the score cells blank to be filled in by hand.
                if (enc.Completed) {
                    homeScoreStr = "" + enc.HomeScore;
                    vdStr = enc.HomeScore.Victory ? "V" : "D";
                    // The team tally counts only completed home victories in bout order. For
                    // example, results V, D, V show 1, 1, 2 in this column.
                    if (enc.HomeScore.Victory)
                        homeTeamVictories++;
                    teamVStr = "" + homeTeamVictories;
                }
                yPos += DrawScoreRow(ev.Graphics, yPos, 3 * mediumHeight, homeNumX, homeNum,
                    homeNameX, homeNameWidth, homeName,
                    homeScoreX, homeScoreStr,
                    homeVDX, vdStr,
                    homeTeamVX, teamVStr);
                // After the third and sixth encounters (indexes 2 and 5), a gray bar spans the
                // column to mark off each group of three bouts.
                if (i == 2 || i == 5) {
                    ev.Graphics.FillRectangle(Brushes.LightGray, pageRect.Left, yPos, halfWidth, kRoundGapHeight);
                    ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, pageRect.Left, yPos, halfWidth, kRoundGapHeight);
                    yPos += kRoundGapHeight;
                }
            }

            // go back to the top and print the second ("away") column header
            yPos = headerY;
            numberWidth = kNumWidth;
            float awayNameWidth = halfWidth - kNumWidth - kVDWidth - kScoreWidth - kTeamVictoriesWidth;
            // The away column mirrors the home one: the number sits at the right edge, and name,
            // score and V/D follow leftward. The team victories column starts at Right -
            // halfWidth, which is exactly where the V/D column begins minus its own 64 units.
            float awayNumX = pageRect.Right - numberWidth;
            float awayNameX = awayNumX - awayNameWidth;
            float awayScoreX = awayNameX - kScoreWidth;
            float awayVDX = awayScoreX - kVDWidth;
            float awayTeamVX = pageRect.Right - halfWidth;
            yPos += DrawScoreHeader(ev.Graphics, yPos, (mediumHeight + 4) * 2, awayNumX, awayNameX, awayNameWidth, awayScoreX, awayVDX, awayTeamVX);

            // print the scores for each fencer in turn
            int awayTeamVictories = 0;
            for (int i = 0; i < match.Encounters.Count(); i++) {
                DualMeetEncounter enc = match.Encounters.ElementAt(i);
                string awayNum = enc.AwayLetter;
                string awayName = NameBuilder.MakeLongName(enc.AwayFencer);
                string awayScoreStr = "";
                string vdStr = "";
                string teamVStr = "";
                // This mirrors the home loop. The away tally counts AwayScore victories in the
                // same bout order.
                if (enc.Completed) {
                    awayScoreStr = "" + enc.AwayScore;
                    vdStr = enc.AwayScore.Victory ? "V" : "D";
                    if (enc.AwayScore.Victory)
                        awayTeamVictories++;
                    teamVStr = "" + awayTeamVictories;
                }
                yPos += DrawScoreRow(ev.Graphics, yPos, 3 * mediumHeight, awayNumX, awayNum,
                    awayNameX, awayNameWidth, awayName,
                    awayScoreX, awayScoreStr,
                    awayVDX, vdStr,
                    awayTeamVX, teamVStr);
                if (i == 2 || i == 5) {
                    // The away gray bar starts at the column's left edge, awayTeamVX, so it covers
                    // the same width as the home bar.
                    ev.Graphics.FillRectangle(Brushes.LightGray, awayTeamVX, yPos, halfWidth, kRoundGapHeight);
                    ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, awayTeamVX, yPos, halfWidth, kRoundGapHeight);
                    yPos += kRoundGapHeight;
                }
            }

            yPos += kVertGapHeight;
            xPos = pageRect.Left;

            // Build the winning team and final score strings
            string winTeamStr = "";
            string winScoreStr = "";
            // With no winning team, both summary strings stay empty and the boxes print blank for
            // hand entry. The score is always given home first, away second.
            if (match.WinningTeam != null) {
                winTeamStr = match.WinningTeam.Name;
                winScoreStr = String.Format("{0} - {1}", match.NumHomeVictories, match.NumAwayVictories);
            }

            // print the summary boxes
            RectangleF summaryRect = new RectangleF(xPos, yPos, halfWidth, kSummaryBoxHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, winTeamStr, s_bigFont, summaryRect, FTStringAlign.CenterXY, Pens.Black);
            ev.Graphics.DrawString("Winning Team", s_smallFont, Brushes.Black, xPos + 2, yPos + 2);

            // Final Score box
            xPos = pageRect.Right - halfWidth;
            summaryRect = new RectangleF(xPos, yPos, halfWidth, kSummaryBoxHeight);
            PrintUtil.DrawStringInBox(ev.Graphics, winScoreStr, s_bigFont, summaryRect, FTStringAlign.CenterXY, Pens.Black);
            ev.Graphics.DrawString("Final Score", s_smallFont, Brushes.Black, xPos + 2, yPos + 2);

            yPos += kSummaryBoxHeight;
            yPos += kVertGapHeight;
            xPos = pageRect.Left;

            // Referee's Signature box
            ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, xPos, yPos, halfWidth, kSummaryBoxHeight);
            ev.Graphics.DrawString("Referee's Signature", s_smallFont, Brushes.Black, xPos + 2, yPos + 2);

            xPos = pageRect.Right - halfWidth;
            ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, xPos, yPos, halfWidth, kSummaryBoxHeight);
            ev.Graphics.DrawString("Scorer's Signature", s_smallFont, Brushes.Black, xPos + 2, yPos + 2);
            yPos += kSummaryBoxHeight;

            yPos += kVertGapHeight;
            xPos = pageRect.Left;
            ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, xPos, yPos, halfWidth, kSummaryBoxHeight);
            ev.Graphics.DrawString("The scores and results above are correct. Signature of coach/captain:",
                s_smallFont, Brushes.Black, xPos + 2, yPos + 2);

            // The team name goes one small-font line below the caption, so each captain's box
            // shows which team it belongs to.
            ev.Graphics.DrawString(m_round.HomeTeam.Name, s_smallFont, Brushes.Black, xPos + 2, yPos + 2 + s_smallFont.Height);

            // From here xPos stays at the right column, which is why the referee statement below
            // lands on the right side.
            xPos = pageRect.Right - halfWidth;
            ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, xPos, yPos, halfWidth, kSummaryBoxHeight);
            ev.Graphics.DrawString("The scores and results above are correct. Signature of coach/captain:",
                s_smallFont, Brushes.Black, xPos + 2, yPos + 2);
            ev.Graphics.DrawString(m_round.AwayTeam.Name, s_smallFont, Brushes.Black, xPos + 2, yPos + 2 + s_smallFont.Height);

            yPos += kSummaryBoxHeight;
            yPos += kVertGapHeight;

            // referee statement
            ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, xPos, yPos, halfWidth, kSummaryBoxHeight);
            RectangleF statementRect = new RectangleF(xPos + 16, yPos + 2, halfWidth - 20, kSummaryBoxHeight - 4);
            ev.Graphics.DrawString("For each dual meet, the Referee shall designate, in advance, THE official scoresheet for the meet and shall verify it periodically.  "
                + "No changes may be made on the official scoresheet, except by the expressed instruction of the Referee, such as in the case of a proven error "
                + "in recording a score or result.  Errors, if any, must be brought to the Referee's attention immediately upon discovery.",
                s_smallFont, Brushes.Black, statementRect);

            // box for bout ordering
            xPos = pageRect.Left;
            // The bout order box uses the same yPos as the statement box, so the two sit side by
            // side on the same band.
            ev.Graphics.DrawRectangle(FTPens.ThinBlackPen, xPos, yPos, halfWidth, kSummaryBoxHeight);
            ev.Graphics.DrawString("Bout Order", s_smallFont, Brushes.Black, xPos + 2, yPos + 2);

            // Bout pairs start one small-font line plus 16 below the box top. Their x is the
            // center point of each entry, starting 56 in from the box's left edge.
            var startYPos = yPos + s_smallFont.Height + 16;
            yPos = startYPos;
            xPos += 56;
            int i2 = 0;
            foreach (DualMeetEncounter enc in match.Encounters) {
                string encStr = String.Format("{0} - {1}", enc.HomeLetter, enc.AwayLetter);
                ev.Graphics.DrawString(encStr, s_smallFont, Brushes.Black, xPos, yPos, FTStringAlign.CenterXY);

                yPos += s_smallFont.Height + 2;

                // After indexes 2 and 5, y goes back to the top and x moves a third of the box
                // width to the right. This places encounters 0–2, 3–5 and 6 onward in three
                // columns, matching the gray-bar grouping.
                if (i2 == 2 || i2 == 5) {
                    yPos = startYPos;
                    xPos += halfWidth / 3;
                }

                i2++;
            }

            // Another page is requested while matches remain, so this method runs once for each
            // match queued in OnBeginPrint.
            ev.HasMorePages = m_matches.Count > 0;
        }

        /// <summary>
        /// Draws the header for one scoreboard column.
        /// </summary>
        /// <param name="gfx">graphics object to draw on</param>
        /// <param name="yPos">top edge of header rectangle</param>
        /// <param name="height">height of the header rectangle</param>
        /// <param name="xNum">left edge of fencer number column</param>
        /// <param name="xName">left edge of fencer name column</param>
        /// <param name="nameWidth">width of the fencer name column</param>
        /// <param name="xScore">left edge of score column</param>
        /// <param name="xTeamV">left edge of team victory column</param>
        /// <returns>height of score header</returns>
        private float DrawScoreHeader(Graphics gfx, float yPos, float height, float xNum, float xName, float nameWidth, float xScore, float xVD, float xTeamV) {
            // Places the column headings, each cell positioned by the x values the caller
            // computed, so the same method draws both the left-aligned home and the right-aligned
            // away layouts.
            Pen pen = Pens.Black;

            RectangleF rect = new RectangleF(xNum, yPos, kNumWidth, height);
            PrintUtil.DrawStringInBox(gfx, "#", s_mediumFont, rect, FTStringAlign.CenterXY, pen);

            rect = new RectangleF(xName, yPos, nameWidth, height);
            PrintUtil.DrawStringInBox(gfx, Properties.Strings.TeamMatchPrintDocument_Fencer, s_mediumFont, rect, FTStringAlign.CenterY, pen);

            rect = new RectangleF(xScore, yPos, kScoreWidth, height);
            PrintUtil.DrawStringInBox(gfx, Properties.Strings.TeamMatchPrintDocument_Score, s_mediumFont, rect, FTStringAlign.CenterXY, pen);

            rect = new RectangleF(xVD, yPos, kVDWidth, height);
            PrintUtil.DrawStringInBox(gfx, "V/D", s_mediumFont, rect, FTStringAlign.CenterXY, pen);

            rect = new RectangleF(xTeamV, yPos, kTeamVictoriesWidth, height);
            // This cell is drawn with a plain rectangle and DrawString rather than the box helper.
            // Inflate(-2, 0) narrows the text area by 2 on each side, so the small-font,
            // three-word label wraps inside the border without touching it.
            gfx.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            rect.Inflate(-2, 0);
            gfx.DrawString("Cumulative Team Victories", s_smallFont, Brushes.Black, rect, FTStringAlign.CenterXY);

            // The caller's height is returned unchanged, so the caller can add it directly to its
            // running yPos.
            return height;
        }

        /// <summary>
        /// Draws a fencer's score and victory marks in a row.
        /// </summary>
        /// <param name="gfx">graphics object to draw on</param>
        /// <param name="yPos">top edge of header rectangle</param>
        /// <param name="height">height of the header rectangle</param>
        /// <param name="xNum">left edge of fencer number</param>
        /// <param name="numStr">fencer number</param>
        /// <param name="xName">left edge of fencer name</param>
        /// <param name="nameWidth">width of the fencer name column</param>
        /// <param name="nameStr">fencer name</param>
        /// <param name="xScore">left vertex of score column</param>
        /// <param name="scoreStr">score str</param>
        /// <param name="xTeamV">left vertex of team victory column</param>
        /// <param name="teamVStr">"team victories" count string</param>
        /// <returns>height of score bar</returns>
        private float DrawScoreRow(Graphics gfx, float yPos, float height, float xNum, string numStr,
                float xName, float nameWidth, string nameStr, float xScore, string scoreStr,
                float xVD, string vdStr, float xTeamV, string teamVStr) {
            // Fills one row using the same column x positions as DrawScoreHeader. The number and
            // name use the medium font, while score, V/D and tally use the big font; the name is
            // centered only vertically.
            Pen pen = Pens.Black;

            RectangleF rect = new RectangleF(xNum, yPos, kNumWidth, height);
            PrintUtil.DrawStringInBox(gfx, numStr, s_mediumFont, rect, FTStringAlign.CenterXY, pen);

            rect = new RectangleF(xName, yPos, nameWidth, height);
            PrintUtil.DrawStringInBox(gfx, nameStr, s_mediumFont, rect, FTStringAlign.CenterY, pen);

            rect = new RectangleF(xScore, yPos, kScoreWidth, height);
            PrintUtil.DrawStringInBox(gfx, scoreStr, s_bigFont, rect, FTStringAlign.CenterXY, pen);

            rect = new RectangleF(xVD, yPos, kVDWidth, height);
            PrintUtil.DrawStringInBox(gfx, vdStr, s_bigFont, rect, FTStringAlign.CenterXY, pen);

            rect = new RectangleF(xTeamV, yPos, kTeamVictoriesWidth, height);
            PrintUtil.DrawStringInBox(gfx, teamVStr, s_bigFont, rect, FTStringAlign.CenterXY, pen);

            // The row height is returned unchanged for the caller's yPos accumulation, including
            // for rows whose cells are all blank.
            return height;
        }

        /// <summary>
        /// Fonts used in this class.
        /// </summary>
        private static Font s_bigFont = FTFonts.GetSansSerifFont(22, true);
        private static Font s_mediumFont = FTFonts.GetSansSerifFont(14, false);
        private static Font s_smallFont = FTFonts.GetSansSerifFont(10, false);

        /// <summary>
        /// Other constants that drive the graphics.
        /// </summary>
        private const float kNumWidth = 16;
        private const float kScoreWidth = 64;
        private const float kVDWidth = 32;
        private const float kTeamVictoriesWidth = 64;
        private const float kCenterGap = 16;
        /// <summary>
        /// These heights are the fixed vertical sizes of the banner, gray group bars, summary and
        /// signature boxes, and the gaps between sections.
        /// </summary>
        private const float kTeamNameHeight = 50;
        private const float kRoundGapHeight = 16;
        private const float kSummaryBoxHeight = 75;
        private const float kVertGapHeight = 8;

        /// <summary>
        /// Internal variables.
        /// </summary>
        private bool m_bPreview;
        private DualMeetRound m_round;
        private Queue<DualMeetMatch> m_matches;
    }
}
