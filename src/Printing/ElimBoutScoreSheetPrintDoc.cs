/*
 * Prints score sheets for elimination bouts, up to four per page in quarter-page slots separated
 * by dashed lines. Each constructor picks a Traditional or Omar renderer through GetRenderer and
 * stores the bouts and whether empty slots get blank sheets. The constructor that takes only an
 * EliminationRound sets m_blankForEvent instead, which turns each print into a single page with
 * one blank sheet for that event. OnBeginPrint resets the bout cursor, and OnPrintPage advances
 * it, requesting more pages while bouts remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

using ValneTix.Model.Core;

namespace ValneTix.UI.Printing
{
   class ElimBoutScoreSheetPrintDoc : PrintDocument, IMultiPrintDoc
   {
      bool m_bPreview;
      IEnumerable<EliminationBout> m_boutsToPrint;
      /// <summary>
      /// Index of the next bout to print, reset in OnBeginPrint so a print after a preview starts
      /// again from the first bout.
      /// </summary>
      int m_curBoutNum;
      /// <summary>
      /// When set, slots left over after the last bout are filled with blank sheets drawn with a
      /// null bout.
      /// </summary>
      bool m_bFillWithBlanks;

      ElimBoutScoreSheetRendererBase m_renderer;
      FencingEvent m_blankForEvent;

      /// <summary>
      /// Sheets sit in slots 275 units apart, four to an 1100-unit page, and each sheet takes 225
      /// of those units, leaving 50 for the dashed separator.
      /// </summary>
      const float kQuarterPage = 275;
      const float kScoreSheetHeight = 225;

      ElimBoutScoreSheetPrintDoc(IEnumerable<EliminationBout> bouts, bool bFillWithBlanks)
      {
         m_boutsToPrint = bouts;
         m_bFillWithBlanks = bFillWithBlanks;

         DocumentName = Properties.Strings.ElimBoutScoreSheetPrintDoc_BoutScoresheets;
      }

      /// <summary>
      /// Prints blank sheets only: with an empty bout list and filling on, one page of four blank
      /// sheets is produced, and the renderer gets no round.
      /// </summary>
      public ElimBoutScoreSheetPrintDoc(ScoreSheetType ssType, ScoreSheetLayoutType layoutType,
                                        ScoreSheetScoreBoxType boxType)
      : this(new List<EliminationBout>(), true)
      {
         GetRenderer(null, layoutType, ssType, boxType);
      }


      /// <summary>
      /// Takes the layout and score-box style from ElimBoutPrintOptions and the sheet type from the
      /// round, and prints one blank sheet for the round's parent event.
      /// </summary>
      public ElimBoutScoreSheetPrintDoc(EliminationRound er)
         : this(new List<EliminationBout>(), false)
      {
         m_blankForEvent = er.ParentEvent;
         ScoreSheetLayoutType slt =
            ElimBoutPrintOptions.UseOldStyleScoresheets ? ScoreSheetLayoutType.Traditional : ScoreSheetLayoutType.Omar;
         ScoreSheetScoreBoxType ssbt =
            ElimBoutPrintOptions.PrintCollapsedScores ? ScoreSheetScoreBoxType.Collapsed : ScoreSheetScoreBoxType.Traditional;

         GetRenderer(er, slt, er.ScoreSheet, ssbt);
      }

      public ElimBoutScoreSheetPrintDoc(EliminationRound er, IEnumerable<EliminationBout> bouts,
         ScoreSheetType ssType, bool bFillWithBlanks)
      : this(bouts, bFillWithBlanks)
      {
         ScoreSheetLayoutType slt = ElimBoutPrintOptions.UseOldStyleScoresheets ? 
            ScoreSheetLayoutType.Traditional : ScoreSheetLayoutType.Omar;
         ScoreSheetScoreBoxType ssbt = ElimBoutPrintOptions.PrintCollapsedScores ? 
            ScoreSheetScoreBoxType.Collapsed : ScoreSheetScoreBoxType.Traditional;

         GetRenderer(er, slt, ssType, ssbt);
      }


      /// <summary>
      /// Any layout other than Traditional gets the Omar renderer.
      /// </summary>
      void GetRenderer(EliminationRound round, ScoreSheetLayoutType layoutType, ScoreSheetType ssType, 
                       ScoreSheetScoreBoxType boxType)
      {
         if (layoutType == ScoreSheetLayoutType.Traditional)
         {
            m_renderer = new TraditionalElimBoutScoreSheetRenderer(round, ssType, boxType);
         }
         else
         {
            m_renderer = new OmarElimBoutScoreSheetRenderer(round, ssType, boxType);
         }
      }

      #region Multi-page report methods

      /// <summary>
      /// This defines a method with the same arguments as the OnBeginPrint event on the PrintDocument.
      /// Because the OnBeginPrint event is protected, we need this so that we can call the
      /// equivalent code from the PrintDocument's BeginPrint event.
      /// </summary>
      public void MultiDocBeginPrint(PrintEventArgs e)
      {
         OnBeginPrint(e);
      }

      public void MultiDocPrePrintPage(System.Drawing.Printing.QueryPageSettingsEventArgs ev)
      {
         OnQueryPageSettings(ev);
      }

      public void MultiDocPrintPage(System.Drawing.Printing.PrintPageEventArgs ev)
      {
         OnPrintPage(ev);
      }

      #endregion // Multi-page report methods


      protected override void OnBeginPrint(PrintEventArgs e)
      {
         m_curBoutNum = 0;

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

      protected override void OnQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs ev)
      {
         // Forces single-sided printing on every page.
         ev.PageSettings.PrinterSettings.Duplex = Duplex.Simplex;
         base.OnQueryPageSettings(ev);
      }

      protected override void OnPrintPage(PrintPageEventArgs ev)
      {
         float previewXCorrect = 0;
         float previewYCorrect = 0;

         if (m_bPreview)
         {
            // In preview, the 850 by 1100 layout is centred in the visible area; a visible width
            // of 800 shifts everything (850 - 800) / 2 = 25 units right.
            previewXCorrect = (850 - ev.Graphics.VisibleClipBounds.Width)/2;
            previewYCorrect = (1100 - ev.Graphics.VisibleClipBounds.Height)/2;
         }

         RectangleF pageBounds = new RectangleF(30 + previewXCorrect, previewYCorrect, 750, 1050);

         // Height of the first separator. In preview the top offset cancels the correction, giving
         // 275; when printing with a visible height of 1050, it is 0 - 25 + 275 = 250.
         float pageSeparatorHeight = pageBounds.Top - (1100 - ev.Graphics.VisibleClipBounds.Height)/2 + kQuarterPage;

         // Blank-for-event mode draws a single sheet with its separator and ends the document
         // after this page.
         if (m_blankForEvent != null)
         {
            RectangleF rect = new RectangleF(pageBounds.X, pageBounds.Top, pageBounds.Width, kScoreSheetHeight);

            m_renderer.DrawBout(ev.Graphics, null, m_blankForEvent, rect);

            ev.Graphics.DrawLine(FTPens.ThinDashedPen, pageBounds.Left, pageSeparatorHeight, pageBounds.Right, pageSeparatorHeight);

            ev.HasMorePages = false;
            return;
         }

         float curY = pageBounds.Top;
         for (int i = 0; i < 4; i++)
         {
            // Once the bouts run out, the remaining slots are skipped unless blank filling is on.
            if (m_curBoutNum >= m_boutsToPrint.Count() && !m_bFillWithBlanks)
               break;

            EliminationBout bout = null;

            if (m_curBoutNum < m_boutsToPrint.Count())
            {
               bout = m_boutsToPrint.ElementAt(m_curBoutNum);
               m_curBoutNum++;
            }

            if (bout != null || m_bFillWithBlanks)
            {
               RectangleF curRect = new RectangleF(pageBounds.X, curY, pageBounds.Width, kScoreSheetHeight);

               m_renderer.DrawBout(ev.Graphics, bout, null, curRect);

               // Only the first three slots get a separator below them.
               if (i < 3)
               {
                  ev.Graphics.DrawLine(FTPens.ThinDashedPen, pageBounds.Left,
                                       pageSeparatorHeight, pageBounds.Right,
                                       pageSeparatorHeight);

                  pageSeparatorHeight += kQuarterPage;
               }

               curY += kQuarterPage;
            }
         }

         // Another page follows while bouts remain; when filling is on, the final page is padded
         // with blank sheets.
         ev.HasMorePages = (m_curBoutNum < m_boutsToPrint.Count());
      }
   }
}
