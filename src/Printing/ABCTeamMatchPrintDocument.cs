/*
 * Prints one portrait page that carries two identical copies of a blank scoresheet for a
 * three-a-side team match, one in each half of the page. OnBeginPrint records whether the job is a
 * preview, and OnPrintPage passes that flag to PrintUtil to get the page rectangle, splits the
 * rectangle in two and calls RenderPage for each half. RenderPage lays out a copy from top to
 * bottom with a running y coordinate: header, team name boxes, three mirrored rows per side of
 * bout letter, fencer name and score, then a penalties strip and three signature boxes.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace ValneTix.UI.Printing
{
   class ABCTeamMatchPrintDocument : PrintDocument
   {
      /// <summary>
      /// Set from the print action in OnBeginPrint, which PrintDocument runs before any page, and
      /// passed to PrintUtil so the page rectangle can differ between preview and printer.
      /// </summary>
      bool m_bPreview;
      /// <summary>
      /// Layout sizes in Graphics page units. A row of letter, name, gap and score adds up to 25 +
      /// 250 + 10 + 60 = 345, which equals kTeamNameWidth, so each side's rows span the same width
      /// as its team name box.
      /// </summary>
      const float kMargin = 20;
      const float kLineHeight = 50;
      const float kTeamNameWidth = 345;
      const float kLetterWidth = 25;
      const float kFencerNameWidth = 250;
      const float kNameScoreGap = 10;
      const float kScoreWidth = 60;
      const float kLineGap = 15;

      public ABCTeamMatchPrintDocument()
      {
         DocumentName = "ABC Team Match Scoresheet";
      }

      protected override void OnBeginPrint(PrintEventArgs e)
      {
         if (e.PrintAction == PrintAction.PrintToPreview)
         {
            m_bPreview = true;
         }
         else
         {
            m_bPreview = false;
         }

         base.OnBeginPrint(e);
      }

      protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev)
      {
         // Every page is forced to portrait, matching the portrait rectangle that OnPrintPage asks
         // PrintUtil for.
         ev.PageSettings.Landscape = false;

         base.OnQueryPageSettings(ev);
      }

      /// <summary>
      /// The same form is drawn twice, so one sheet yields two scoresheets; the bottom copy starts
      /// 40 units below the dashed line drawn at the halfway point.
      /// </summary>
      protected override void OnPrintPage(PrintPageEventArgs ppea)
      {
         // Get the page bounds
         RectangleF pageBounds = PrintUtil.GetPageRectanglePortrait(ppea, m_bPreview);

         // Get the bounds of the top half of the page
         RectangleF topHalf = new RectangleF(pageBounds.X, pageBounds.Y,
                                             pageBounds.Width, pageBounds.Height/2);

         // Render the top half
         RenderPage(ppea.Graphics, topHalf);


         // Offset to the bottom half
         topHalf.Offset(0, topHalf.Height);

         // Draw a dotted line between the top and the bottom
         ppea.Graphics.DrawLine(FTPens.ThinGrayDashedPen, topHalf.Left, topHalf.Top,
                                                          topHalf.Right, topHalf.Top);

         // Offset a bit more
         topHalf.Offset(0, 40);

         // Render the bottom half
         RenderPage(ppea.Graphics, topHalf);

         // Each print produces exactly one page.
         ppea.HasMorePages = false;
      }


      /// <summary>
      /// Draws one copy of the form inside bounds, moving y down as each band is placed;
      /// bounds.Height is never read, so the copy's height comes from the constants.
      /// </summary>
      void RenderPage(Graphics gfx, RectangleF bounds)
      {
         float x = bounds.X;
         float y = bounds.Y;
         x += kMargin;

         // Draw the FIE logo and headings
         PrintLogo.DrawLogo(gfx, x, y, 1.33f);
         gfx.DrawString("ABC Team Match Scoresheet", FTFonts.GetSansSerifFont(16), Brushes.Black,
                        x + kFencerNameWidth, y + 8);
         gfx.DrawString("Affix bout label here", FTFonts.GetSansSerifFont(12), Brushes.Black,
                        x + kFencerNameWidth, y + 38);
         // Skips past the logo and the two heading lines, which sit to the right of the logo at x
         // + kFencerNameWidth.
         y += 100;

         // Draw Team A/B Names
         PrintUtil.DrawLeftTitledBox(gfx, false, x, y, kTeamNameWidth, kLineHeight,
                                         16, "Team A", "");
         PrintUtil.DrawRightTitledBox(gfx, false, bounds.Right - kMargin - kTeamNameWidth,
                                          y, kTeamNameWidth, kLineHeight, 16, "Team B", "");
         y += kLineHeight + kLineGap;

         // C, B, A names
         Font boutLetterFont = FTFonts.GetSansSerifFont(24, true);
         // Both sides list their rows in the order C, B, A, and row i on each side shares the same
         // y.
         string[] boutLetters = new string[] { "C", "B", "A" };

         float topOfFirstRow = y;

         for (int i = 0; i < 3; i++)
         {
            x = bounds.X + kMargin;

            // Render the bout letter
            RectangleF rect = new RectangleF(x, y, kLetterWidth, kLineHeight);
            PrintUtil.DrawStringInBox(gfx, boutLetters[i], boutLetterFont, rect,
                                      FTStringAlign.CenterXY, FTPens.FatBlackPen);
            x += kLetterWidth;

            // Render the fencer name
            PrintUtil.DrawLeftTitledBox(gfx, false, x, y, kFencerNameWidth, kLineHeight,
                                            16, "Fencer " + boutLetters[i] + " full name", 
                                            "");
            x += kFencerNameWidth + kNameScoreGap;

            // Render the score
            PrintUtil.DrawTitledBox(gfx, false, x, y, kScoreWidth, kLineHeight,
                                         16, "Score", "");

            y += kLineHeight + kLineGap;
         }


         // C, B, A names
         y = topOfFirstRow;
         // y is reset to topOfFirstRow so these rows line up with the left side's rows. The
         // mirrored order of score, name and letter starts under Team B's box and ends at
         // bounds.Right - kMargin.
         for (int i = 0; i < 3; i++)
         {
            x = bounds.Right - kMargin - kTeamNameWidth;
            PrintUtil.DrawTitledBox(gfx, false, x, y, kScoreWidth, kLineHeight,
                                         16, "Score", "");
            x += kScoreWidth + kNameScoreGap;

            PrintUtil.DrawRightTitledBox(gfx, false, x, y, kFencerNameWidth, kLineHeight,
                                         16, "Fencer " + boutLetters[i] + " full name", "");

            x += kFencerNameWidth;

            // Render the bout letter
            RectangleF rect = new RectangleF(x, y, kLetterWidth, kLineHeight);
            PrintUtil.DrawStringInBox(gfx, boutLetters[i], boutLetterFont, rect,
                                      FTStringAlign.CenterXY, FTPens.FatBlackPen);

            y += kLineHeight + kLineGap;
         }

         // Penalties and minutes
         x = bounds.Left + kMargin;
         float totalWidth = bounds.Width - kMargin - kMargin;
         PrintUtil.DrawLeftTitledBox(gfx, false, x, y, totalWidth, kLineHeight, 
                                      16, "Penalties", "");
         y += kLineHeight + kLineGap;
         // The three boxes share the width left after two gaps; for a totalWidth of 710, each box
         // is (710 - 20) / 3 = 230.
         float sigWidth = (totalWidth - kNameScoreGap - kNameScoreGap)/3;
         PrintUtil.DrawTitledBox(gfx, false, x, y, sigWidth, kLineHeight,
                                      16, "Team A Captain Signature", "");
         x += sigWidth + kNameScoreGap;
         PrintUtil.DrawTitledBox(gfx, false, x, y, sigWidth, kLineHeight,
                                     16, "Referee Signature", "");
         x += sigWidth + kNameScoreGap;
         PrintUtil.DrawTitledBox(gfx, false, x, y, sigWidth, kLineHeight,
                                      16, "Team B Captain Signature", "");
      }

   }
}
