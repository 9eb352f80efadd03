using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.UI.Printing
{
	/// <summary>
	/// A version of IPrintPoolRenderer that simplifies handling
	/// of model data for competitors and pools. Note that this class
	/// does not implement IPrintPoolRenderer.
	/// </summary>
	class PrintPoolRendererBase : ICompetitorVisitor
	{
		protected PrintPoolRendererBase(PoolPrintDocument doc)
		{
			m_printDoc = doc;
		}

		#region Helpers for painting

		protected void DrawHeader(Graphics gfx, RectangleF bounds, PoolData pool, string tournName, string eventName, string eventDate, string eventCode)
		{
			float x = bounds.X;
			float y = bounds.Y;

			// "pool" will not be null, unless this is a blank pool print sheet.
			if (m_printDoc.PrintLandscape || pool == null)
			{
				// Draw ValneTix logo first:
				PrintLogo.DrawLogo(gfx, x, y, 1.0f);
				// The logo takes 125 units plus a 4-unit gap. It is drawn on every landscape sheet
				// and on every blank sheet.
				x += PrintLogo.kLogoWidth;
				x += 4.0f;
			}

			// Draw tourn name, event name, and event date in a string array.
			RectangleF rect;
			// Landscape gives the title block 225 units wide, portrait 170. Every box to the right
			// of it shifts with this width.
			float width = m_printDoc.PrintLandscape ? 225.0f : 170.0f;
			rect = new RectangleF(x, y, width, 16);
			PrintUtil.DrawStringInRect(gfx, false, tournName, rect, 12, true, false, FTStringAlign.CenterX);
			rect.Offset(0, 16);
			PrintUtil.DrawStringInRect(gfx, false, eventName, rect, 12, false, false, FTStringAlign.CenterX);
			rect.Offset(0, 16);
			if (pool != null)
			{
				// "pool" is not null -- see comment above.
				PrintUtil.DrawStringInRect(gfx, false, string.Format(Properties.Strings.PrintPoolRendererBase_RoundNum, pool.ParentRound.RoundNum), rect, 12, false, false, FTStringAlign.CenterX);
				rect.Offset(0, 16);
			}
			PrintUtil.DrawStringInRect(gfx, false, eventDate, rect, 12, false, false, FTStringAlign.CenterX);

			// Draw pool number:
			x += width;
			x += 4.0f;
			// A blank sheet has no pool, so the pool box gets an empty value and stays blank for
			// hand entry.
			string poolNumStr = (pool == null) ? "" : pool.PoolNum.ToString();
			PrintUtil.DrawTitledBox(gfx, false, x, y, 75.0f, 64.0f, 36, Properties.Strings.PrintPoolRendererBase_PoolNum, poolNumStr);
			x += 75.0f;
			x += 4.0f;

			// Draw strip number:
			// "pool" is not null -- see comment above.
			string stripNumStr = (pool == null || String.Compare(pool.StripNum, "TBD", StringComparison.CurrentCultureIgnoreCase) == 0) ? "" : pool.StripNum;
			// A strip number equal to "TBD" in any case prints as an empty box, leaving room for
			// the strip to be written in.
			PrintUtil.DrawTitledBox(gfx, true, x, y, 75.0f, 64.0f, 36, Properties.Strings.PrintPoolRendererBase_StripNum, stripNumStr);
			x += 75.0f;
			x += 4.0f;

			// Calculate room for (sometimes missing) referees box
			// and barcode:
			float barcodeX = bounds.X + bounds.Width - kBarcodeWidth;

			// "pool" is not null -- see comment above.
			if (pool == null || pool.ParentRound.ParentEvent.Type == EventType.Individual)
			{
				// Pool of teams -- no referees box. Draw referees
				// box here:
				float width3 = Math.Min(225, barcodeX - kBarcodeQuiet - x - 4.0f);
				// When both referees are missing, the plural-titled box is left empty so names can
				// be written in by hand.
				if (pool == null || (pool.Referee1 == null && pool.Referee2 == null))
				{
					PrintUtil.DrawTitledBox(gfx, false, x, y, width3, 64.0f, 28, Properties.Strings.PrintPoolRendererBase_Referees, "");
				}
				else
				{
					string name1 = NameBuilder.MakeShortName(pool.Referee1);
					string name2 = NameBuilder.MakeShortName(pool.Referee2);
					// If only the second referee has a name, it moves into the first slot. The
					// sheet then uses the single-referee layout.
					if (string.IsNullOrEmpty(name1))
					{
						name1 = name2;
						name2 = "";
					}

					if (string.IsNullOrEmpty(name2))
					{
						PrintUtil.DrawTitledBox(gfx, false, x, y, width3, 64.0f, 28, Properties.Strings.PrintPoolRendererBase_Referee, name1);
					}
					else
					{
						// With two names, the title box is drawn empty and the names go in two
						// 24-unit rows starting 16 units down. For example, y+16 holds the first
						// name and y+40 the second.
						PrintUtil.DrawTitledBox(gfx, false, x, y, width3, 64.0f, 28, Properties.Strings.PrintPoolRendererBase_Referees2, "");
						RectangleF rect2 = new RectangleF(x, y + 16, width3, 24);
						PrintUtil.DrawStringInRect(gfx, false, name1, rect2, 18, false, false, FTStringAlign.CenterXY);
						rect2.Offset(0, rect2.Height);
						PrintUtil.DrawStringInRect(gfx, false, name2, rect2, 18, false, false, FTStringAlign.CenterXY);
					}
				}
			}

			// Draw barcode:
			if (pool != null)
			{
				// "pool" is not null -- see comment above.
				Barcode128.DrawBarcode128(gfx, barcodeX, y, kBarcodeHeight, kBarcodeWidth, true, pool.QuickID);

				// Draw text under barcode:
				rect = new RectangleF(barcodeX, y + kBarcodeHeight + 8, kBarcodeWidth, kBarcodeHeight);
				string barcodeString = string.Format(Properties.Strings.PrintPoolRendererBase_PoolIDNum, pool.QuickID);
				PrintUtil.DrawStringInBox(gfx, barcodeString, FTFonts.GetSansSerifFont(12, true), rect, FTStringAlign.CenterX);
			}
		}

		protected string GetAffiliation(Competitor c)
		{
			if (c == null)
				return "";

			StringBuilder retval = new StringBuilder();

			// Each part is added only if its print option is on and the value exists. Parts are
			// joined with " / ", so "ClubA / DIV / USA" appears when all three are enabled.
			if (m_printDoc.PrintClubs && c.Club1 != null)
				retval.Append(c.Club1.ShortName);

			if (m_printDoc.PrintDivisions && c.Division != null)
			{
				if (retval.Length > 0)
					retval.Append(" / ");

				retval.Append(c.Division.Abbreviation);
			}

			if (m_printDoc.PrintCountries && c.Country != null)
			{
				if (retval.Length > 0)
					retval.Append(" / ");

				retval.Append(c.Country.Abbreviation);
			}

			return retval.ToString();
		}

		protected string GetName(Competitor c)
		{
			if (c == null)
				return "";

			// This dispatches to VisitIndividual or VisitTeam, so individuals and teams get
			// different name formats.
			return c.AcceptVisitor(this) as string;
		}

		#endregion

		#region ICompetitorVisitor Members

		public object VisitIndividual(Individual ind, params object[] args)
		{
			StringBuilder retval = new StringBuilder();

			retval.Append(NameBuilder.MakeLongName(ind.Fencer));

			if (m_printDoc.PrintRatings)
			{
				WeaponRating rating = ind.RatingInEvent;
				if (rating == null)
				{
					// No rating. Do we need to display the sign for unrated fencer?
					IAuthorityData authData = AuthDataFactory.GetAuthData(ind.ParentEvent.Authority);
					// An unrated fencer gets a marker only when the event's authority defines a
					// rating factory. Otherwise nothing is appended.
					if (authData.WeaponRatingFactory != null)
						retval.AppendFormat(" ({0})", authData.WeaponRatingFactory.UnratedStr);
				}
				else
				{
					retval.AppendFormat(" ({0})", rating);
				}
			}

			return (retval.ToString());
		}

		public object VisitTeam(Team t, params object[] args)
		{
			return (t.Name);
		}

		#endregion

		/// <summary>
		/// Calculates which competitors are withdrawn in this pool. The length of the 
		/// array is specified by the poolSize argument.
		/// </summary>
		/// <param name="pool">
		/// Pool whose competitors should be examined. Can be null, in which case
		/// the array will be filled with false.
		/// </param>
		/// <param name="poolSize">
		/// Width of the array.
		/// </param>
		/// <returns>
		/// An array of booleans of width poolSize, indicating which competitors are withdrawn
		/// in this pool.
		/// </returns>
		protected bool[] GetWDXState(PoolData pool, int poolSize)
		{
			// With a null pool, every entry keeps the default false.
			bool[] wdxArray = new bool[poolSize];

			if (pool != null)
			{
				int i = 0;
				foreach (Competitor c in pool.AllCompetitors)
				{
					// Slots follow the AllCompetitors order, so index i matches grid row i. If
					// AllCompetitors had more entries than poolSize, this would throw.
					wdxArray[i] = pool.WDXCompetitors.Contains(c);
					++i;
				}
			}

			return (wdxArray);
		}

		/// <summary>
		/// Returns a new bout order with all bouts involving withdrawn competitors removed.
		/// </summary>
		protected List<PoolBoutPair> GetBoutOrderWithoutWDX(PoolData pool, BoutOrder boutOrder)
		{
			List<PoolBoutPair> retval = new List<PoolBoutPair>();
			if (pool != null)
			{
				foreach (PoolBoutPair pair in boutOrder.Bouts)
				{
					// Competitor numbers are 1-based, hence the -1. A bout is kept only while the
					// pool still holds it, which drops bouts of withdrawn fencers.
					Competitor c1 = pool.AllCompetitors.ElementAt(pair.CompetitorNum1 - 1);
					Competitor c2 = pool.AllCompetitors.ElementAt(pair.CompetitorNum2 - 1);
					if (pool.GetBout(c1, c2) != null)
						retval.Add(pair);
				}
			}
			else
			{
				// Blank sheets keep the full bout order, since there are no withdrawals to remove.
				retval = boutOrder.Bouts.ToList();
			}

			return (retval);
		}

		// Layout constants all in terms of hundredths-of-an-inch:
		private const float kBarcodeWidth = 200;
		/// <summary>
		/// This is the minimum clear space on the left of the barcode. The referees box is narrowed
		/// so it never enters this space.
		/// </summary>
		private const float kBarcodeQuiet = 25;
		private const float kBarcodeHeight = 37.5f;

		// Instance variables:
		protected PoolPrintDocument m_printDoc;

		static protected Brush s_withdrawBrush = new HatchBrush(HatchStyle.DiagonalCross, Color.Gray, Color.Transparent);
	}
}
