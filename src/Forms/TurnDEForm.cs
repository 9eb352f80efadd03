/*
 * Builds and prints the end-of-DE paper set for one elimination round. Each report has a checkbox
 * and a copy count, and the count is enabled only while its box is ticked. The "all bouts" box and
 * the two partial bout-slip boxes clear each other, and a red note shows when both partial sets
 * are chosen. Print then adds documents to one MultiDocPrintDocument in a fixed order: BC tableau,
 * seeding, posting tableau, strip assignments, then bout slips. If nothing was added, it warns
 * instead of printing, and Done keeps the collate depth for the next time the form opens.
 */
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValneTix.UI.Forms {
	#region TurnDE
	
	internal partial class TurnDEForm : Form {       
		#region Member Variables
		/// <summary>
		/// Source of every report, tree and bout on this form; set once in the constructor.
		/// </summary>
		private EliminationRound					m_round;

		/// <summary>
		/// Static, so the depth saved by Done carries over to later instances of the form. It is
		/// assigned to udCollate, whose range is 1 to 8, and NumericUpDown throws if a value
		/// outside that range is set.
		/// </summary>
		[FTPreference("TurnDEWizard", "CollateDepth")]
		private static int							s_collateDepth = 4;
		#endregion
		
		#region Initialization
		/// <summary>
		///		Wizard for conducting the end-of-DE print-outs
		/// </summary>
		/// <param name="er">the elimination round</param>
		public TurnDEForm(EliminationRound er) {
			m_round = er;
			InitializeComponent();
			FontFixer.FixFonts(this);

			// preferences
			udCollate.Value = s_collateDepth;
		}
		#endregion	// Initialization
		
		#region Event Handling
		private void butAssignStrips_Click(object sender, EventArgs e) {
			// The strip dialog is modal and is disposed by the using block once it closes.
			using (var f = new AssignElimStripsForm(m_round)) { 
				f.ShowDialog();
			}
		}

		/// <summary>
		/// This handler and the next three enable each copy-count box only while its report is
		/// ticked.
		/// </summary>
		private void chkTableauBC_CheckedChanged(object sender, EventArgs e) {
			numBCTableau.Enabled = chkTableauBC.Checked;
		}

		private void chkSeeding_CheckedChanged(object sender, EventArgs e) {
			numSeeding.Enabled = chkSeeding.Checked;
		}

		private void chkStripAssignments_CheckedChanged(object sender, EventArgs e) {
			numStripAssignments.Enabled = chkStripAssignments.Checked;
		}

		private void chkTableauPosting_CheckedChanged(object sender, EventArgs e) {
			numTableauPosting.Enabled = chkTableauPosting.Checked;
		}
		
		private void chkBoutsFirstRound_CheckedChanged(object sender, EventArgs e) {
			// The note shows only when both partial slip sets will print; AddRemainingBouts later
			// reads this visibility to decide on a separator page.
			lblSepPageNote.Visible = chkBoutsFirstRound.Checked && chkBoutsAllRemaining.Checked;
			if (chkBoutsFirstRound.Checked) {
				chkAllBouts.Checked = false;
			}
		}

		private void chkBoutsAllRemaining_CheckedChanged(object sender, EventArgs e) {
			lblSepPageNote.Visible = chkBoutsFirstRound.Checked && chkBoutsAllRemaining.Checked;
			if (chkBoutsAllRemaining.Checked) {
				chkAllBouts.Checked = false;
			}
		}

		private void chkAllBouts_CheckedChanged(object sender, EventArgs e) {
			// Clearing the other two boxes runs their handlers, but they leave chkAllBouts alone
			// while unchecked, so the handlers do not bounce back and forth.
			if (chkAllBouts.Checked) {
				lblSepPageNote.Visible = false;
				chkBoutsFirstRound.Checked = false;
				chkBoutsAllRemaining.Checked = false;
			}
		}

		private void butPrint_Click(object sender, EventArgs e) {

			// The order of the calls below is the order the pages come out of the printer.
			MultiDocPrintDocument mdoc = new MultiDocPrintDocument();
			AddBCTableau(mdoc);
			AddSeeding(mdoc);
			AddPostedTableau(mdoc);
			AddStripAssignments(mdoc);
			// Either every non-bye bout in one collated set, or the ready and remaining sets as
			// two separate documents.
			if (chkAllBouts.Checked) {
				AddAllBouts(mdoc);
			} else {
				AddReadyBouts(mdoc);
				AddRemainingBouts(mdoc);
			}
			// Every Add method is skipped when its box is unticked, so unticking everything leaves
			// zero documents.
			if (mdoc.NumDocuments == 0) {
				UIUtil.ShowWarning(Properties.Strings.TurnDEForm_NoDocs);
				return;
			}
			PrintUtil.PrintDocument(mdoc);
		}

		private void butDone_Click(object sender, EventArgs e) {
			// butDone is the CancelButton with DialogResult.Cancel, so the click closes the
			// dialog; this is the only place the depth is stored.
			s_collateDepth = (int)udCollate.Value;
		}


		#endregion	// Event Handling

		#region Private Methods
		/// <summary>
		///		Prepare seeding reports, if any
		/// </summary>
		private void AddSeeding(MultiDocPrintDocument mdoc) {
			if (chkSeeding.Checked) {
				int             numDocs = (int)numSeeding.Value;
				// ElementAt throws rather than returning null when the index is out of range.
				Round           r = m_round.ParentEvent.Rounds.ElementAt(m_round.RoundNum - 1);  // 0-based indexing
				var             pr = r != null ? r.GetPoolResults() : null;
				SeedOrderReport sr = new SeedOrderReport(m_round, pr, false);
				PrintGrid       pg = new PrintGrid(sr);
                var             doc = new DataGridViewPrintDocument(sr.Header, pg, ReportPrintSettings.kFontFitPage);
				doc.PrintLandscape = false;
				doc.PrintGridlines = false;
				doc.ShadeAltLines = true;
				// The same document object is added once per copy, so numDocs of 3 prints it three
				// times.
				for (int i = 0; i < numDocs; i++) {
					mdoc.AddDocument(doc);
				}
			}
		}

		/// <summary>
		///		Add strip assignment reports, if any
		/// </summary>
		private void AddStripAssignments(MultiDocPrintDocument mdoc) {
			if (chkStripAssignments.Checked) {
				int                          numDocs = (int)numStripAssignments.Value;
				ElimStripAssignmentReport    sr = new ElimStripAssignmentReport(m_round, m_round.GetStripAssignments());
				PrintGrid                    pg = new PrintGrid(sr);
                DataGridViewPrintDocument    doc = new DataGridViewPrintDocument(sr.Header, pg, ReportPrintSettings.kFontFitPage);
				doc.PrintLandscape = false;
				doc.PrintGridlines = false;
				doc.ShadeAltLines = true;
				// Same copy pattern as seeding: one shared document added numDocs times.
				for (int i = 0; i < numDocs; i++) {
					mdoc.AddDocument(doc);
				}
			}
		}

		/// <summary>
		///		Create the tableau print documents, if any
		/// </summary>
		private void AddPostedTableau(MultiDocPrintDocument mdoc) {
			if (chkTableauPosting.Checked) {
				int numDocs = (int)numTableauPosting.Value;
				// false gives the posting version of the tableau, without divisions, countries or
				// bout IDs.
				IMultiPrintDoc doc = GetTableau(false);
				for (int i = 0; i < numDocs; i++) {
					mdoc.AddDocument(doc);
				}
			}
		}

		/// <summary>
		///		Create the tableau print documents, if any
		/// </summary>
		private void AddBCTableau(MultiDocPrintDocument mdoc) {
			if (chkTableauBC.Checked) {
				int numDocs = (int)numBCTableau.Value;
				IMultiPrintDoc doc = GetTableau(true);
				for (int i = 0; i < numDocs; i++) {
					mdoc.AddDocument(doc);
				}
			}
		}


		/// <summary>
		///		Prepare all the bout slips, if any
		/// </summary>
		private void AddAllBouts(MultiDocPrintDocument mdoc) {
			if (chkAllBouts.Checked) {
				// The collate depth from the spin box is passed to BoutCollater, which orders the
				// slips.
				int depth = (int)udCollate.Value;
				var bouts = BoutCollater.CollateBouts(GetAllBouts(), depth);
				var pd = new ElimBoutScoreSheetPrintDoc(m_round, bouts, m_round.ScoreSheet, false);
				mdoc.AddDocument(pd);
			}
		}

		/// <summary>
		///		Prepare the bout slips for all round bouts where both fencers are known, if any
		/// </summary>
		private void AddReadyBouts(MultiDocPrintDocument mdoc) {
			if (chkBoutsFirstRound.Checked) {
				int depth = (int)udCollate.Value;
				// true selects bouts in the first two tables where both fencers are already known.
				var bouts = BoutCollater.CollateBouts(GetBouts(true), depth);
				var pd = new ElimBoutScoreSheetPrintDoc(m_round, bouts, m_round.ScoreSheet, false);
				mdoc.AddDocument(pd);
			}
		}

		/// <summary>
		///		Create all the remaining bouts, if any
		/// </summary>
		private void AddRemainingBouts(MultiDocPrintDocument mdoc) {
			if (chkBoutsAllRemaining.Checked) {
				int depth = (int)udCollate.Value;
				string collate2 = "";
				// The collation line is added only when depth is above 1; with depth 4, the
				// resource string is formatted with 4.
				if (depth > 1) {
					collate2 = string.Format(Properties.Strings.TurnDEForm_Collation, depth);
				}
				// The separator page keeps the later-round slips apart from the first-round slips
				// in the same print job.
				if (lblSepPageNote.Visible) {
					AddSeparatorPage(mdoc, Properties.Strings.TurnDEForm_AllRemainingBoutSlips, 1, 
						             Properties.Strings.TurnDEForm_LaterRoundBoutSlips, "", collate2);
				}
				var bouts = BoutCollater.CollateBouts(GetBouts(false), depth);
				var pd = new ElimBoutScoreSheetPrintDoc(m_round, bouts, m_round.ScoreSheet, false);
				mdoc.AddDocument(pd);
			}
		}

		/// <summary>
		///		Get either the displayable or bye bouts
		/// </summary>
		/// <param name="bBothKnown">true if looking for bouts that can be shown</param>
		/// <returns>collection of bouts</returns>
		private IEnumerable<EliminationBout> GetBouts(bool bBothKnown) {
			List<EliminationBout> bouts = new List<EliminationBout>();

			foreach (EliminationTree tree in m_round.Trees) {
				// When both fencers must be known, only the first two tables of each tree are
				// scanned; with 5 tables, indexes 0 and 1. Otherwise all NumTables are scanned,
				// and the loop stops early at the first missing table.
				int numTableaux = bBothKnown ? 2 : tree.NumTables;
				for (int i = 0; i < numTableaux; i++) {
					TreeTable t = tree.Tables.ElementAtOrDefault(i);
					if (t == null)
						break;
					foreach (EliminationBout bout in t.Bouts) {
						bool bShow = bout.Competitor1 != null && bout.Competitor2 != null;
						// true keeps bouts with both competitors set, false keeps bouts with at
						// least one missing, so the two calls split the scanned bouts between
						// them.
						if ((bBothKnown && bShow) || (!bBothKnown && !bShow)) {
							if (!bout.TopBye && !bout.BottomBye) {
								bouts.Add(bout);
								// Side effect: every bout returned is flagged as printed as soon
								// as the list is built, before any printing happens.
								bout.IsPrinted = true;
							}
						}
					}
				}
			}
			return bouts;
		}

		/// <summary>
		///		Get all the non-bye bouts
		/// </summary>
		/// <returns>collection of bouts</returns>
		private IEnumerable<EliminationBout> GetAllBouts() {
			List<EliminationBout> bouts = new List<EliminationBout>();

			foreach (EliminationTree tree in m_round.Trees) {
				// Unlike GetBouts, every table is scanned and a bout is kept whether or not its
				// fencers are known; only byes are skipped.
				int numTableaux = tree.NumTables;
				for (int i = 0; i < numTableaux; i++) {
					TreeTable t = tree.Tables.ElementAtOrDefault(i);
					if (t == null)
						break;
					foreach (EliminationBout bout in t.Bouts) {
						if (!bout.TopBye && !bout.BottomBye) {
							bouts.Add(bout);
							bout.IsPrinted = true;
						}
					}
				}
			}
			return bouts;
		}

		/// <summary>
		///		Prepare a separator sheet for reports
		/// </summary>
		/// <param name="docType">type of report</param>
		/// <param name="numCopies">number of copies</param>
		/// <param name="lines">any extra lines</param>
		private void AddSeparatorPage(MultiDocPrintDocument mdoc, string docType, int numCopies, params string[] lines) {
			// The page shows a header with the document type and copy count, then each extra line
			// in order. From AddRemainingBouts the count is 1 and the last line is empty when the
			// depth is 1.
			ReportHeader h = new ReportHeader(Properties.Strings.TurnDEForm_SeparatorPage, null);
			h.AddLine(Properties.Strings.TurnDEForm_Document, docType);
			h.AddLine(Properties.Strings.TurnDEForm_NumCopies, numCopies.ToString());
			StringListPrintDocument pd = new StringListPrintDocument(h, lines, false);
			mdoc.AddDocument(pd);
		}

		/// <summary>
		///		Prepare the tableau print document
		/// </summary>
		/// <param name="bForBC">true if for the bout committee</param>
		/// <returns>an IMultiPrintDoc</returns>
		private IMultiPrintDoc GetTableau(bool bForBC) {
			ElimTreePrinterRenderParams p = new ElimTreePrinterRenderParamsSmall();
			PrinterViewSetFactory fac = new PrinterViewSetFactory();
            // The round's behavior visitor builds the tree view sets, and the cast expects the
            // visitor to return a List.
            List<ElimTreeViewSet> viewSet = (List<ElimTreeViewSet>)m_round.Behavior.AcceptVisitor(fac, new object[] { p });
			int    focus = 0;
			// Focus stays on the first view set (0) unless both conditions hold.
			if (m_round.ElimType != EliminationType.NoElimination && viewSet.Count > 1) {
				focus = 1;		// to line up the bronze medal badge
			}
			// Both versions hide club names, ratings, times and referees and show bout and strip
			// numbers; only the three bForBC fields differ.
			ElimTreePrintOptions options = new ElimTreePrintOptions();
			options.ClubNames = false;
			// The bout committee chart adds divisions, countries and bout IDs. The posting copy
			// omits them.
			options.Divisions = bForBC;
			options.Countries = bForBC;
			options.Ratings = false;
			options.BoutIDs = bForBC;
			options.BoutNums = true;
			options.BoutTimes = false;
			options.BoutStripNums = true;
			options.Referees = false;
			return new ElimTreePrintDocument(m_round, p, options, focus);
		}
		#endregion	// Private Methods
	}
	
	#endregion	// TurnDE
	
}
