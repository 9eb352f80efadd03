/*
 * Paints columns of an elimination tableau onto a Graphics surface and reports the size used.
 * Render picks either a right-growing layout or a mirrored left-growing one. Each layout walks
 * from the latest visible table back to the column before the first one, halving the bout range up
 * front and doubling it at each step. Columns after the entry column go through DrawTable,
 * DrawBout and DrawWinnerName, while the entry column of table 0 draws both competitors of each
 * bout. Display switches, fonts and highlight brushes come from the render target, and dimensions
 * come from ViewParams, which must be set before Render. Render and RenderTreeRight store state in
 * fields that the helpers read later in the same pass.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
	internal class EliminationTreeRenderer
	{
		/// <summary>
		/// Supplies the display switches (clubs, ratings, referees, flags, and so on), the fonts,
		/// the read-only flag and per-bout and per-competitor brushes.
		/// </summary>
		private ITreeRenderTarget m_renderTarget;
		/// <summary>
		/// Left x of the current right-growing render; DrawBout and DrawSeparatorLine use it to
		/// spot the leftmost column.
		/// </summary>
		private int m_leftEdge;
		private IElimTreeRenderParams m_renderParams;
		/// <summary>
		/// Set per Render call; when true, entry names show the seed even without a competitor.
		/// </summary>
		private bool m_bDrawingBlank;

		public EliminationTreeRenderer(ITreeRenderTarget target)
		{
			m_renderTarget = target;
		}


		public IElimTreeRenderParams ViewParams
		{
			get { return m_renderParams; }
			set { m_renderParams = value; }
		}


		/// <summary>
		/// bFlip picks the mirrored layout, which ignores bDrawSep.
		/// </summary>
		public Size Render(Graphics gfx, ElimTreeViewModel treeData, int startX, int startY, int startTable, 
							int startBout, int numTables, int numBouts, bool bFlip, bool bDrawHeader, 
							bool bDrawingBlankTable, bool bDrawSep)
		{
			m_bDrawingBlank = bDrawingBlankTable;

			if (bFlip)
				return RenderTreeLeft(gfx, treeData, startX, startY, startTable, startBout, numTables, numBouts, bDrawHeader);

			return RenderTreeRight(gfx, treeData, startX, startY, startTable, startBout, numTables, numBouts, bDrawHeader, bDrawSep);
		}


		/// <summary>
		/// Columns run right to left, starting at startX + numTables * TableWidth, and the returned
		/// width covers numTables columns plus the extra column for startTable - 1. For example,
		/// startTable 2, numTables 3, startBout 8, numBouts 16 halves twice to 2 and 4 bouts for
		/// table 4. It then doubles through tables 3, 2 and 1, giving 8, 16 and 32 bouts, with
		/// startTable keeping its original 16. The height is the tallest column.
		/// </summary>
		private Size RenderTreeRight(Graphics gfx, ElimTreeViewModel treeData, int startX, int startY, 
										int startTable, int startBout, int numTables, int numBouts, bool bDrawHeader,
										bool bDrawSep)
		{
			int lastTable = startTable + numTables;	// 1 beyond last table drawn

			m_leftEdge = startX;
			int x = startX + numTables * m_renderParams.TableWidth;
			int startY1 = startY;

			int w = (1 + numTables) * m_renderParams.TableWidth;
			if (bDrawSep)
				DrawSeparatorLine(gfx, startY + m_renderParams.TableTitleHeight, w, treeData, startTable, startBout, numBouts);

			for (int t = startTable; t < lastTable - 1; t++)
			{
				startBout /= 2;
				numBouts /= 2;
			}

			int maxY = 0;
			for (int n = lastTable - 1; n >= startTable - 1; n--)
			{
				int s;

				// A column index of -1 means startTable is 0, so the entry bouts of table 0 are
				// drawn with both competitors per bout.
				if (n < 0)
				{
					s = DrawFirstTableRight(gfx, treeData, 0, x, startY1, startBout, numBouts, bDrawHeader);
				}
				else
				{
					// Column n shows the winners of table n's bouts, so startTable - 1 lists the
					// entrants of startTable, and only that column may carry affiliations.
					bool bDrawAffils = (n == startTable - 1 && m_renderParams.DrawAffilsInFirstVisibleTable);
					s = DrawTable(gfx, treeData, n, n - startTable, x, startY1, startBout, numBouts, false, bDrawHeader, bDrawAffils);
				}

				if (s > maxY)
					maxY = s;

				x -= m_renderParams.TableWidth;
				startBout *= 2;
				numBouts *= 2;
			}

			return new Size(w, maxY);
		}


		/// <summary>
		/// Draws a dashed rule after every 8 slots, each slot 4 line heights tall. With startBout 0
		/// and numBouts 32, rules fall at slots 8, 16 and 24, that is 32, 64 and 96 line heights
		/// below y.
		/// </summary>
		private void DrawSeparatorLine(Graphics gfx, int y, int w, ElimTreeViewModel treeData, int startTable, 
								int startBout, int numBouts)
		{
			// only separate tables of 32 or more
			if (treeData.GetTableSize(startTable) < 32)
				return;

			for (int n = startBout; n < startBout + numBouts; n++)
			{
				// skip first bout and only break on groups of 8
				if (n != startBout && (n % 8) == 0)
				{
					gfx.DrawLine(FTPens.ThinGrayDashedPen, m_leftEdge, y, m_leftEdge + w, y);
				}
				y += 4 * m_renderParams.LineHeight;
			}
		}


		private int DrawFirstTableRight(Graphics gfx, ElimTreeViewModel treeData, int tn, int x, int y, 
											int startBout, int numBouts, bool bDrawHeader)
		{
			if (bDrawHeader)
				DrawTableHeader(gfx, treeData, tn, x, y);
			y += m_renderParams.TableTitleHeight;

			int lineSpacing = 2 * m_renderParams.LineHeight;

			// startBout and numBouts count names, two per bout, so they are halved to get the bout
			// indices.
			for (int bn = startBout / 2; bn < (startBout + numBouts) / 2; bn++)
			{
				ElimBoutViewModel bout = treeData.GetTableBout(tn, bn);
				DrawFirstTableBout(gfx, bout, x, y, false);

				y += 2 * lineSpacing;
			}

			return m_renderParams.TableTitleHeight + lineSpacing * numBouts;
		}


		/// <summary>
		/// Mirror of RenderTreeRight: columns run left to right from startX, each column's
		/// connectors are drawn on its right edge, and affiliations are never drawn.
		/// </summary>
		private Size RenderTreeLeft(Graphics gfx, ElimTreeViewModel treeData, int startX, int startY, 
										int startTable, int startBout, int numTables, int numBouts, bool bDrawHeader)
		{
			int lastTable = startTable + numTables;	// 1 beyond last table drawn

			int x = startX;
			int startY1 = startY;

			for (int t = startTable; t < lastTable - 1; t++)
			{
				startBout /= 2;
				numBouts /= 2;
			}

			int maxY = 0;
			for (int n = lastTable - 1; n >= startTable - 1; n--)
			{
				int s;

				if (n < 0)
				{
					s = DrawFirstTableLeft(gfx, treeData, startTable, x, startY1, startBout, numBouts, bDrawHeader);
				}
				else
				{
					// Offset by one from the right layout, so the first column is spaced at
					// tablePos 0 and is never treated as the first column, which lets referees
					// show in every column.
					int tablePos = n - startTable + 1;
					s = DrawTable(gfx, treeData, n, tablePos, x, startY1, startBout, numBouts, true, bDrawHeader, false);
				}

				if (s > maxY)
					maxY = s;

				x += m_renderParams.TableWidth;
				startBout *= 2;
				numBouts *= 2;
			}

			return new Size((1 + numTables) * m_renderParams.TableWidth, maxY);
		}


		private int DrawFirstTableLeft(Graphics gfx, ElimTreeViewModel treeData, int tn, int x, int y, 
											int startBout, int numBouts, bool bDrawHeader)
		{
			if (bDrawHeader)
				DrawTableHeader(gfx, treeData, tn, x, y);
			y += m_renderParams.TableTitleHeight;

			// Names are 4 line heights apart here, against 2 in the right layout, because the
			// mirrored entry bout leaves room for its connectors.
			int lineSpacing = 4 * m_renderParams.LineHeight;
			y += m_renderParams.LineHeight;

			for (int bn = startBout / 2; bn < (startBout + numBouts) / 2; bn++)
			{
				ElimBoutViewModel bout = treeData.GetTableBout(tn, bn);
				DrawFirstTableBout(gfx, bout, x, y, true);

				y += 2 * lineSpacing;
			}

			return m_renderParams.TableTitleHeight + lineSpacing * numBouts;
		}


		/// <summary>
		/// Each step in tablePos doubles the spacing, and the starting offset centers each winner
		/// line between the two lines that feed it. tablePos -1 gives 2 line heights of spacing and
		/// no offset. 0 gives 4 line heights with an offset of 1, and 1 gives 8 with an offset of
		/// 3.
		/// </summary>
		private int DrawTable(Graphics gfx, ElimTreeViewModel treeData, int tn, int tablePos, int x, int y, 
									int startBout, int numBouts, bool bFlip, bool bDrawHeader, bool bDrawAffils)
		{
			if (bDrawHeader)
				DrawTableHeader(gfx, treeData, tn + 1, x, y);
			y += m_renderParams.TableTitleHeight;

			int blockSize = (int)Math.Pow(2, tablePos + 1);
			int lineSpacing = blockSize * 2 * m_renderParams.LineHeight;

			y += ((blockSize - 1) * m_renderParams.LineHeight);

			int maxBout;
			if (treeData != null)
			{
				// Clamped to the real bout count of the table; with no tree data, empty slots are
				// drawn for the whole requested range.
				maxBout = Math.Min(startBout + numBouts, treeData.GetTableSize(tn) / 2);
			}
			else
			{
				maxBout = startBout + numBouts;
			}
			for (int bn = startBout; bn < maxBout; bn++)
			{
				ElimBoutViewModel bout = null;
				if (treeData != null)
					bout = treeData.GetTableBout(tn, bn);
				
				DrawBout(gfx, bn + 1, bout, x, y, lineSpacing, bFlip, bDrawAffils, tablePos < 0);
				y += lineSpacing;
			}

			// The height uses numBouts, not the clamped count, so all columns of one render report
			// the same height.
			return m_renderParams.TableTitleHeight + lineSpacing * numBouts;
		}


		private void DrawBout(Graphics gfx, int bn, ElimBoutViewModel bout, int x, int y, int dy, 
								bool bFlip, bool bDrawAffils, bool bFirstCol)
		{
			DrawWinnerName(gfx, bout, x, y, bDrawAffils, bFirstCol);

			if (bFlip)
			{
				gfx.DrawLine(Pens.Black, 
					x + m_renderParams.TableWidth, y + m_renderParams.LineHeight - dy / 4, 
					x + m_renderParams.TableWidth, y + m_renderParams.LineHeight + dy / 4);
			}
			else if (x > m_leftEdge)
			{
				gfx.DrawLine(Pens.Black, 
					x, y + m_renderParams.LineHeight - dy / 4, 
					x, y + m_renderParams.LineHeight + dy / 4);
			}

			StringBuilder sb = new StringBuilder();
			if (m_renderTarget.DrawBoutNums)
				sb.Append(bn);
			if (m_renderTarget.DrawBoutIDs)
			{
				// Quick IDs are shown only for bouts without a bye.
				if (bout != null && !bout.TopBye && !bout.BottomBye)
				{
					if (sb.Length > 0)
						sb.Append(" - ");
					sb.AppendFormat("ID#{0}", bout.QuickID);
				}
			}
			if (sb.Length == 0)
				return;

			string s = sb.ToString();
			var sz = gfx.MeasureString(s, m_renderParams.BoutNumFont);
			
			if (bFlip)
			{
				gfx.DrawString(s, m_renderParams.BoutNumFont, Brushes.Black, 
					x + m_renderParams.TableWidth + 4, y + m_renderParams.LineHeight - sz.Height / 2);
			}
			else if (x > m_leftEdge)
			{
				gfx.DrawString(s, m_renderParams.BoutNumFont, Brushes.Black, 
					x - 4 - sz.Width, y + m_renderParams.LineHeight - sz.Height / 2);
			}
		}


		/// <summary>
		/// Draws the name area of one bout above a baseline at y + LineHeight: a blank line when
		/// there is no bout, then one of three cases. A decided winner gets a name and, below it,
		/// either affiliations or the result. A double bye or double withdrawal shows a seed-bye
		/// text. An open bout shows strip and time details, with a fill behind it when editable.
		/// </summary>
		private void DrawWinnerName(Graphics gfx, ElimBoutViewModel bout, int x, int y, bool bDrawAffils, bool bFirstCol)
		{
			if (bout == null)
			{
				gfx.DrawLine(Pens.Black, x, y + m_renderParams.LineHeight, 
					x + m_renderParams.TableWidth, y + m_renderParams.LineHeight);
				return;
			}

			Font nameFont = m_renderTarget.NameFont;
			var nameOffset = m_renderTarget.NameOffsetX;

			bool bEditable = IsBoutEditable(bout);
			var brush = m_renderTarget.PreDrawBout(bout, x, y, bEditable);

			if (bout.Winner != null)
			{
				string sName = BuildNameString(bout.Winner, bout.WinnerSeed, false);
				var b = m_renderTarget.PreDrawCompetitor(bout.Winner);
				if (b != null)
				{
					gfx.FillRectangle(b, x,
						y + m_renderParams.NameDrop, m_renderParams.TableWidth, m_renderParams.LineHeight - m_renderParams.NameDrop);
				}

				DrawNameScaled(gfx, sName, x + nameOffset, y + m_renderParams.NameDrop);

				// When affiliations are shown, the result and referees are left out of this slot.
				if (bDrawAffils)
				{
					string sAffil = BuildAffilLine(bout.Winner);
					if (sAffil.Length > 0)
					{
						gfx.DrawString(sAffil, m_renderTarget.AffilFont, Brushes.Black,
							x, y + m_renderParams.LineHeight + m_renderParams.AffilNameDrop);

						if (m_renderTarget.DrawCountries && bout.Winner.Country.Abbreviation.Length > 0)
						{
							DrawFlag(gfx, bout.Winner.Country.Abbreviation, sAffil, x,
								y + m_renderParams.LineHeight + m_renderParams.AffilNameDrop);
						}
					}
				}
				else if (!bout.TopBye && !bout.BottomBye)
				{
					StringBuilder sb = new StringBuilder();
					if (bout.LoserExcluded)
						sb.Append(Properties.Strings.Tableau_Excluded);
					else if (bout.LoserWithdrawn)
						sb.Append(Properties.Strings.Tableau_Withdrew);
					else if (bout.LoserNoShow)
						sb.Append(Properties.Strings.Tableau_NoShow);
					else
						sb.Append(bout.Score);

					gfx.DrawString(sb.ToString(), nameFont, Brushes.Black, x + nameOffset, y + m_renderParams.LineHeight);
					DrawReferees(gfx, x + nameOffset, y + m_renderParams.LineHeight + nameFont.Height, bout, bFirstCol);
				}
			}
			else if (bout.TopBye && bout.BottomBye || bout.DoubleWDX)
			{
				// Tableau_SeedBye is filled with the winner's seed.
				string sBye1 = string.Format(Properties.Strings.Tableau_SeedBye, bout.WinnerSeed);
				gfx.DrawString(sBye1, nameFont, Brushes.Black, x + nameOffset, y + m_renderParams.NameDrop);

				if (bout.DoubleWDX)
				{
					gfx.DrawString(Properties.Strings.Tableau_Both, nameFont, Brushes.Black, 
						x + nameOffset, y + m_renderParams.LineHeight);
					DrawReferees(gfx, x + nameOffset, y + m_renderParams.LineHeight + nameFont.Height, bout, bFirstCol);
				}
			}
			else 
			{
				if (bEditable)
				{
					// An editable open bout is always filled, in white when the target supplies no
					// brush.
					if (brush == null)
						brush = Brushes.White;
					gfx.FillRectangle(brush,
						x + nameOffset, y, m_renderParams.TableWidth - nameOffset, m_renderParams.LineHeight);
				}

				string sStrip = null;
				if (m_renderTarget.DrawBoutStripNums && !string.IsNullOrEmpty(bout.StripNum))
					sStrip = bout.StripNum;

				string sTime = null;
				if (bout.StartTime != null && m_renderTarget.DrawTimes)
					sTime = bout.StartTime.Value.ToShortTimeString();

				string sInfo = null;
				// Strip and time are combined when both exist, and each is shown alone otherwise.
				if (!string.IsNullOrEmpty(sStrip) && !string.IsNullOrEmpty(sTime))
				{
					sInfo = string.Format(Properties.Strings.Tableau_StripAndTime, sStrip, sTime);
				}
				else if (string.IsNullOrEmpty(sStrip) && !string.IsNullOrEmpty(sTime))
				{
					sInfo = string.Format(Properties.Strings.Tableau_Time, sTime);
				}
				else if (!string.IsNullOrEmpty(sStrip) && string.IsNullOrEmpty(sTime))
				{
					sInfo = string.Format(Properties.Strings.Tableau_strip, sStrip);
				}

				if (!string.IsNullOrEmpty(sInfo))
				{
					gfx.DrawString(sInfo, nameFont, Brushes.Black, 
						x + nameOffset, y + m_renderParams.LineHeight);
				}

				DrawReferees(gfx, x + nameOffset, y + m_renderParams.LineHeight + nameFont.Height, bout, bFirstCol);
			}

			gfx.DrawLine(Pens.Black, x, y + m_renderParams.LineHeight, 
				x + m_renderParams.TableWidth, y + m_renderParams.LineHeight);
		}


		/// <summary>
		/// The first right-growing column shows entrants rather than bouts, so it gets no referees.
		/// Each referee goes on its own line, with the video referee last.
		/// </summary>
		private void DrawReferees(Graphics gfx, int x, int y, ElimBoutViewModel bout, bool bFirstCol)
		{
			bool bHasRef = bout.Referee1 != null || bout.Referee2 != null || 
				bout.Referee3 != null || bout.VideoReferee != null;

			if (!m_renderTarget.DrawReferees || !bHasRef || bFirstCol)
				return;

			StringBuilder sb = new StringBuilder();

			if (bout.Referee1 != null)
			{
				sb.Append(Properties.Strings.Tableau_Referee);
				sb.Append(" ");
				sb.Append(bout.Referee1.Name);
			}
			if (bout.Referee2 != null)
			{
				if (sb.Length > 0)
					sb.Append(Environment.NewLine);
				sb.Append(Properties.Strings.Tableau_Referee);
				sb.Append(" ");
				sb.Append(bout.Referee2.Name);
			}
			if (bout.Referee3 != null)
			{
				if (sb.Length > 0)
					sb.Append(Environment.NewLine);
				sb.Append(Properties.Strings.Tableau_Referee);
				sb.Append(" ");
				sb.Append(bout.Referee3.Name);
			}
			if (bout.VideoReferee != null)
			{
				if (sb.Length > 0)
					sb.Append(Environment.NewLine);
				sb.Append(Properties.Strings.Tableau_Video);
				sb.Append(" ");
				sb.Append(bout.VideoReferee.Name);
			}

			gfx.DrawString(sb.ToString(), m_renderTarget.RefereeFont, Brushes.Black, x, y);
		}


		/// <summary>
		/// Unflipped, the top and bottom baselines are 2 line heights apart. Flipped, they are 4
		/// apart, and short vertical stubs are drawn at the right edge for the next column's
		/// connector.
		/// </summary>
		private void DrawFirstTableBout(Graphics gfx, ElimBoutViewModel bout, int x, int y, bool bFlip)
		{
			string sName;
			if (bout.TopBye)
			{
				sName = string.Format(Properties.Strings.Tableau_SeedBye, bout.TopSeed);
			}
			else
			{
				// When drawing a blank tableau, m_bDrawingBlank makes a missing competitor still
				// show as "(seed) ".
				sName = BuildNameString(bout.TopCompetitor, bout.TopSeed, m_bDrawingBlank);
				var brush = m_renderTarget.PreDrawCompetitor(bout.TopCompetitor);
				if (brush != null)
				{
					gfx.FillRectangle(brush, x, 
						y + m_renderParams.NameDrop, m_renderParams.TableWidth, m_renderParams.LineHeight - m_renderParams.NameDrop);
				}
			}
			DrawNameScaled(gfx, sName, x, y + m_renderParams.NameDrop);
			y += m_renderParams.LineHeight;

			if (bout.TopCompetitor != null && !bFlip)
			{
				string sAffil = BuildAffilLine(bout.TopCompetitor);
				if (sAffil.Length > 0)
				{
					gfx.DrawString(sAffil, m_renderTarget.AffilFont, Brushes.Black, x, 
						y + m_renderParams.AffilNameDrop);

					if (m_renderTarget.DrawCountries && bout.TopCompetitor.Country.Abbreviation.Length > 0)
					{
						DrawFlag(gfx, bout.TopCompetitor.Country.Abbreviation, sAffil, x, 
							y + m_renderParams.AffilNameDrop);
					}
				}
			}

			gfx.DrawLine(Pens.Black, x, y, x + m_renderParams.TableWidth, y);
			y += m_renderParams.LineHeight;

			if (bFlip)
			{
				gfx.DrawLine(Pens.Black, x + m_renderParams.TableWidth, y,
					x + m_renderParams.TableWidth, y - 2*m_renderParams.LineHeight);
				y += 2*m_renderParams.LineHeight;
			}

			if (bout.BottomBye)
			{
				sName = string.Format(Properties.Strings.Tableau_SeedBye, bout.BottomSeed);
			}
			else
			{
				sName = BuildNameString(bout.BottomCompetitor, bout.BottomSeed, m_bDrawingBlank);
				var brush = m_renderTarget.PreDrawCompetitor(bout.BottomCompetitor);
				if (brush != null)
				{
					gfx.FillRectangle(brush, x, 
						y + m_renderParams.NameDrop, m_renderParams.TableWidth, m_renderParams.LineHeight - m_renderParams.NameDrop);
				}
			}
			DrawNameScaled(gfx, sName, x, y + m_renderParams.NameDrop);
			y += m_renderParams.LineHeight;

			if (bout.BottomCompetitor != null && !bFlip)
			{
				string sAffil = BuildAffilLine(bout.BottomCompetitor);
				if (sAffil.Length > 0)
				{
					gfx.DrawString(sAffil, m_renderTarget.AffilFont, Brushes.Black, 
						x, y + m_renderParams.AffilNameDrop);

					if (m_renderTarget.DrawCountries && bout.BottomCompetitor.Country.Abbreviation.Length > 0)
					{
						DrawFlag(gfx, bout.BottomCompetitor.Country.Abbreviation, sAffil, x, 
							y + m_renderParams.AffilNameDrop);
					}
				}
			}

			gfx.DrawLine(Pens.Black, x, y, x + m_renderParams.TableWidth, y);

			if (bFlip)
			{
				gfx.DrawLine(Pens.Black, x + m_renderParams.TableWidth, y - m_renderParams.LineHeight,
					x + m_renderParams.TableWidth, y + m_renderParams.LineHeight);
			}
		}


		/// <summary>
		/// Shrinks the font one point at a time until the name fits the column or the size reaches
		/// 6. For example, a 10-point name that is still too wide ends at 6 points. Every shrunk
		/// font comes from FTFonts rather than from the target's name font.
		/// </summary>
		private void DrawNameScaled(Graphics gfx, string name, float x, float y)
		{
			Font nameFont = m_renderTarget.NameFont;
			int size = (int)nameFont.Size;
			float w;
			do
			{
				w = gfx.MeasureString(name, nameFont).Width;
				if (w >= m_renderParams.TableWidth)
				{
					size--;
					nameFont = FTFonts.GetSansSerifFont(size);
				}
			} while (w > m_renderParams.TableWidth && size > 6);

			gfx.DrawString(name, nameFont, Brushes.Black, x, y);
		}


		/// <summary>
		/// Club, division and country are joined with " / ", each controlled by its own switch, and
		/// division and country are skipped when their abbreviation is empty. An empty result means
		/// no affiliation line is drawn.
		/// </summary>
		private string BuildAffilLine(CompetitorViewModel comp)
		{
			StringBuilder sb = new StringBuilder();

			if (m_renderTarget.DrawClubs)
				sb.Append(comp.Club);

			if (m_renderTarget.DrawDivisions && comp.Division.Abbreviation.Length > 0)
			{
				if (sb.Length > 0)
					sb.Append(" / ");
				sb.Append(comp.Division);
			}

			if (m_renderTarget.DrawCountries && comp.Country.Abbreviation.Length > 0)
			{
				if (sb.Length > 0)
					sb.Append(" / ");
				sb.Append(comp.Country);
			}

			return sb.ToString();
		}


		/// <summary>
		/// Produces "(seed) Name - Rating", with the rating only when enabled and not empty. It
		/// returns empty when there is no competitor, unless only the seed is wanted.
		/// </summary>
		private string BuildNameString(CompetitorViewModel comp, string seed, bool bSeedOnly)
		{
			if (comp == null && !bSeedOnly)
				return string.Empty;
			
			StringBuilder sb = new StringBuilder();
			sb.Append("(");
			sb.Append(seed);
			sb.Append(") ");

			if (comp != null)
			{
				sb.Append(comp.Name);
				if (m_renderTarget.DrawRatings && comp.Rating.Length > 0)
				{
					sb.Append(" - ");
					sb.Append(comp.Rating);
				}
			}

			return sb.ToString();
		}


		/// <summary>
		/// A read-only target blocks editing, whatever the bout says.
		/// </summary>
		private bool IsBoutEditable(ElimBoutViewModel bout)
		{
			if (m_renderTarget.ReadOnly)
				return false;
			return bout.IsEditable;
		}


		private void DrawTableHeader(Graphics gfx, ElimTreeViewModel treeData, int tn, int x, int y)
		{
			// The final winner column asks for a table past the last one and gets no header.
			if (tn >= treeData.NumTables)
				return;

			string s = TreeTableNameBuilder.BuildLongName(treeData, tn, treeData.UseFinalsNotation);
			var sz = gfx.MeasureString(s, m_renderParams.TableTitleFont);
			// Centers the title within the column width.
			x += (m_renderParams.TableWidth - (int)sz.Width) / 2;
			gfx.DrawString(s, m_renderParams.TableTitleFont, Brushes.Black, x, y);
		}


		private void DrawFlag(Graphics gfx, string abbr, string affil, int x, int y)
		{
			try
			{
				if (!m_renderTarget.DrawFlags)
					return;

				Image flag = FTFlags.Flags.GetSmallFlag(abbr);
				if (flag == null)
					return;

				SizeF szAffil = gfx.MeasureString(affil, m_renderParams.AffilFont);
				float w0 = flag.Width;
				float h0 = flag.Height;
				float h1 = szAffil.Height;
				// Scales the flag to the affiliation text height while keeping its aspect ratio: a
				// 16 by 11 flag next to text 13 high becomes about 18.9 by 13. It is placed 2
				// pixels after the text.
				float w1 = w0 * h1 / h0;

				gfx.DrawImage(flag, x + szAffil.Width + 2, y, w1, h1);
			}
			catch
			{ }
		}

	}
}
