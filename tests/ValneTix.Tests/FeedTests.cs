/*
 * Each test runs the real presenters, forms and LiveResultDataSerializer against a publish folder
 * of its own. The constructor points the PublishFolder preference at that folder. RunPools builds
 * an event with one scored bout. The tests then create, edit or delete feeds through
 * FeedConfigPresenter or save the tournament file through MainWindowPresenter. Afterwards they
 * read the XML left under the feed's "Feed" + ID subfolder. The two form tests build their windows
 * on the UI thread and dismiss message boxes with a timer, recording the text each box showed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.LiveResults;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using ValneTix.UI.LiveResults;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Live results feeds: feeds kept with the tournament, published into their
    /// folders after each save and feed edit; the feed dialog's rules; a failed publish.
    /// </summary>
    public class FeedTests
    {
        /// <summary>
        /// Element names in the published files are qualified with this namespace, so every
        /// Descendants or Element lookup must use kNs + name; a bare name would match nothing.
        /// </summary>
        private static readonly XNamespace kNs = "http://www.valnetix.com";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder name under
        /// the temp path and cannot see another test's published files.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "vtx-pub-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The serializer is registered and the preference set before any test code runs, because
        /// every SaveChanges or tournament save that follows publishes through them into m_root.
        /// </summary>
        public FeedTests()
        {
            IoC.Register<ILiveResultDataSerializer>(() => new LiveResultDataSerializer());
            TestEnv.SetPreference("LiveResults", "PublishFolder", m_root);
        }

        /// <summary>
        /// An event of five fencers started with pools, set up, the first bout scored 5-2.
        /// </summary>
        private static EventPresenter RunPools(EventRunTests.View view)
        {
            long evID = EventRunTests.NewEvent(6);
            EventPresenter pres = new EventPresenter(evID, view, new MainWindowPresenter(view));
            // The pools answer is queued before StartEventCommand, so the view has it ready when
            // the command asks which round type to start.
            view.Resp.Next.Enqueue(NewRoundType.Pools);
            pres.StartEventCommand();
            PoolRound pr = (PoolRound)pres.Event.CurrentRound;
            // Setup is completed before any bout is read, and the score is saved so later
            // presenters and the publisher see it.
            pr.CompleteSetup();
            PoolBout b = pr.Pools.First().Bouts.First();
            b.SetScore(b.Competitor1, 5, 2, true);
            pres.UnitOfWork.Save();
            return pres;
        }

        /// <summary>
        /// A Fake view lets the presenter run without a window; each call builds a fresh presenter,
        /// so reading Feeds through a new one shows only what was stored.
        /// </summary>
        private static FeedConfigPresenter Config(long tournID)
        {
            return new FeedConfigPresenter(new Fake<IFeedConfigView>().View, tournID);
        }

        /// <summary>
        /// Closes each message box as it shows, noting its text (a field of Mono's message box).
        /// </summary>
        private static Timer CloseMessageBoxes(Action<string> seen)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // while a modal message box pumps messages; the caller's using block disposes it and
            // stops later boxes from being closed.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                seen((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                // Setting DialogResult on a modal form closes it, which lets the blocked call that
                // showed the box return.
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Feeds publish into m_root/Feed&lt;ID&gt;/, for example m_root/Feed3/index.xml for a feed
        /// with ID 3.
        /// </summary>
        private XDocument Published(Feed f, string file)
        {
            return XDocument.Load(Path.Combine(m_root, "Feed" + f.ID, file));
        }

        [Fact]
        public void SavedTournamentPublishesItsFeedWithTheEventsRoundsAndScores()
        {
            EventRunTests.View view = new EventRunTests.View();
            EventPresenter pres = RunPools(view);
            long tid = pres.Event.ParentTournament.ID;
            Feed feed;
            // The presenter is disposed once the feed is saved; the publish under test happens
            // later, at the tournament file save.
            using (FeedConfigPresenter fp = Config(tid))
            {
                feed = fp.CreateFeed("Main");
                feed.OmittedItems = FeedItemType.PoolScores;
                feed.AnnouncementMessage = "Finals on strip 1";
                feed.AnnouncementPriority = Priority.High;
                fp.SaveChanges();
            }
            // This bout is scored after the feed was saved, so its score can only appear if saving
            // the tournament file republishes the feed.
            PoolBout b = ((PoolRound)pres.Event.CurrentRound).Pools.First().Bouts.Last();
            b.SetScore(b.Competitor2, 4, 1, true);
            pres.UnitOfWork.Save();

            MainWindowPresenter main = new MainWindowPresenter(view);
            main.OpenTournament(tid);
            // The tournament file is written into m_root next to the Feed folders, and this save
            // is what publishes the feed.
            main.SaveTournamentFile(Path.Combine(m_root, "t.vtx"));

            Assert.Equal("Main", Config(tid).Feeds.Single().ToString());
            XElement index = Published(feed, "index.xml").Root;
            Assert.Equal(pres.EventID.ToString(), index.Descendants(kNs + "Event").Single().Attribute("ID").Value);
            XElement ev = Published(feed, "FTEvent" + pres.EventID + ".xml").Root;
            Assert.Equal("Pool", ev.Descendants(kNs + "Round").Single().Attribute("Type").Value);
            // Blank values are dropped, leaving only scored bouts. The first bout's Competitor1
            // won 5-2, giving V5 and D2. The last bout's Competitor2 won 4-1, giving V4 and D1.
            // Sorted, that is D1, D2, V4, V5.
            string[] scores = ev.Descendants(kNs + "Score").Select(s => (string)s.Attribute("Value")).Where(v => v != "").ToArray();
            Assert.Equal(new[] { "D1", "D2", "V4", "V5" }, scores.OrderBy(s => s));
            XElement fd = Published(feed, "feed.xml").Root;
            // Only PoolScores was omitted, so it should be the only Item marked Show="false".
            Assert.Equal(new[] { "PoolScores" }, fd.Descendants(kNs + "Item").Where(i => (string)i.Attribute("Show") == "false").Select(i => (string)i.Attribute("Type")));
            XElement ann = fd.Element(kNs + "Announcement");
            Assert.Equal("Finals on strip 1", ann.Value);
            Assert.Equal("High", (string)ann.Attribute("Priority"));
        }

        [Fact]
        public void DisplayOptionsShapeTheSnapshotsAndLeftOutEventsAndDeletedFeedsGo()
        {
            EventPresenter pres = RunPools(new EventRunTests.View());
            FeedConfigPresenter fp = Config(pres.Event.ParentTournament.ID);
            Feed feed = fp.CreateFeed("Main");
            feed.DisplayOptions = FeedDisplayOption.Country;
            fp.SaveChanges();
            XElement ev = Published(feed, "FTEvent" + pres.EventID + ".xml").Root;
            Assert.Contains(ev.Descendants(), e => e.Attribute("Country") != null);
            Assert.DoesNotContain(ev.Descendants(), e => e.Attribute("Club") != null);
            // Without PoolStripAssignments the Strip attribute is still written, but empty.
            Assert.Equal("", ev.Descendants(kNs + "Pool").First().Attribute("Strip").Value);

            feed.DisplayOptions = FeedDisplayOption.Club | FeedDisplayOption.PoolStripAssignments;
            // Removing the tournament's only event and saving must delete that event's file and
            // empty the index, not just stop updating them.
            feed.RemoveEvent(fp.Events.Single());
            fp.SaveChanges();
            string dir = Path.Combine(m_root, "Feed" + feed.ID);
            Assert.False(File.Exists(Path.Combine(dir, "FTEvent" + pres.EventID + ".xml")));
            Assert.Empty(Published(feed, "index.xml").Root.Descendants(kNs + "Event"));

            // Deleting the feed removes its whole folder as well as the stored feed.
            fp.DeleteFeed(feed);
            fp.SaveChanges();
            Assert.False(Directory.Exists(dir));
            Assert.Empty(Config(pres.Event.ParentTournament.ID).Feeds);
        }

        [Fact]
        public void EditFeedFormRefusesABlankNameAndKeepsOnlyWhatItOffers()
        {
            EventPresenter pres = RunPools(new EventRunTests.View());
            FeedConfigPresenter fp = Config(pres.Event.ParentTournament.ID);
            Feed feed = new Feed
            {
                Name = "Main", ParentTournament = new Tournament { Authority = new Authority { Abbreviation = "FIE" } },
                OmittedItems = FeedItemType.PoolScores | FeedItemType.CurrentRoundSeedings,
                DisplayOptions = FeedDisplayOption.Division | FeedDisplayOption.Rating | FeedDisplayOption.Club
            };
            DialogResult result = DialogResult.None;
            string warned = null;
            // The form is made and clicked on the UI thread; results are copied to locals and
            // asserted afterwards.
            TestEnv.OnUiThread(() =>
            {
                using (EditFeedForm form = new EditFeedForm(fp, feed))
                {
                    form.Show();
                    TextBox name = (TextBox)form.Controls.Find("txtFeedName", true).Single();
                    Button ok = (Button)form.Controls.Find("butOk", true).Single();
                    // A name of spaces only counts as blank: the OK click shows a warning and
                    // leaves DialogResult at None, so the form stays open.
                    name.Text = "  ";
                    // The timer is disposed right after this click, so the second OK click is
                    // expected to close the form without any message box.
                    using (CloseMessageBoxes(t => warned = t))
                        ok.PerformClick();
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    name.Text = "Finals";
                    ((CheckedListBox)form.Controls.Find("lbEvents", true).Single()).SetItemChecked(0, true);
                    ok.PerformClick();
                    result = form.DialogResult;
                }
            });
            Assert.Equal(ValneTix.UI.Properties.Strings.EditFeedForm_FeedName, warned);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Finals", feed.Name);
            // Of the flags set on the feed, only PoolScores and Club survive OK;
            // CurrentRoundSeedings, Division and Rating are cleared by the form.
            Assert.Equal(FeedItemType.PoolScores, feed.OmittedItems);
            Assert.Equal(FeedDisplayOption.Club, feed.DisplayOptions);
            Assert.Equal(new[] { pres.EventID }, feed.Events.Select(e => e.ID));
        }

        [Fact]
        public void FailedPublishIsShownAndTheSaveGoesOn()
        {
            EventPresenter pres = RunPools(new EventRunTests.View());
            using (FeedConfigPresenter fp = Config(pres.Event.ParentTournament.ID))
            {
                fp.CreateFeed("Main");
                fp.SaveChanges();
            }
            // Makes sure m_root exists before the tournament file is written into it.
            Directory.CreateDirectory(m_root);
            // The publish folder is pointed at the same path the tournament file is saved to, so
            // publishing into it fails while the file save itself can succeed.
            TestEnv.SetPreference("LiveResults", "PublishFolder", Path.Combine(m_root, "t.vtx"));
            string shown = null;
            TestEnv.OnUiThread(() =>
            {
                using (MainWindow w = new MainWindow("", false))
                {
                    w.Presenter.OpenTournament(pres.Event.ParentTournament.ID);
                    using (CloseMessageBoxes(t => shown = t))
                        w.Presenter.SaveTournamentFile(Path.Combine(m_root, "t.vtx"));
                }
            });
            // StartsWith allows detail to follow the localized error text in the message.
            Assert.StartsWith(ValneTix.UI.Properties.Strings.MainWindow_PublishError, shown);
            // The tournament file exists even though publishing failed, so the error did not stop
            // the save.
            Assert.True(File.Exists(Path.Combine(m_root, "t.vtx")));
        }
    }
}
