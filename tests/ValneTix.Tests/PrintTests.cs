using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Forms;
using ValneTix.UI.Printing;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Printing: each print document family run onto bitmaps as the printer would run it
    /// (begin, then page settings and page while more pages), from the program's own data.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// The pages of the document, 100 units an inch. With no printer queue Mono refuses page
        /// settings, so a made-up queue is listed as installed.
        /// </summary>
        private static List<Bitmap> Pages(PrintDocument doc)
        {
            Type unix = typeof(PageSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix");
            ((Hashtable)unix.GetField("installed_printers", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))["Bitmap"] = "Bitmap";
            Func<string, object, object> call = (name, arg) => doc.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { arg.GetType() }, null).Invoke(doc, new[] { arg });
            call("OnBeginPrint", new PrintEventArgs());
            List<Bitmap> pages = new List<Bitmap>();
            bool more = true;
            while (more && pages.Count < 10)
            {
                PrinterSettings prs = new PrinterSettings();
                typeof(PrinterSettings).GetField("printer_name", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(prs, "Bitmap");
                PageSettings ps = new PageSettings(prs) { Landscape = false };
                call("OnQueryPageSettings", new QueryPageSettingsEventArgs(ps));
                Bitmap bmp = ps.Landscape ? new Bitmap(1100, 850) : new Bitmap(850, 1100);
                bmp.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, bmp.Width - 100, bmp.Height - 100), new Rectangle(Point.Empty, bmp.Size), ps);
                    call("OnPrintPage", e);
                    more = e.HasMorePages;
                }
                pages.Add(bmp);
            }
            return pages;
        }

        /// <summary>
        /// Whether anything is drawn in the rectangle.
        /// </summary>
        private static bool Ink(Bitmap bmp, int x, int y, int w, int h)
        {
            for (int i = x; i < x + w; i++)
                for (int j = y; j < y + h; j++)
                    if (bmp.GetPixel(i, j).R < 128)
                        return true;
            return false;
        }

        /// <summary>
        /// The widths, in modules, of the bars and spaces of a barcode of the given modules (quiet
        /// zones included) drawn w wide from x, read across its row with the most bars from y to y + h.
        /// </summary>
        private static string Bars(Bitmap bmp, int x, int w, int y, int h, int modules)
        {
            float module = w / (float)modules;
            List<int> edges = Enumerable.Range(y, h).Select(j => Enumerable.Range(x + 1, w - 1)
                .Where(i => (bmp.GetPixel(i, j).R < 128) != (bmp.GetPixel(i - 1, j).R < 128)).ToList()).OrderBy(e => -e.Count).First();
            return string.Concat(edges.Zip(edges.Skip(1), (a, b) => Math.Round((b - x) / module) - Math.Round((a - x) / module)));
        }

        [Fact]
        public void PoolOfSevenPrintsOnOneSheetWithItsNamesAndBlankSheetHasNone()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                IndividualEvent ev = PoolTests.NewEvent(uow, 1, 2, 3, 1, 2, 3, 1);
                PoolRound pr = PoolTests.NewRound(ev, 1);
                pr.CompleteSetup();
                pr.Pools.Single().QuickID = 12345;
                List<Bitmap> sheet = Pages(new PoolPrintDocument(pr.Pools.ToList(), "T", "Foil", "", "") { PrintLandscape = true, PrintClubs = true, PrintBouts = true });
                Assert.Equal(new Size(1100, 850), sheet.Single().Size);
                // The pool's id in the barcode at the top right, in Code 128: start in code set C,
                // 12, 34, code set B, "5", the check symbol (54), stop; 99 modules with the quiet zones.
                Assert.Equal("211232" + "112232" + "131123" + "114131" + "213212" + "311123" + "2331112", Bars(sheet[0], 850, 200, 50, 38, 99));
                // A name in each of the seven rows; the bout order below them.
                Assert.All(Enumerable.Range(0, 7), i => Assert.True(Ink(sheet[0], 50, 160 + (61 * i), 240, 40)));
                Assert.True(Ink(sheet[0], 50, 600, 400, 190));

                Bitmap blank = Pages(new PoolPrintDocument(new BlankPoolSheetOptions { PoolSize = 7, Landscape = true, TotalCols = true }) { PrintLandscape = true }).Single();
                Assert.False(Ink(blank, 50, 160, 240, 40));
                Assert.True(Ink(blank, 300, 160, 20, 40));
                Assert.Single(Pages(new PoolSummaryPrintDoc(pr, true, true, false, false)));
            }
        }

        [Fact]
        public void PoolLabelsPrintAMatchIDForEveryBoutBeforeItIsScored()
        {
            TestEnv.NewDatabase();
            long evID, roundID;
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                IndividualEvent ev = PoolTests.NewEvent(uow, 1, 2, 3, 1, 2);
                PoolRound round = PoolTests.NewRound(ev, 1);
                round.CompleteSetup();
                uow.Save();
                evID = ev.ID;
                roundID = round.ID;
            }
            var evPres = new EventPresenter(evID, new Fake<IEventView>().View, new MainWindowPresenter(new Fake<IMainView>().View));
            var view = new Fake<IPoolRoundView>();
            var pres = new PoolRoundPresenter(roundID, view.View, evPres);
            PoolData pd = pres.Round.GetPool(1);
            List<Bitmap> pages = null;
            view.Answers["GetSelectedPoolID"] = a => pd.ID;
            view.Answers["PrintPoolABCMatchLabels"] = a => { pages = Pages(new ABCTeamMatchLabelsPrintDoc((PoolData)a[0], 0, 1, 0)); return null; };
            pres.PrintPoolLabelsCommand();
            Assert.Equal(Enumerable.Range(101, 10), pd.Bouts.Select(b => b.ABCTeamMatch.QuickID).OrderBy(q => q));
            // Side A of each label, the pair's second competitor, is its bout's Competitor1, whose
            // scores the pool sheet and the score entry give side A.
            List<Competitor> c = pd.AllCompetitors.ToList();
            Assert.All(pd.BoutOrder.Bouts, p => Assert.Same(c[p.CompetitorNum2 - 1], pd.GetBout(c[p.CompetitorNum1 - 1], c[p.CompetitorNum2 - 1]).Competitor1));
            // Ten labels, 15 a column: the first column is full down to its tenth label.
            Assert.True(Ink(pages.Single(), 40, 40 + (67 * 9), 300, 50));
            Assert.False(Ink(pages.Single(), 440, 40, 300, 50));
        }

        [Fact]
        public void DEOfTwelveGivesItsTableauOnOnePageAndItsFourFirstBoutsOnOneSheet()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                IndividualEvent ev = PoolTests.NewEvent(uow, Enumerable.Repeat(1, 12).ToArray());
                EliminationRound er = new EliminationRound(ev, ev.AllCompetitors.ToList(), new NewRoundParams { RoundType = NewRoundType.DE });
                ev.AddRound(er);
                ElimTreePrinterRenderParams rp = new ElimTreePrinterRenderParamsMedium();
                Assert.Single(Pages(new ElimTreePrintDocument(er, rp, new ElimTreePrintOptions(), 0)));
                // A blank table of 32 runs over two pages.
                Assert.Equal(2, Pages(new ElimTreePrintDocument(32, rp)).Count);

                List<EliminationBout> bouts = er.Trees[0].Tables[0].Bouts.Where(b => b.IsActive).ToList();
                Bitmap slips = Pages(new ElimBoutScoreSheetPrintDoc(er, BoutCollater.CollateBouts(bouts, 1), er.ScoreSheet, true)).Single();
                // Each of the four slips names its top fencer.
                Assert.All(Enumerable.Range(0, 4), i => Assert.True(Ink(slips, 70, 68 + (275 * i), 150, 18)));
                foreach (ScoreSheetType t in new[] { ScoreSheetType.Pts15, ScoreSheetType.Pts10, ScoreSheetType.Best2of3 })
                    Assert.Single(Pages(new ElimBoutScoreSheetPrintDoc(t, ScoreSheetLayoutType.Traditional, ScoreSheetScoreBoxType.Expanded)));
            }

            // Printed large, four bouts a view, the whole tableau of an APF of 16 and of a
            // repechage of 32 shows every bout of their first tables.
            List<Competitor> c;
            foreach (EliminationRound er in new[] { EliminationTests.NewRound(16, new NewRoundParams { RoundType = NewRoundType.APF, RepApfSize = 16 }, out c),
                                                    EliminationTests.NewRound(32, new NewRoundParams { RoundType = NewRoundType.Repechage, RepApfSize = 32 }, out c) })
            {
                ElimTreeViewSet all = ((IEnumerable<ElimTreeViewSet>)er.Behavior.AcceptVisitor(new PrinterViewSetFactory(), new ElimTreePrinterRenderParamsLarge())).First();
                foreach (EliminationTree tree in er.Trees)
                    Assert.All(new ElimTreeViewModel(tree, new NameBuilder(), new NameBuilder()).AllBouts.Where(b => b.TableNum == 0), b => Assert.True(all.IsBoutInViewSet(b), tree.TreeNum + ": " + b.BoutNum));
            }
        }

        [Fact]
        public void TeamMatchTrackingAndDualMeetSheetsPrint()
        {
            TestEnv.NewDatabase();
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                TeamMatch tm = TeamMatchTests.NewRelayFinal(uow);
                Assert.Single(Pages(new TeamMatchPrintDocument(tm, null, null, "Final")));
                TeamEvent ev = (TeamEvent)tm.TeamA.ParentEvent;
                // One tracking form a team.
                Assert.Equal(2, Pages(new TeamTrackingPrintDocument(ev, ev.AllCompetitors.Cast<Team>().ToList())).Count);
                Assert.Single(Pages(new ABCTeamMatchPrintDocument()));
            }
            long roundID;
            long evID = DualMeetTests.NewDualMeet(out roundID);
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                DualMeetRound dmr = (DualMeetRound)new Repository<FencingEvent>().GetByID(uow, evID).Rounds.Single(r => r.ID == roundID);
                Assert.Single(Pages(new DualMeetCombinedPrintDoc(dmr)));
            }
        }

        [Fact]
        public void BioFormsPrintTwoAPageAndWithoutAPrinterTheProgramSaysSo()
        {
            Bitmap first = Pages(new FencerBioPrintDocument())[0];
            Assert.Equal(4, Pages(new FencerBioPrintDocument()).Count);
            Assert.True(Ink(first, 100, 60, 650, 40) && Ink(first, 100, 560, 650, 40));

            TestEnv.NewFolder();
            UIPreferences.DontShowPrintDialog = true;
            bool shown = false;
            TestEnv.OnUiThread(() =>
            {
                System.Windows.Forms.Timer t = TestEnv.CloseWhenShown<Form>(DialogResult.OK, () => shown = true);
                Assert.False(PrintUtil.PrintDocument(new FencerBioPrintDocument()));
                t.Stop();
            });
            Assert.True(shown);
        }
    }
}
