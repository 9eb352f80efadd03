/*
 * Builds the page layouts used to print elimination tables. Each visit method receives one
 * elimination format, plus an ElimTreePrinterRenderParams as args[0], and returns a list of
 * ElimTreeViewSet objects, one per printable selection, each titled from the Strings resources. A
 * set is filled by AddView calls that name a tree, a first table, a first bout, a table count and
 * a bout count, as the paging in GetBlankTreeViewSet and VisitSingleElim shows. For the fixed
 * formats, BoutsPerPage picks a layout helper, and flags let one helper serve both the all-tables
 * set and each partial set. GetBlankTreeViewSet builds a layout from a size alone, with no tree.
 */
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.UI.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI {
	/// <summary>
	/// Holds no fields and its helpers are static, so one instance can serve any number of visits.
	/// </summary>
	internal class PrinterViewSetFactory : IElimTypeVisitor {
		/// <summary>
		/// Pages a tree of treeSize entries with no bout data: treeSize/2 first-round bouts are
		/// split into pages of at most BoutsPerPage bouts, each showing up to TablesPerPage tables.
		/// For treeSize 64, BoutsPerPage 8 and TablesPerPage 3, qty is 32 and numTables is 6, so
		/// four pages start at bouts 0, 8, 16 and 24, each with 3 tables of 8 bouts. A treeSize
		/// below 2 gives qty 0 and a set with no views.
		/// </summary>
		public static ElimTreeViewSet GetBlankTreeViewSet(int treeSize, ElimTreePrinterRenderParams renderParams) {
			int tablesPerPage = renderParams.TablesPerPage;
			int boutsPerPage = renderParams.BoutsPerPage;

			// Determine the # of tables we need (This technically give us an extra, but we'll deal)
			int numTables = 1;
			// Counts the doublings from 2 up to treeSize, plus one: treeSize 16 passes sizes 2, 4
			// and 8, giving 4; treeSize 2 gives 1.
			for (int tableSize = 2; tableSize < treeSize; tableSize *= 2) {
				numTables++;
			}

			// Handle our printer views
			ElimTreeViewSet vs = new ElimTreeViewSet(string.Format(Strings.ElimTreePrinter_TableOf, treeSize));
			// qty stays fixed for the whole loop; the page count is qty divided by BoutsPerPage,
			// rounded up, so 12 bouts at 8 per page make 2 pages.
			for (int qty = treeSize / 2, p = 0; p < ((qty + boutsPerPage - 1) / boutsPerPage); p++) {
				int numTablesPerPage = tablesPerPage;
				// Clamps to the table count, the same as taking the smaller of the two values.
				while (numTablesPerPage > numTables) {
					numTablesPerPage--;
				}

				int numBoutsPerPage = boutsPerPage;
				// Clamps to qty, so treeSize 4 with 8 bouts per page gets a 2-bout view. The clamp
				// does not vary with p, so each page start is p times the same page size.
				while (numBoutsPerPage > qty) {
					numBoutsPerPage--;
				}

				ElimTreeView v = new ElimTreeView(0, 0, p * numBoutsPerPage, numTablesPerPage, numBoutsPerPage, false);
				vs.AddView(v);
			}
			return vs;
		}

		/// <summary>
		/// Produces one view set per table size of the single elimination tree, from the first
		/// table down to the table of two, each titled with that size. Each set pages from its own
		/// table and spans as many following tables as TablesPerPage and the tree allow.
		/// </summary>
		public object VisitSingleElim(SingleElimination ed, params object[] args) {
			// args must hold an ElimTreePrinterRenderParams first; an empty args throws
			// IndexOutOfRangeException and any other type throws InvalidCastException.
			ElimTreePrinterRenderParams renderParams = (ElimTreePrinterRenderParams) args[0];
			int tablesPerPage = renderParams.TablesPerPage;
			int boutsPerPage = renderParams.BoutsPerPage;

			List<ElimTreeViewSet> vsx = new List<ElimTreeViewSet>();

			// Where in the tree is 4-8 or 2-4
			int semiTableNum = ed.SingleElimTree.GetTableNumOfSize(4);

			// qty halves on each pass while tableNum rises by one at the end of the body; the loop
			// ends once qty reaches 1 or a size is not found in the tree.
			for (int tableNum = 0, qty = ed.SingleElimTree.GetTableSize(tableNum); qty > 1; qty /= 2) {
				// Stop if a table of this size doesn't exist
				if (ed.SingleElimTree.GetTableNumOfSize(qty) == -1) {
					break;
				}

				// Create the ViewSet
				ElimTreeViewSet vs = new ElimTreeViewSet(string.Format(Strings.ElimTreePrinter_TableOf, qty));
				vsx.Add(vs);

				// Load the ViewSet
				for (int qtyHalf = ed.SingleElimTree.GetTableSize(tableNum) / 2, p = 0; p < ((qtyHalf + boutsPerPage - 1) / boutsPerPage); p++) {
					int numTablesPerPage = tablesPerPage;
					// Shrinks the span so it stops at the last table: with NumTables 6, tableNum 4
					// and TablesPerPage 3, the span becomes 2.
					while ((tableNum + numTablesPerPage) > ed.SingleElimTree.NumTables) {
						numTablesPerPage--;
					}

					int numBoutsPerPage = boutsPerPage;
					while (numBoutsPerPage > qtyHalf) {
						numBoutsPerPage--;
					}

					vs.AddView(ed.SingleElimTree, tableNum, p * numBoutsPerPage, numTablesPerPage, numBoutsPerPage, false);
				}

				// If we're printing fenceoff, add it in
				if (ed.FenceOffTree != null) {
					// Applies to the last bout page added above. It is set whenever a fence-off
					// tree exists, even when the range check below adds no fence-off view to this
					// set.
					vs[vs.NumViews - 1].NextOnSamePage = true;

					int numTablesPerPage = tablesPerPage;
					while ((tableNum + numTablesPerPage) > ed.SingleElimTree.NumTables) {
						numTablesPerPage--;
					}

					// The fence-off view joins only the sets whose page span covers the table of
					// four. If the tables run from 64 at index 0 down to 2, semiTableNum is 4; at
					// TablesPerPage 3, the sets starting at tables 2, 3 and 4 cover it. With no
					// table of four, semiTableNum is -1 and no set gets the view.
					if ((semiTableNum >= tableNum) && (semiTableNum < (tableNum + numTablesPerPage))) {
						vs.AddView(ed.FenceOffTree, 0, 0, 1, 1, false, 0f, true, true);
					}
				}

				// Increment the table number counter
				tableNum++;
			}

			return vsx;
		}

		/// <summary>
		/// Builds three sets for the eight-place fenced format: every tree, the primary trees
		/// without F and G, and the fence-off trees alone, with the last title depending on whether
		/// TreeG exists.
		/// </summary>
		public object VisitAPF8(AllPlacesFenced8 ed, params object[] args) {
			ElimTreePrinterRenderParams renderParams = (ElimTreePrinterRenderParams) args[0];

			List<ElimTreeViewSet> vsx = new List<ElimTreeViewSet>();

			// All Tables
			ElimTreeViewSet vs = new ElimTreeViewSet(Strings.ElimTreePrinter_AllTables);
			// 4 and 8 select the large and medium layouts; every other value falls through to the
			// small one.
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, true);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, true);
			} else {
				AddSmallPrinterViews(ed, vs, true);
			}
			vsx.Add(vs);

			// Primary Table
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_AllPlacesFencedPrimaryTable);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, false);
			} else {
				AddSmallPrinterViews(ed, vs, false);
			}
			vsx.Add(vs);

			// Fence Off
			vs = new ElimTreeViewSet(ed.TreeG != null ? Strings.ElimTreePrinter_FenceOffFG : Strings.ElimTreePrinter_FenceOffF);
			vs.AddView(ed.TreeF, 0, 0, 1, 1, false, 0f, true, true);
			if (ed.TreeG != null) { vs.AddView(ed.TreeG, 0, 0, 1, 1, false); }
			vsx.Add(vs);

			return vsx;
		}

		/// <summary>
		/// Layout for 4 bouts per page: the first two tables of TreeABC, then TreeDE, then table 2
		/// of TreeABC; fg appends TreeF and, if present, TreeG.
		/// </summary>
		private static void AddLargePrinterViews(AllPlacesFenced8 ed, ElimTreeViewSet vs, bool fg) {
			vs.AddView(ed.TreeABC, 0, 0, 2, 4, false);
			vs.AddView(ed.TreeDE, 0, 0, 2, 2, true);
			vs.AddView(ed.TreeABC, 2, 0, 1, 1, false);
			if (fg) {
				vs.AddView(ed.TreeF, 0, 0, 1, 1, false, 0f, true, true);
				if (ed.TreeG != null) { vs.AddView(ed.TreeG, 0, 0, 1, 1, false); }
			}
		}

		/// <summary>
		/// fg is also passed as the last argument of the ABC and DE views, so the primary set
		/// differs from the all-tables set in those views as well as by leaving out F and G. TreeF
		/// sits between ABC and DE, while TreeG comes last.
		/// </summary>
		private static void AddMediumPrinterViews(AllPlacesFenced8 ed, ElimTreeViewSet vs, bool fg) {
			vs.AddView(ed.TreeABC, 0, 0, 3, 4, false, 0f, true, fg);
			if (fg) {
				vs.AddView(ed.TreeF, 0, 0, 1, 1, false);
			}
			vs.AddView(ed.TreeDE, 0, 0, 2, 2, true, 0f, true, fg);
			if (fg && ed.TreeG != null) { vs.AddView(ed.TreeG, 0, 0, 1, 1, false); }
		}

		/// <summary>
		/// TreeDE comes before TreeABC here, unlike in the larger layouts, and the ABC view takes
		/// 3f as its float argument.
		/// </summary>
		private static void AddSmallPrinterViews(AllPlacesFenced8 ed, ElimTreeViewSet vs, bool fg) {
			vs.AddView(ed.TreeDE, 0, 0, 2, 2, true, 0f, true, true);
			vs.AddView(ed.TreeABC, 0, 0, 3, 4, false, 3f, true, true);
			if (fg) {
				vs.AddView(ed.TreeF, 0, 0, 1, 1, false, 0f, true, true);
				if (ed.TreeG != null) { vs.AddView(ed.TreeG, 0, 0, 1, 1, false); }
			}
		}

		/// <summary>
		/// Builds sets for the sixteen-place fenced format: all trees, the ABCD and EFG main trees,
		/// the H, IJ and K trees, and the L, MN and O trees. Each flag triple picks which groups
		/// the helper adds.
		/// </summary>
		public object VisitAPF16(AllPlacesFenced16 ed, params object[] args) {
			ElimTreePrinterRenderParams renderParams = (ElimTreePrinterRenderParams) args[0];

			List<ElimTreeViewSet> vsx = new List<ElimTreeViewSet>();

			// All Tables
			ElimTreeViewSet vs = new ElimTreeViewSet(Strings.ElimTreePrinter_AllTables);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, true, true, true);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, true, true, true);
			} else {
				AddSmallPrinterViews(ed, vs, true, true, true);
			}
			vsx.Add(vs);

			// Primary Table
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_PrimaryTable16);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, true, false, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, true, false, false);
			} else {
				AddSmallPrinterViews(ed, vs, true, false, false);
			}
			vsx.Add(vs);

			// Table D - places 3 to 8
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Places3to8);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, false, true, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, false, true, false);
			} else {
				AddSmallPrinterViews(ed, vs, false, true, false);
			}
			vsx.Add(vs);

			// Table MNO or LMN or L
			vs = null;
			// The title comes from the first non-null of TreeO, TreeMN and TreeL; if all three are
			// null, no set is added and the list ends with three sets.
			if (ed.TreeO != null) {
				vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Places11to16);
			} else if (ed.TreeMN != null) {
				vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Places11to14);
			} else if (ed.TreeL != null) {
				vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Places11to12);
			}
			if (vs != null) {
				if(renderParams.BoutsPerPage == 4) {
					AddLargePrinterViews(ed, vs, false, false, true);
				} else if (renderParams.BoutsPerPage == 8) {
					AddMediumPrinterViews(ed, vs, false, false, true);
				} else {
					AddSmallPrinterViews(ed, vs, false, false, true);
				}
				vsx.Add(vs);
			}

			return vsx;
		}

		/// <summary>
		/// At 4 bouts per page, ABCD and EFG are each split into two views over their first two
		/// tables, then ABCD from table 2 is added with 2 tables of 2 bouts. Each of L, MN and O is
		/// added on its own when non-null.
		/// </summary>
		private static void AddLargePrinterViews(AllPlacesFenced16 ed, ElimTreeViewSet vs,
				bool main, bool hijk, bool lmno) {
			if (main) {
				vs.AddView(ed.TreeABCD, 0, 0, 2, 4, false);
				// Second half of ABCD starts at bout 4, after the four bouts of the first view.
				vs.AddView(ed.TreeABCD, 0, 4, 2, 4, false);
				vs.AddView(ed.TreeEFG, 0, 0, 2, 2, true);
				// Second EFG view starts at bout 2, after the two bouts of the first.
				vs.AddView(ed.TreeEFG, 0, 2, 2, 2, true);
				vs.AddView(ed.TreeABCD, 2, 0, 2, 2, false);
			}
			if (hijk) {
				vs.AddView(ed.TreeH, 0, 0, 1, 1, false, 0f, true, true);
				vs.AddView(ed.TreeIJ, 0, 0, 2, 2, false);
				vs.AddView(ed.TreeK, 0, 0, 1, 1, false);
			}
			if (lmno) {
				if (ed.TreeL != null) {
					vs.AddView(ed.TreeL, 0, 0, 1, 1, false, 0f, true, true);
				}
				if (ed.TreeMN != null) {
					vs.AddView(ed.TreeMN, 0, 0, 2, 2, false);
				}
				if (ed.TreeO != null) {
					vs.AddView(ed.TreeO, 0, 0, 1, 1, false);
				}
			}
		}

		/// <summary>
		/// Each main tree fits in one view here: ABCD over 4 tables of 8 bouts, EFG over 3 tables
		/// of 4.
		/// </summary>
		private static void AddMediumPrinterViews(AllPlacesFenced16 ed, ElimTreeViewSet vs,
				bool main, bool hijk, bool lmno) {
			if (main) {
				vs.AddView(ed.TreeABCD, 0, 0, 4, 8, false);
				vs.AddView(ed.TreeEFG, 0, 0, 3, 4, true);
			}
			if (hijk) {
				vs.AddView(ed.TreeK, 0, 0, 1, 1, true, 0f, true, true);
				vs.AddView(ed.TreeIJ, 0, 0, 2, 2, false, 2f, true, true);
				vs.AddView(ed.TreeH, 0, 0, 1, 1, false);
			}
			if (lmno) {
				// O goes before MN only when both exist; MN alone is added with 0f instead of 2f,
				// and O without MN adds no view.
				if (ed.TreeMN != null && ed.TreeO != null) {
					vs.AddView(ed.TreeO, 0, 0, 1, 1, true, 0f, true, true);
					vs.AddView(ed.TreeMN, 0, 0, 2, 2, false, 2f, true, true);
				} else if (ed.TreeMN != null) {
					vs.AddView(ed.TreeMN, 0, 0, 2, 2, false, 0f, true, true);
				}
				if (ed.TreeL != null) {
					vs.AddView(ed.TreeL, 0, 0, 1, 1, false);
				}
			}
		}

		/// <summary>
		/// Matches the medium layout for the H–K and L–O groups, except that TreeL also gets the
		/// trailing arguments. The main group puts EFG first, then the first two ABCD tables with 8
		/// bouts and 4f, then ABCD from table 2.
		/// </summary>
		private static void AddSmallPrinterViews(AllPlacesFenced16 ed, ElimTreeViewSet vs,
				bool main, bool hijk, bool lmno) {
			if (main) {
				vs.AddView(ed.TreeEFG, 0, 0, 3, 4, true, 0f, true, true);
				vs.AddView(ed.TreeABCD, 0, 0, 2, 8, false, 4f, true, true);
				vs.AddView(ed.TreeABCD, 2, 0, 2, 2, false);
			}
			if (hijk) {
				vs.AddView(ed.TreeK, 0, 0, 1, 1, true, 0f, true, true);
				vs.AddView(ed.TreeIJ, 0, 0, 2, 2, false, 2f, true, true);
				vs.AddView(ed.TreeH, 0, 0, 1, 1, false);
			}
			if (lmno) {
				if (ed.TreeMN != null && ed.TreeO != null) {
					vs.AddView(ed.TreeO, 0, 0, 1, 1, true, 0f, true, true);
					vs.AddView(ed.TreeMN, 0, 0, 2, 2, false, 2f, true, true);
				} else if (ed.TreeMN != null) {
					vs.AddView(ed.TreeMN, 0, 0, 2, 2, false, 0f, true, true);
				}
				if (ed.TreeL != null) {
					vs.AddView(ed.TreeL, 0, 0, 1, 1, false, 0f, true, true);
				}
			}
		}

		/// <summary>
		/// Builds four sets for the sixteen repechage format: all trees, the AB and C primary
		/// trees, TreeD, and the final-eight TreeEFG.
		/// </summary>
		public object VisitRep16(Repechage16 ed, params object[] args) {
			ElimTreePrinterRenderParams renderParams = (ElimTreePrinterRenderParams) args[0];

			List<ElimTreeViewSet> vsx = new List<ElimTreeViewSet>();

			// All Tables
			ElimTreeViewSet vs = new ElimTreeViewSet(Strings.ElimTreePrinter_AllTables);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, true, true, true);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, true, true, true);
			} else {
				AddSmallPrinterViews(ed, vs, true, true, true);
			}
			vsx.Add(vs);

			// Primary Table
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Rep16PrimaryTable);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, true, false, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, true, false, false);
			} else {
				AddSmallPrinterViews(ed, vs, true, false, false);
			}
			vsx.Add(vs);

			// Table D
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Rep16TableD);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, false, true, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, false, true, false);
			} else {
				AddSmallPrinterViews(ed, vs, false, true, false);
			}
			vsx.Add(vs);

			// Final 8
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Rep16Final8);
			if(renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, false, false, true);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, false, false, true);
			} else {
				AddSmallPrinterViews(ed, vs, false, false, true);
			}
			vsx.Add(vs);

			return vsx;
		}

		/// <summary>
		/// i runs 0 and 1, so C views start at bouts 0 and 2 with 2 bouts each. Each is followed by
		/// an AB view at bout 0 or 8 with 8 bouts and 0 tables. AB then gets two more views, at
		/// bouts 0 and 4, over 2 tables.
		/// </summary>
		private static void AddLargePrinterViews(Repechage16 ed, ElimTreeViewSet vs, bool abc, bool d, bool efg) {
			if (abc) {
				// Top half
				for (int i = 0; i < 2; i++) {
					vs.AddView(ed.TreeC, 0, i * 2, 1, 2, true, 0f, true, true);
					vs.AddView(ed.TreeAB, 0, i * 8, 0, 8, false, 2f);
				}

				// Bottom half
				for (int i = 0; i < 2; i++) {
					vs.AddView(ed.TreeAB, 0, i * 4, 2, 4, false);
				}
			}
			if (d) {
				vs.AddView(ed.TreeD, 0, 0, 1, 4, false);
			}
			if (efg) {
				vs.AddView(ed.TreeEFG, 0, 0, 3, 4, false);
			}
		}

		/// <summary>
		/// One C view of 4 bouts and one AB view over 2 tables of 8 bouts take the place of the
		/// split views of the 4-bout layout.
		/// </summary>
		private static void AddMediumPrinterViews(Repechage16 ed, ElimTreeViewSet vs, bool abc, bool d, bool efg) {
			if (abc) {
				vs.AddView(ed.TreeC, 0, 0, 1, 4, true, 0f, true, true);
				vs.AddView(ed.TreeAB, 0, 0, 2, 8, false, 2f);
			}
			if (d) {
				vs.AddView(ed.TreeD, 0, 0, 1, 4, false);
			}
			if (efg) {
				vs.AddView(ed.TreeEFG, 0, 0, 3, 4, false);
			}
		}

		/// <summary>
		/// Differs from the medium layout only in passing the two trailing true arguments on the AB
		/// view.
		/// </summary>
		private static void AddSmallPrinterViews(Repechage16 ed, ElimTreeViewSet vs, bool abc, bool d, bool efg) {
			if (abc) {
				vs.AddView(ed.TreeC, 0, 0, 1, 4, true, 0f, true, true);
				vs.AddView(ed.TreeAB, 0, 0, 2, 8, false, 2f, true, true);
			}
			if (d) {
				vs.AddView(ed.TreeD, 0, 0, 1, 4, false);
			}
			if (efg) {
				vs.AddView(ed.TreeEFG, 0, 0, 3, 4, false);
			}
		}

		/// <summary>
		/// Builds five sets for the thirty-two repechage format: one with all four groups, then one
		/// per flag.
		/// </summary>
		public object VisitRep32(Repechage32 ed, params object[] args) {
			ElimTreePrinterRenderParams renderParams = (ElimTreePrinterRenderParams) args[0];

			List<ElimTreeViewSet> vsx = new List<ElimTreeViewSet>();

			// All Tables
			ElimTreeViewSet vs = new ElimTreeViewSet(Strings.ElimTreePrinter_AllTables);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, true, true, true, true);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, true, true, true, true);
			} else {
				AddSmallPrinterViews(ed, vs, true, true, true, true);
			}
			vsx.Add(vs);

			// Table of 32
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Rep32TableOf32);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, true, false, false, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, true, false, false, false);
			} else {
				AddSmallPrinterViews(ed, vs, true, false, false, false);
			}
			vsx.Add(vs);

			// Table of 16
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Rep32TableOf16);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, false, true, false, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, false, true, false, false);
			} else {
				AddSmallPrinterViews(ed, vs, false, true, false, false);
			}
			vsx.Add(vs);

			// Table of 8
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Rep32TableOf8);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, false, false, true, false);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, false, false, true, false);
			} else {
				AddSmallPrinterViews(ed, vs, false, false, true, false);
			}
			vsx.Add(vs);

			// Final 8
			vs = new ElimTreeViewSet(Strings.ElimTreePrinter_Rep32Final8);
			if (renderParams.BoutsPerPage == 4) {
				AddLargePrinterViews(ed, vs, false, false, false, true);
			} else if (renderParams.BoutsPerPage == 8) {
				AddMediumPrinterViews(ed, vs, false, false, false, true);
			} else {
				AddSmallPrinterViews(ed, vs, false, false, false, true);
			}
			vsx.Add(vs);

			return vsx;
		}

		/// <summary>
		/// The first loop runs i from 0 to 3: D views start at bouts 0, 2, 4 and 6 with 2 bouts
		/// each, interleaved with ABC views at bouts 0, 8, 16 and 24 with 8 bouts and 0 tables. The
		/// next loop adds ABC views over 2 tables at bouts 0, 4, 8 and 12, and a last view starts
		/// at table 2.
		/// </summary>
		private static void AddLargePrinterViews(Repechage32 ed, ElimTreeViewSet vs,
				bool abcd, bool ef, bool g, bool hij) {
			if (abcd) {
				// Top quarter
				for (int i = 0; i < 4; i++) {
					vs.AddView(ed.TreeD, 0, i * 2, 1, 2, true, 0f, true, true);
					vs.AddView(ed.TreeABC, 0, i * 8, 0, 8, false, 2f);
				}

				// Second quarter
				for (int i = 0; i < 4; i++) {
					vs.AddView(ed.TreeABC, 0, i * 4, 2, 4, false);
				}

				// Remainder of ABC
				vs.AddView(ed.TreeABC, 2, 0, 1, 4, false);
			}
			if (ef) {
				vs.AddView(ed.TreeEF, 0, 0, 2, 4, false);
				// Second EF view starts at bout 4, after the first view of four.
				vs.AddView(ed.TreeEF, 0, 4, 2, 4, false);
			}
			if (g) {
				vs.AddView(ed.TreeG, 0, 0, 1, 4, false);
			}
			if (hij) {
				vs.AddView(ed.TreeHIJ, 0, 0, 3, 4, false);
			}
		}

		/// <summary>
		/// Two passes: D at bouts 0 and 4 with 4 bouts each, each followed by ABC at bout 0 or 8
		/// over 2 tables of 8 bouts, then ABC from table 2. EF fits in one 8-bout view.
		/// </summary>
		private static void AddMediumPrinterViews(Repechage32 ed, ElimTreeViewSet vs,
				bool abcd, bool ef, bool g, bool hij) {
			if (abcd) {
				// Top half
				for (int i = 0; i < 2; i++) {
					vs.AddView(ed.TreeD, 0, i * 4, 1, 4, true, 0f, true, true);
					vs.AddView(ed.TreeABC, 0, i * 8, 2, 8, false, 2f);
				}

				// Remainder of ABC
				vs.AddView(ed.TreeABC, 2, 0, 1, 4, false);
			}
			if (ef) {
				vs.AddView(ed.TreeEF, 0, 0, 2, 8, false);
			}
			if (g) {
				vs.AddView(ed.TreeG, 0, 0, 1, 4, false);
			}
			if (hij) {
				vs.AddView(ed.TreeHIJ, 0, 0, 3, 4, false);
			}
		}

		/// <summary>
		/// Each group is a single view: D with 8 bouts, then ABC over 3 tables of 16 bouts, then
		/// EF, G and HIJ.
		/// </summary>
		private static void AddSmallPrinterViews(Repechage32 ed, ElimTreeViewSet vs,
				bool abcd, bool ef, bool g, bool hij) {
			if (abcd) {
				vs.AddView(ed.TreeD, 0, 0, 1, 8, true, 0f, true, true);
				vs.AddView(ed.TreeABC, 0, 0, 3, 16, false, 2f);
			}
			if (ef) {
				vs.AddView(ed.TreeEF, 0, 0, 2, 8, false, 0f, true, true);
			}
			if (g) {
				vs.AddView(ed.TreeG, 0, 0, 1, 4, false);
			}
			if (hij) {
				vs.AddView(ed.TreeHIJ, 0, 0, 3, 4, false);
			}
		}
	}
}
