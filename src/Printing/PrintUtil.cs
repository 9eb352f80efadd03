using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Drawing.Printing;

using ValneTix.UI.Forms;
using ValneTix.UI.Reports;
using ValneTix.UI.Properties;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing {
	/// <summary>
	/// Static utility methods for miscellaneous printing tasks.
	/// </summary>
	static class PrintUtil {
		// printer margins, also used to compute the standard page rectangles
		private const float kTopMarginLandscape = 50;		// 0.5 inch
		private const float kLeftMarginLandscape = 50;
		private const float kBottomMarginLandscape = 50;
		private const float kRightMarginLandscape = 50;

		private const float kTopMarginPortrait = 50;		// 0.5 inch
		private const float kLeftMarginPortrait = 50;
		private const float kBottomMarginPortrait = 50;
		private const float kRightMarginPortrait = 50;

		public const float kEventCodeWidth = 125F;
		public const float kEventCodeHeight = 37.5F;

		/// <summary>
		/// Print a report DataGrid to a printer.
		/// </summary>
		/// <param name="header">Header</param>
		/// <param name="grid">DataGridView</param>
		/// <param name="numMajorCols">Number of logical columns</param>
		/// <param name="rps">ReportPrintSettings</param>
		static public void PrintReportGrid(ReportHeader header, DataGridView grid, int numMajorCols, ReportPrintSettings rps) {
			// The dialog's result picks the path: Cancel prints nothing, Yes shows a preview
			// first, and any other result prints straight to the printer.
			using (ReportPrintOptionsForm dlg = new ReportPrintOptionsForm(rps)) {
				DialogResult ds = dlg.ShowDialog();
				if (ds != DialogResult.Cancel) {
					// Print options are copied from the dialog only after it closes without
					// Cancel, so the document always reflects the final choices.
					DataGridViewPrintDocument doc = new DataGridViewPrintDocument(header, new PrintGrid(grid, numMajorCols), dlg.FontSize);
					doc.PrintLandscape = dlg.Landscape;
					doc.PrintGridlines = dlg.Gridlines;
					doc.ShadeAltLines = dlg.ShadeAltLines;

					if (ds == DialogResult.Yes)
						PrintDocumentWithPreview(doc);
					else
						PrintDocument(doc);
				}
			}
		}

		/// <summary>
		/// Print a "one-line" header, return the height consumed on the page.
		/// </summary>
		/// <param name="gfx">Graphics</param>
		/// <param name="docHeader">Header to print</param>
		/// <param name="pageNum">Page number (-1 for none)</param>
		/// <param name="pageBounds">RectangleF of the page</param>
		/// <returns>Actual height consumed</returns>
		static public float PrintOneLineHeader(Graphics gfx, ReportHeader docHeader, int pageNum, RectangleF pageBounds) {
			StringBuilder bldr = new StringBuilder();
			string fieDocNum = null;
			// A null header still yields a line with the date, time and no page number or document
			// number.
			if (docHeader != null) {		// header might be null
				for (int i = 0; i < docHeader.NumLines; i++) {
					// Only the first line labelled as the event is used; an empty event value adds
					// no prefix and still stops the search.
					if (docHeader.GetLabel(i) == Strings.ReportHeader_Event) {		// event name
						string evn = docHeader.GetValue(i);
						if (evn.Length > 0)
							bldr.AppendFormat("{0}: ", evn);
						break;
					}
				}
				bldr.Append(docHeader.Title);
				// The document number comes from the header and goes to the right-hand block, not
				// into the title.
				fieDocNum = docHeader.FIEDocumentNum;
			}
			return PrintOneLineHeader(gfx, bldr.ToString(), pageNum, fieDocNum, pageBounds);
		}

		/// <summary>
		/// The title is drawn at the top left and the number, page and timestamp block is
		/// right-aligned on the same baseline. The returned 20 is a fixed advance, not the measured
		/// font height.
		/// </summary>
		static public float PrintOneLineHeader(Graphics gfx, string title, int pageNum, string fieDocNum, RectangleF pageBounds) {
			Font font = FTFonts.GetSansSerifFont(12, true);
			gfx.DrawString(title, font, Brushes.Black, pageBounds.Left, pageBounds.Top);

			StringBuilder bldr = new StringBuilder();
			if (!string.IsNullOrEmpty(fieDocNum)) {
				bldr.Append(fieDocNum);
				bldr.Append("   ");
			}
			// Zero or a negative page number omits the page text, so -1 means no page number.
			if (pageNum > 0)
				bldr.AppendFormat("{0} {1}   ", Strings.General_Page, pageNum);
			bldr.Append(DateTime.Now.ToShortDateString());
			bldr.Append("   ");
			bldr.Append(DateTime.Now.ToShortTimeString());
			// Trim removes the trailing spaces added after each part, so the right alignment lines
			// up with the last character.
			string oth = bldr.ToString().Trim();

			SizeF sz = gfx.MeasureString(oth, font);
			gfx.DrawString(oth, font, Brushes.Black, pageBounds.Right - sz.Width, pageBounds.Top);
			return 20F;
		}

		static public void PrintOneLineHeader(Graphics gfx, string title, RectangleF pageBounds) {
			Font font = FTFonts.GetSansSerifFont(12, true);
			gfx.DrawString(title, font, Brushes.Black, pageBounds.Left, pageBounds.Top);
		}

		/// <summary>
		/// Same right-hand block as the one-line header, placed so its bottom touches the bottom of
		/// the page rectangle.
		/// </summary>
		static public void PrintPageFooter(Graphics gfx, int pageNum, string fieDocNum, RectangleF pageBounds) {
			Font font = FTFonts.GetSansSerifFont(12, true);

			StringBuilder bldr = new StringBuilder();
			if (!string.IsNullOrEmpty(fieDocNum)) {
				bldr.Append(fieDocNum);
				bldr.Append("   ");
			}
			if (pageNum > 0)
				bldr.AppendFormat("{0} {1}   ", Strings.General_Page, pageNum);
			bldr.Append(DateTime.Now.ToShortDateString());
			bldr.Append("   ");
			bldr.Append(DateTime.Now.ToShortTimeString());
			string oth = bldr.ToString().Trim();
			SizeF sz = gfx.MeasureString(oth, font);
			gfx.DrawString(oth, font, Brushes.Black, pageBounds.Right - sz.Width, pageBounds.Bottom - sz.Height);
		}

		/// <summary>
		/// Print a page header.
		/// </summary>
		/// <param name="gfx">Graphics</param>
		/// <param name="docHeader">Header block</param>
		/// <param name="xPos">Starting X position</param>
		/// <param name="yPos">Starting Y position</param>
		/// <returns>Next Y position on the page</returns>
		static public float PrintDocumentHeader(Graphics gfx, ReportHeader docHeader,  float xPos, float yPos, float xMax) {

			float yLogoTop = yPos;
			// A logo shifts the text 150 units right and reserves at least 75 units of height
			// below the top.
			bool bHasLogo = PrintLogo.DrawLogo(gfx, xPos, yPos, 1F);
			if (bHasLogo)
				xPos += 150;

			if (!string.IsNullOrEmpty(docHeader.EventCode)) {
				// The event code box is anchored to xMax and may overlap a long title; it does not
				// move the text.
				RectangleF rc = new RectangleF(xMax - kEventCodeWidth, yPos, kEventCodeWidth, kEventCodeHeight);
				DrawStringInBox(gfx, docHeader.EventCode, FTFonts.GetSansSerifFont(36), rc, FTStringAlign.CenterXY, FTPens.FatBlackPen);
			}

			Font titleFont = FTFonts.GetSansSerifFont(18, true);
			float height = titleFont.GetHeight(gfx);
			gfx.DrawString(docHeader.Title, titleFont, Brushes.Black, xPos, yPos);
			yPos += height;
			yPos += 8;

			Font nameFont = FTFonts.GetSansSerifFont(12, true);
			Font valueFont = FTFonts.GetSansSerifFont(12);
			float maxNameWidth = 0.0F;
			for (int i = 0; i < docHeader.NumLines; i++) {
				string name = docHeader.GetLabel(i);
				SizeF size = gfx.MeasureString(name, nameFont);
				if (size.Width > maxNameWidth)
					maxNameWidth = size.Width;
			}
			// Labels form one column as wide as the widest label plus 16 units, so all values
			// start at the same x.
			maxNameWidth += 16;
			height = nameFont.GetHeight(gfx);

			for (int i = 0; i < docHeader.NumLines; i++) {
				string name = docHeader.GetLabel(i);
				gfx.DrawString(name, nameFont, Brushes.Black, xPos, yPos);
				string val = docHeader.GetValue(i);
				gfx.DrawString(val, valueFont, Brushes.Black, xPos + maxNameWidth, yPos);
				yPos += height;
			}
			if (bHasLogo)
				yPos = Math.Max(yPos, yLogoTop + PrintLogo.kLogoHeight);
			yPos += 25;
			return yPos;
		}

		/// <summary>
		/// Print a PrintDocument to the printer.
		/// </summary>
		/// <param name="doc">PrintDocument to print to the printer</param>
		/// <returns>True if printing was done</returns>
		static public bool PrintDocument(PrintDocument doc) {
			// Returns false for a null document, a cancelled dialog or a print failure; the
			// failure is shown to the user rather than thrown.
			if (null == doc)
				return false;
			try {
				if (! UIUtil.ShowPrintDialog(doc))
					return false;
				doc.Print();
			}
			catch (Exception ex) {
				UIUtil.ShowError(string.Concat(Strings.PrintUtil_UnableToPrint, Environment.NewLine, ex.Message), Strings.PrintUtil_Printing);
				return false;
			}
			return true;
		}

		static public void PrintDocumentWithPreview(PrintDocument doc) {
			try {
				UIUtil.ShowPrintPreview(doc);
			}
			catch (Exception ex) {
				UIUtil.ShowError(string.Concat(Strings.PrintUtil_UnableToPrint, Environment.NewLine, ex.Message), Strings.PrintUtil_Printing);
			}
		}

		static public RectangleF GetPageRectangleLandscape(PrintPageEventArgs ev, bool bPreview) {
			if (bPreview)
				return new RectangleF(kLeftMarginLandscape, kTopMarginLandscape, 1000, 750);
			// For real printing the page origin is the hard margin corner, so PrintableArea is
			// subtracted to keep a 50-unit margin from the paper edge. The landscape version
			// subtracts Y from left and X from top, the reverse of the portrait version. Preview
			// has no hard margin, so nothing is subtracted there.
			return new RectangleF(kLeftMarginLandscape - ev.PageSettings.PrintableArea.Y, kTopMarginLandscape - ev.PageSettings.PrintableArea.X, 1000, 750);
		}

		static public RectangleF GetPageRectanglePortrait(PrintPageEventArgs ev, bool bPreview) {
			if (bPreview)
				return new RectangleF(kLeftMarginPortrait, kTopMarginPortrait, 750, 1000);
			return new RectangleF(kLeftMarginPortrait - ev.PageSettings.PrintableArea.X, kTopMarginPortrait - ev.PageSettings.PrintableArea.Y, 750, 1000);
		}

		/// <summary>
		/// Draw a string centered within a rectangle, outlining the rectangle in a pen.
		/// </summary>
		/// <param name="gfx">Graphics</param>
		/// <param name="str">String</param>
		/// <param name="font">Font</param>
		/// <param name="rect">Bounding RectangleF</param>
		/// <param name="fmt">Format for the text</param>
		/// <param name="outlinePen">Outline pen (null for none)</param>
		static public void DrawStringInBox(Graphics gfx, string str, Font font, RectangleF rect, StringFormat fmt, Pen outlinePen) {
			if (null != outlinePen) {
				gfx.DrawRectangle(outlinePen, rect.X, rect.Y, rect.Width, rect.Height);
				// Shrinks the text area 2 units on each side so the text does not touch the
				// outline.
				rect.Inflate(-2F, 0F);
			}
			DrawStringInBox(gfx, str, font, rect, fmt);
		}

		/// <summary>
		/// Draw a string centered within a rectangle.
		/// </summary>
		/// <param name="gfx">Graphics</param>
		/// <param name="str">String</param>
		/// <param name="font">Font</param>
		/// <param name="rect">Bounding RectangleF</param>
		/// <param name="fmt">Format for the text</param>
		static public void DrawStringInBox(Graphics gfx, string str, Font font, RectangleF rect, StringFormat fmt) {
			// Shrinks the font one point per try, stopping at 5. On the last try (i == 0) it draws
			// whatever size it reached, even if the text still does not fit.
			for (int i = 16; i >= 0; i--) {
				SizeF sz = gfx.MeasureString(str, font);
				if (sz.Width < rect.Width && sz.Height < rect.Height || 0 == i) {
					gfx.DrawString(str, font, Brushes.Black, rect, fmt);
					return;
				} else if (font.Size > 5)
					font = FTFonts.GetSansSerifFont((int)font.Size-1, font.Bold, font.Underline, font.Strikeout);
			}
		}

		/// <summary>
		/// Draw a box outlined with a title and with text in the middle of the box.
		/// </summary>
		/// <param name="gfx"></param>
		/// <param name="bSerif"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="w"></param>
		/// <param name="h"></param>
		/// <param name="fontSize"></param>
		/// <param name="title"></param>
		/// <param name="text"></param>
		static public void DrawTitledBox(Graphics gfx, bool bSerif, float x, float y, float w, float h, int fontSize, string title, string text) {

			gfx.DrawRectangle(FTPens.FatBlackPen, x, y, w, h);
			y += 4F;

			// title
			Font f = FTFonts.GetSansSerifFont(10);
			RectangleF bounds = new RectangleF(x, y, w, f.Height);
			gfx.DrawString(title, f, Brushes.Black, bounds, FTStringAlign.CenterX);
			y += f.Height;
			if (!string.IsNullOrEmpty(text)) {
				// The text area sits below the title, and its height is reduced by the 4-unit top
				// gap and the title height.
				RectangleF texter = new RectangleF(x, y, w, h - 4 - f.Height);
				DrawStringInRect(gfx, bSerif, text, texter, fontSize, true, false, FTStringAlign.CenterXY);
			}
		}

		static public void DrawLeftTitledBox(Graphics gfx, bool bSerif, float x, float y, float w, float h, int fontSize, string title, string text) {
			gfx.DrawRectangle(FTPens.FatBlackPen, x, y, w, h);
			y += 4F;

			// title
			Font f = FTFonts.GetSansSerifFont(10);
			gfx.DrawString(title, f, Brushes.Black, x + 2, y);
			if (!string.IsNullOrEmpty(text)) {
				// Unlike the centred-title box, the text area starts at the title line and is
				// wider than the box by 8, so centred text can overlap the title.
				RectangleF texter = new RectangleF(x, y, w + 8, h - 8);
				DrawStringInRect(gfx, bSerif, text, texter, fontSize, true, false, FTStringAlign.CenterXY);
			}
		}

		static public void DrawRightTitledBox(Graphics gfx, bool bSerif, float x, float y, float w, float h, int fontSize, string title, string text) {
			gfx.DrawRectangle(FTPens.FatBlackPen, x, y, w, h);
			y += 4F;

			// title
			Font f = FTFonts.GetSansSerifFont(10);
			float wTitle = gfx.MeasureString(title, f).Width;
			gfx.DrawString(title, f, Brushes.Black, x + w - 2 - wTitle, y);
			if (!string.IsNullOrEmpty(text)) {
				RectangleF texter = new RectangleF(x, y, w + 8, h - 8);
				DrawStringInRect(gfx, bSerif, text, texter, fontSize, true, false, FTStringAlign.CenterXY);
			}
		}

		/// <summary>
		/// Draw a string into a large rectangle, sizing it as needed depending on available space.
		/// </summary>
		/// <param name="gfx">Graphics</param>
		/// <param name="bSerif">Use a serif font?</param>
		/// <param name="str">String to draw</param>
		/// <param name="box">Box to fit string into</param>
		/// <param name="fontSize">Intial font size</param>
		/// <param name="bBold">Bold</param>
		/// <param name="bStrikeout">Strikeout</param>
		/// <param name="sf">StringFormat</param>
		static public void DrawStringInRect(Graphics gfx, bool bSerif, string str, RectangleF box, int fontSize, bool bBold, bool bStrikeout, StringFormat sf) {
			Font f = bSerif ? FTFonts.GetSerifFont(fontSize, bBold, false, bStrikeout) : FTFonts.GetSansSerifFont(fontSize, bBold, false, bStrikeout);
			// Stops at 6 points even if the text still overflows the box; the text is then clipped
			// or overflows.
			while (fontSize > 6) {
				SizeF sz = gfx.MeasureString(str, f);
				if (sz.Width <= box.Width && sz.Height <= box.Height)
					break;
				fontSize--;
				f = bSerif ? FTFonts.GetSerifFont(fontSize, bBold, false, bStrikeout) : FTFonts.GetSansSerifFont(fontSize, bBold, false, bStrikeout);
			}
			gfx.DrawString(str, f, Brushes.Black, box, sf);
		}
	}
}
