/*
 * Holds the saved elimination-bout print preferences and prints elimination trees as a
 * PrintDocument, drawing one or more tree views per page. The document picks its view set either
 * from the round's behavior through a visitor or as a blank tree of a given size. OnBeginPrint
 * resets the view and page cursors, OnQueryPageSettings sets the orientation, and each OnPrintPage
 * call draws the header and footer plus every view chained to that page, then advances the
 * cursors. The ITreeRenderTarget members supply the renderer with fonts and display flags taken
 * from ElimTreePrintOptions, and the MultiDoc wrappers let another print job drive the same
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Printing {
	/// <summary>
	/// Various options related to elimination tree printing.
	/// </summary>
	internal static class ElimBoutPrintOptions {
        #region PrinterConstants

        /// <summary>
        /// Integer codes held in PrintType; the field below starts at kPrintBothKnown.
        /// </summary>
        public const int kPrintBothKnown = 0;
        public const int kPrintOneKnown = 1;
        public const int kPrintAll = 2;
        public const int kPrintAllInTable = 3;

        #endregion

        #region SavedPrintSettings

        /// <summary>
        /// Every field in this region carries the FTPreference attribute with the
        /// "EliminationBoutPrinting" group, and its initializer is the value it holds until
        /// something assigns it.
        /// </summary>
        [FTPreference("EliminationBoutPrinting")]
        public static bool SkipPrintedBouts = true;
        [FTPreference("EliminationBoutPrinting")]
        public static bool FillPageWithBlankSlips = false;
		[FTPreference("EliminationBoutPrinting")]
		public static bool CollateSlips = false;
        [FTPreference("EliminationBoutPrinting")]
		public static int NumCollatePages = 4;
		[FTPreference("EliminationBoutPrinting")]
		public static bool PrintCollapsedScores = false;
        [FTPreference("EliminationBoutPrinting")]
        public static bool UseOldStyleScoresheets = false;
        [FTPreference("EliminationBoutPrinting")]
        public static bool DontPrintBarcodes = false;

        /// <summary>
        /// PrintClubs, PrintDivisions and PrintCountries are read by GetAffiliation in
        /// ElimBoutScoreSheetRendererBase, which joins the enabled parts with " / ". Divisions also
        /// require the event's authority data to report HasDivisions.
        /// </summary>
        [FTPreference("EliminationBoutPrinting")]
		public static bool PrintClubs = false;
        [FTPreference("EliminationBoutPrinting")]
        public static bool PrintDivisions = false;
        [FTPreference("EliminationBoutPrinting")]
        public static bool PrintCountries = false;
        [FTPreference("EliminationBoutPrinting")]
        public static bool PrintRatings = false;

        /// <summary>
        /// Unlike the other preferences, this one passes an explicit second name argument to the
        /// attribute.
        /// </summary>
        [FTPreference("EliminationBoutPrinting", "PrintType")]
        public static int PrintType = kPrintBothKnown;

        #endregion

        /// <summary>
        /// Clears ratings, clubs and divisions and sets countries, so GetAffiliation yields only
        /// the country abbreviation. The bout-selection and slip settings are left as they are.
        /// </summary>
        public static void ApplyFIESettings() {
            ElimBoutPrintOptions.PrintRatings = false;
            ElimBoutPrintOptions.PrintClubs = false;
            ElimBoutPrintOptions.PrintDivisions = false;
            ElimBoutPrintOptions.PrintCountries = true;
        }

    }

    /// <summary>
    /// Printer document and print job for elimination trees.
    /// </summary>
    internal class ElimTreePrintDocument : PrintDocument, ITreeRenderTarget, IMultiPrintDoc {
        /// <summary>
        /// Set in OnBeginPrint from the print action and passed to the PrintUtil page rectangle
        /// helpers, which take preview into account.
        /// </summary>
        private bool m_bPreview;

        /// <summary>
        /// Zero when printing a real round; for a blank tree it is the size GetViewModel uses while
        /// m_elimRound is null.
        /// </summary>
        private int m_blankTreeSize;
        /// <summary>
        /// Null marks a blank tree, and OnPrintPage and GetViewModel branch on that.
        /// </summary>
        private EliminationRound m_elimRound;
        private EliminationTreeRenderer m_renderer;
        private ElimTreePrintOptions m_printOpts;

        /// <summary>
        /// The views to print, in page order; m_curViewNum indexes the next one to render and
        /// m_curPageNum is the 1-based number sent to the footer.
        /// </summary>
        private ElimTreeViewSet m_printViewSet;
        private int m_curViewNum;
        private int m_curPageNum;

        private const float kHeaderTableGap = 8.0F;

        #region Constructors
        /// <summary>
        /// Constructs a new elimination tree printer document.
        /// </summary>
        /// <param name="er">The elimination round being printed.</param>
        /// <param name="rendParams">The tree rendering options.</param>
        /// <param name="opts">The printer options.</param>
        /// <param name="viewIndex">The view layout index.</param>
        public ElimTreePrintDocument(EliminationRound er, ElimTreePrinterRenderParams rendParams, ElimTreePrintOptions opts, int viewIndex) {
            m_elimRound = er;
            m_printOpts = opts;
            m_blankTreeSize = 0;

            // The renderer gets this document as its render target, so it reads the font and flag
            // properties in the Rendering Wrappers region.
            m_renderer = new EliminationTreeRenderer(this);
            m_renderer.ViewParams = rendParams;

            var factory = new PrinterViewSetFactory();
            // The visitor returns one view set per layout, and viewIndex selects one; ElementAt
            // throws ArgumentOutOfRangeException when viewIndex is past the end.
            var viewSets = (IEnumerable<ElimTreeViewSet>)er.Behavior.AcceptVisitor(factory, rendParams);

            m_printViewSet = viewSets.ElementAt(viewIndex);

            DocumentName = Strings.ElimTreePrintDocument_EliminationTableau;
        }

        /// <summary>
        /// Constructs a new elimination tree printer document to print a blank tree.
        /// </summary>
        /// <param name="size">The size of the tree to print.</param>
        /// <param name="rendParams">The tree rendering options.</param>
        public ElimTreePrintDocument(int size, ElimTreePrinterRenderParams rendParams) {
            m_elimRound = null;
            m_blankTreeSize = size;
            // A new ElimTreePrintOptions has every flag false, so a blank tree prints no clubs,
            // ratings, bout IDs, times or referees.
            m_printOpts = new ElimTreePrintOptions();

            m_renderer = new EliminationTreeRenderer(this);
            m_renderer.ViewParams = rendParams;

            m_printViewSet = PrinterViewSetFactory.GetBlankTreeViewSet(size, rendParams);
            DocumentName = Strings.ElimTreePrintDocument_EliminationTableau;
        }
        #endregion

        // The following are wrappers around the regular OnBeginPrint, etc. methods
        // to allow us to use this document in a multi-doc print job.
        public void MultiDocBeginPrint(PrintEventArgs e) {
            // Callers must run this first, because OnBeginPrint resets the cursors that the page
            // calls advance.
            OnBeginPrint(e);
        }

        public void MultiDocPrePrintPage(QueryPageSettingsEventArgs ev) {
            OnQueryPageSettings(ev);
        }

        public void MultiDocPrintPage(PrintPageEventArgs ev) {
            OnPrintPage(ev);
        }

        #region Printing Logic

        /// <summary>
        /// Resetting both cursors here lets the same document be printed or previewed again from
        /// its first view.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e) {
            if (e.PrintAction == PrintAction.PrintToPreview) {
                m_bPreview = true;
            } else {
                m_bPreview = false;
            }

            m_curViewNum = 0;
            m_curPageNum = 1;

            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev) {
            ElimTreePrinterRenderParams rendParams = (ElimTreePrinterRenderParams)m_renderer.ViewParams;

            // Orientation comes from the render parameters, so every page of a document uses the
            // same orientation.
            ev.PageSettings.Landscape = rendParams.Landscape;
            base.OnQueryPageSettings(ev);
        }

        protected override void OnPrintPage(PrintPageEventArgs ppea) {
            // Safe only while m_curViewNum is below NumViews; the HasMorePages test at the end of
            // the method keeps that true between calls.
            ElimTreeView view = m_printViewSet[m_curViewNum];
            ElimTreePrinterRenderParams rendParams = (ElimTreePrinterRenderParams)m_renderer.ViewParams;

            // Determine where we can print.
			RectangleF bounds;
			if (rendParams.Landscape == true) {
                bounds = PrintUtil.GetPageRectangleLandscape(ppea, m_bPreview);
			} else {
                bounds = PrintUtil.GetPageRectanglePortrait(ppea, m_bPreview);
			}

            // Print the header and footer.
            float top = bounds.Top;
            // Only a real round gets the event code box at the top right and a header line; a
            // blank tree prints just the footer, so top moves down 16 instead of 29.5 points
            // before the gap of kHeaderTableGap.
            if (m_elimRound != null) {
                string eventCode = EventNameBuilder.BuildEventCode(m_elimRound.ParentEvent, true);
                if (String.IsNullOrEmpty(eventCode) == false) {
                    RectangleF eventRect = new RectangleF(bounds.Right - PrintUtil.kEventCodeWidth, bounds.Top, PrintUtil.kEventCodeWidth, PrintUtil.kEventCodeHeight);
                    PrintUtil.DrawStringInBox(ppea.Graphics, eventCode, FTFonts.GetSansSerifFont(36), eventRect, FTStringAlign.CenterXY, FTPens.FatBlackPen);
                }

                string header;
                if (rendParams.Landscape == true) {
                    // Landscape pages have room for the tournament name as well; the view set is
                    // appended in parentheses through its string form.
                    header = String.Format("{0} - {1} - {2} ({3})", m_elimRound.ParentEvent.ParentTournament.Name, EventNameBuilder.Build(m_elimRound.ParentEvent), RoundNameBuilder.Build(m_elimRound), m_printViewSet);
                } else {
                    header = String.Format("{0} - {1} ({2})", EventNameBuilder.Build(m_elimRound.ParentEvent), RoundNameBuilder.Build(m_elimRound), m_printViewSet);
                }

                // The footer key stays null outside FIE rules. Under FIE a finished round takes
                // precedence, then whether referees are drawn selects between the remaining two
                // keys.
                string footerKey = null;
                if (m_elimRound.ParentEvent.Authority.UseFIERules == true) {
                    if (m_elimRound.Finished == true) {
                        footerKey = "FE_FIE_0011";
                    } else if (DrawReferees == true) {
                        footerKey = "FE_FIE_0009";
                    } else {
                        footerKey = "FE_FIE_0010";
                    }
                }
                PrintUtil.PrintOneLineHeader(ppea.Graphics, header, bounds);
                PrintUtil.PrintPageFooter(ppea.Graphics, m_curPageNum, footerKey, bounds);
                top += 29.5f;
            } else {
                PrintUtil.PrintPageFooter(ppea.Graphics, m_curPageNum, null, bounds);
                top += 16f;
            }
            top += kHeaderTableGap;

            // Render the tree.
            ElimTreeViewModel vm = GetViewModel(view.TreeNum);
            // The view's offset is counted in table widths, e.g. a TableWidth of 200 and OffsetX
            // of 1.5 place the tree 300 points right of the left margin. The last argument is true
            // only for portrait pages.
            float offsetX = rendParams.TableWidth * view.OffsetX;
            Size size = m_renderer.Render(
                ppea.Graphics,
                vm,
                (int)(bounds.Left + offsetX),
                (int)top,
                view.StartTable,
                view.StartBout,
                view.NumTables,
                view.NumBouts,
                view.Flip,
                view.DrawTableHeaders,
                m_elimRound == null,
                rendParams.Landscape == false);

            // Go to the next view.
            m_curViewNum++;

            // Unfortunately, we do need to compute this now because
            // if we can possible print the next tree "flipped" on the same
            // page, we need to move the next ones down.
            if (view.Flip == true && view.NextOnSamePage == true && m_curViewNum < m_printViewSet.NumViews) {
                // A flipped view chained to the next one renders that view on the same page. It
                // goes below the first only when its offset is under one point, meaning the same
                // column; for example top 100, height 300 and TableSpacingY 20 give newTop 420.
                // Otherwise it shares the first view's top.
                view = m_printViewSet[m_curViewNum];
                vm = GetViewModel(view.TreeNum);
                offsetX = rendParams.TableWidth * view.OffsetX;
                float newTop = top;
                if (System.Math.Abs(offsetX) < 1.0f) {
                    newTop += size.Height + (float)rendParams.TableSpacingY;
                }

                Size size2 = m_renderer.Render(
                    ppea.Graphics,
                    vm,
                    (int)(bounds.Left + offsetX),
                    (int)newTop,
                    view.StartTable,
                    view.StartBout,
                    view.NumTables,
                    view.NumBouts,
                    view.Flip,
                    view.DrawTableHeaders,
                    m_elimRound == null,
                    false);
                
                // The second view is consumed here, so the loop below starts after it.
                m_curViewNum++;
                // Widths add and the taller height wins, so nextTop lands below whichever of the
                // pair reaches lower.
                size.Width += size2.Width;
                if (size2.Height > size.Height) {
                    size.Height = size2.Height;
                }
            }

            // this is where the next tree will be on the same page
            float nextTop = top + size.Height + (float)rendParams.TableSpacingY;

            // if so, print the next tree to the right hand offset, below.
            while (view.NextOnSamePage == true && m_curViewNum < m_printViewSet.NumViews) {
                // Render the next tree.
                view = m_printViewSet[m_curViewNum];
                // Each further view is stacked at nextTop and nextTop then grows by its height
                // plus spacing. The loop condition tests the flag of the view just drawn, so a
                // chain ends at the first view without NextOnSamePage.
                vm = GetViewModel(view.TreeNum);
                offsetX = rendParams.TableWidth * view.OffsetX;
                size = m_renderer.Render(
                    ppea.Graphics,
                    vm,
                    (int)(bounds.Left + offsetX),
                    (int)nextTop,
                    view.StartTable,
                    view.StartBout,
                    view.NumTables,
                    view.NumBouts,
                    view.Flip,
                    view.DrawTableHeaders,
                    false,
                    false);

                // Go to the next view.
                m_curViewNum++;

                // Compute the new next top.
                nextTop += size.Height + (float)rendParams.TableSpacingY;
            }

            // Increment the page number.
            m_curPageNum++;

            // Determine if we have any more pages to print on
            // We need to check to see if we have any more tables to
            // print, just any more views to print.
            ppea.HasMorePages = m_curViewNum < m_printViewSet.NumViews;
        }

        /// <summary>
        /// Builds a fresh view model for every render: a blank tree of m_blankTreeSize, or the tree
        /// at position treeNum of the round, using the shared NameBuilder for both name arguments.
        /// </summary>
        private ElimTreeViewModel GetViewModel(int treeNum) {
            if (m_elimRound == null) {
                return new ElimTreeViewModel(m_blankTreeSize);
            } else {
                return new ElimTreeViewModel(m_elimRound.Trees.ElementAt(treeNum), s_nameBuilder, s_nameBuilder);
            }
        }

        #endregion

        #region Rendering Wrappers

        /// <summary>
        /// Fonts are read from the renderer's current ViewParams at the moment of each call.
        /// </summary>
        public Font NameFont {
            get { return m_renderer.ViewParams.NameFont; }
        }

        public Font RefereeFont {
            get { return m_renderer.ViewParams.RefereeNameFont; }
        }

        public Font AffilFont {
            get { return m_renderer.ViewParams.AffilFont; }
        }

        /// <summary>
        /// Printed trees use no name offset and are always read-only.
        /// </summary>
        public int NameOffsetX {
            get { return 0; }
        }

        public bool ReadOnly {
            get { return true; }
        }

        /// <summary>
        /// The display toggles pass straight through from the options supplied at construction.
        /// </summary>
        public bool DrawClubs {
            get { return m_printOpts.ClubNames; }
        }

        public bool DrawDivisions {
            get { return m_printOpts.Divisions; }
        }

        public bool DrawCountries {
            get { return m_printOpts.Countries; }
        }

        public bool DrawRatings {
            get { return m_printOpts.Ratings; }
        }

        public bool DrawBoutIDs {
            get { return m_printOpts.BoutIDs; }
        }

        public bool DrawBoutNums {
            get { return m_printOpts.BoutNums; }
        }

        public bool DrawBoutStripNums {
            get { return m_printOpts.BoutStripNums; }
        }

        public bool DrawTimes {
            get { return m_printOpts.BoutTimes; }
        }
        public bool DrawReferees {
            get { return m_printOpts.Referees; }
        }

        /// <summary>
        /// Flags are never drawn on printed trees.
        /// </summary>
        public bool DrawFlags {
            get { return false; }
        }

        /// <summary>
        /// Both callbacks return null for every bout and competitor; neither uses its arguments.
        /// </summary>
        public Brush PreDrawBout(ElimBoutViewModel bout, int x, int y, bool editable) {
            return null;
        }

        public Brush PreDrawCompetitor(CompetitorViewModel c) {
            return null;
        }

        #endregion

        /// <summary>
        /// Shared by all instances of this document.
        /// </summary>
        private static NameBuilder s_nameBuilder = new NameBuilder();
    }

    /// <summary>
    /// The competitor name and bout printing options for elimination trees.
    /// </summary>
    internal class ElimTreePrintOptions {
        /// <summary>
        /// Plain settings bag; every flag starts false and is filled in by whoever builds the
        /// document for a real round.
        /// </summary>
        public Boolean ClubNames { get; set; }
        public Boolean Divisions { get; set; }
        public Boolean Countries { get; set; }
        public Boolean Ratings { get; set; }

        public Boolean BoutIDs { get; set; }
        public Boolean BoutNums { get; set; }
        public Boolean BoutTimes { get; set; }
        public Boolean BoutStripNums { get; set; }

        public Boolean Referees { get; set; }
    }
}
