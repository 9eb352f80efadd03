/*
 * Prints an array of text lines in portrait, carrying the position in m_curLine from page to page.
 * The first page gets a full header with logo, title and label/value lines; later pages get a
 * one-line header with a page number. Each page picks a font that fits the longest line, then
 * draws as many lines as fit. The IMultiPrintDoc methods let another driver call the same begin
 * and page handlers and force portrait.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using ValneTix.UI.Reports;

namespace ValneTix.UI.Printing {
	class StringListPrintDocument : PrintDocument, IMultiPrintDoc {
		private string[] m_lines;
		private ReportHeader m_header;
		private int m_curLine;
		private int m_pageNum;
		private bool m_bPreview;
		private bool m_bPageBreakOnBlanks;

		public StringListPrintDocument(ReportHeader header, string[] lines, bool breakOnBlanks) {
			m_header = header;
			m_lines = lines;
			m_bPageBreakOnBlanks = breakOnBlanks;
			if (null != header)
				DocumentName = header.Title;
		}

		public void MultiDocBeginPrint(PrintEventArgs e) {
			OnBeginPrint(e);
		}
		public void MultiDocPrePrintPage(QueryPageSettingsEventArgs ev) {
			ev.PageSettings.Landscape = false;
		}
		public void MultiDocPrintPage(PrintPageEventArgs ev) {
			OnPrintPage(ev);
		}

		/// <summary>
		/// Resetting the cursor and page count lets a second run, such as printing after a preview,
		/// start again from the first line.
		/// </summary>
		protected override void OnBeginPrint(PrintEventArgs e) {
			m_curLine = 0;
			m_pageNum = 0;
			if (PrintAction.PrintToPreview == e.PrintAction)
				m_bPreview = true;
			else
				m_bPreview = false;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs ppea) {
			// An empty array returns before drawing anything, leaving the page blank.
			if (0 == m_lines.Length)
				return;

			RectangleF rc = PrintUtil.GetPageRectanglePortrait(ppea, m_bPreview);

			float y = rc.Top;
			// The page number is m_pageNum+1 because m_pageNum counts pages already finished, so
			// the third page shows 3.
			if (0 == m_curLine)
				y = PrintDocumentHeader(ppea, rc);
			else
				y += PrintUtil.PrintOneLineHeader(ppea.Graphics, m_header, m_pageNum+1, rc);

			// The longest line is taken from the whole array, so every page ends up with the same
			// font size.
			string longStr = "";
			foreach (string s in m_lines) {
				string ss = s.TrimEnd();
				if (ss.Length > longStr.Length)
					longStr = ss;
			}

			// find the right font size to fit all that text
			Font f = null;
			float dy;
			float dx;
			int fontSize = 10;	// start at 10
			// The size is decremented after each try, so the smallest font tried is 5 points: 10,
			// 9, 8, 7, 6, 5, then fontSize is 4 and the loop stops.
			do {
				if (null != f)
					f.Dispose();
				f = new Font(FontFamily.GenericSansSerif, fontSize);
				dy = f.GetHeight(ppea.Graphics);
				dx = ppea.Graphics.MeasureString(longStr, f).Width;
				fontSize--;
			}
			while (dx > rc.Width && fontSize > 4);

			// For example, 700 units below the header with 15-unit lines gives 46 lines.
			int nMax = (int)((rc.Bottom - y) / dy);
			int nOnPage = 0;
			while (m_curLine < m_lines.Length && nOnPage < nMax) {
				string ss2 = m_lines[m_curLine].TrimEnd();
				if (m_bPageBreakOnBlanks && "" == ss2) {
					// test to see what would happen if this page were continued from this point
					// if the page would have some content, we'll break here
					// the idea is to avoid having headers at the bottom of a page without any other content
					int cLinesThatShouldBeOnPage = nMax - 1 - nOnPage;
					int cLinesFromHere = 0;
					for (int i = m_curLine+1; i < m_lines.Length; i++) {
						string s = m_lines[i].TrimEnd();
						if ("" == s)
							break;
						cLinesFromHere++;
					}
					if (cLinesFromHere > cLinesThatShouldBeOnPage && cLinesFromHere < nMax)
						break;
				}
				ppea.Graphics.DrawString(ss2, f, Brushes.Black, rc.Left, y);
				y += dy;
				m_curLine++;
				nOnPage++;
			}
			f.Dispose();
			// Setting HasMorePages makes the framework call OnPrintPage again for the next page.
			if (m_curLine < m_lines.Length)
				ppea.HasMorePages = true;
			else
				ppea.HasMorePages = false;

			m_pageNum++;
		}

		/// <summary>
		/// With no header, the body starts at the page top.
		/// </summary>
		private float PrintDocumentHeader(PrintPageEventArgs ev, RectangleF pageRect) {
			float xPos = pageRect.Left;
			float yPos = pageRect.Top;

			if (null == m_header)
				return yPos;

			bool bHasLogo = PrintLogo.DrawLogo(ev.Graphics, pageRect.Left, pageRect.Top, 1F);
			if (bHasLogo)
				xPos += 150;

			// Document header
			using (Font titleFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold)) {
				float height = titleFont.GetHeight(ev.Graphics);
				ev.Graphics.DrawString(m_header.Title, titleFont, Brushes.Black, xPos, yPos);
				yPos += height;
				yPos += 8;
			}

			// Document header lines
			using (Font nameFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold)) {
				float height = nameFont.GetHeight(ev.Graphics);
				float maxNameWidth = 0.0F;
				for (int i = 0; i < m_header.NumLines; i++) {
					string name = m_header.GetLabel(i);
					SizeF size = ev.Graphics.MeasureString(name, nameFont);
					if (size.Width > maxNameWidth)
						maxNameWidth = size.Width;
				}
				// Values are aligned 16 units past the widest label.
				maxNameWidth += 16;

				for (int i = 0; i < m_header.NumLines; i++) {
					string name = m_header.GetLabel(i);
					string val = m_header.GetValue(i);

					ev.Graphics.DrawString(name, nameFont, Brushes.Black, xPos, yPos);
					ev.Graphics.DrawString(val, nameFont, Brushes.Black, xPos + maxNameWidth, yPos);
					yPos += height;
				}
			}
			// The body starts below the logo even when the header text is shorter.
			if (bHasLogo)
				yPos = Math.Max(yPos, pageRect.Top + PrintLogo.kLogoHeight);
			yPos += 25;
			return yPos;
		}
	}
}
