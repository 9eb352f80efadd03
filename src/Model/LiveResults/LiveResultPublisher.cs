using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using log4net;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Model.LiveResults
{
    /// <summary>
    /// Publishes a tournament's live results feeds: each feed into its own folder (Feed{ID})
    /// under the publish folder a preference names, with a snapshot of each of its events, the
    /// index with each event's last publish time (when its snapshot last changed) and the
    /// feed's own file (feed.xml: the items it shows, its display options, its announcement).
    /// The serializer is the ILiveResultDataSerializer registered in IoC, one a publish. A failed
    /// publish is logged and raised as PublishFailed, and never thrown.
    /// </summary>
    public static class LiveResultPublisher
    {
        private const string kFeedFile = "feed.xml";
        private const string kEventFilePrefix = "FTEvent";

        private static readonly ILog s_log = LogManager.GetLogger("LiveResults");

        [FTPreference("LiveResults", "PublishFolder")]
        private static string s_publishFolder = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValneTix"), "LiveResults");

        /// <summary>
        /// When each event's snapshot last changed, by feed ID and event ID.
        /// </summary>
        private static readonly Dictionary<long, Dictionary<long, DateTime>> s_lastPublished = new Dictionary<long, Dictionary<long, DateTime>>();

        /// <summary>
        /// Raised when publishing failed; the program goes on.
        /// </summary>
        public static event Action<Exception> PublishFailed;

        /// <summary>
        /// The folder that holds the feeds' folders (the remote monitor serves it).
        /// </summary>
        public static string PublishFolder
        {
            get { return s_publishFolder; }
        }

        private static string GetFeedFolder(Feed f)
        {
            return Path.Combine(s_publishFolder, "Feed" + f.ID);
        }

        /// <summary>
        /// Publishes every feed of the tournament; false (after PublishFailed) when it failed.
        /// </summary>
        public static bool Publish(Tournament t)
        {
            if (t == null || t.Feeds.Count == 0)
                return true;
            return Guard(delegate
            {
                foreach (Feed f in t.Feeds)
                    PublishFeed(f);
            });
        }

        /// <summary>
        /// Takes away the folder of a deleted feed.
        /// </summary>
        public static bool DeleteFeedFolder(Feed f)
        {
            return Guard(delegate
            {
                string dir = GetFeedFolder(f);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
                lock (s_lastPublished)
                    s_lastPublished.Remove(f.ID);
            });
        }

        private static bool Guard(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                s_log.Error("Publishing the live results failed", ex);
                Action<Exception> handler = PublishFailed;
                if (handler != null)
                    handler(ex);
                return false;
            }
        }

        private static void PublishFeed(Feed f)
        {
            string dir = GetFeedFolder(f);
            Directory.CreateDirectory(dir);
            Version ver = typeof(LiveResultPublisher).Assembly.GetName().Version;
            ILiveResultDataSerializer serializer = IoC.Resolve<ILiveResultDataSerializer>();
            List<string> flagCodes = new List<string>();
            Dictionary<long, DateTime> times;
            lock (s_lastPublished)
            {
                if (!s_lastPublished.TryGetValue(f.ID, out times))
                    s_lastPublished[f.ID] = times = new Dictionary<long, DateTime>();
            }

            foreach (FencingEvent ev in f.Events)
            {
                string file = Path.Combine(dir, kEventFilePrefix + ev.ID + ".xml");
                byte[] old = File.Exists(file) ? File.ReadAllBytes(file) : null;
                serializer.SerializeEvent(ev, dir, ver, flagCodes,
                    f.HasOption(FeedDisplayOption.Club), f.HasOption(FeedDisplayOption.Division), f.HasOption(FeedDisplayOption.Country),
                    f.HasOption(FeedDisplayOption.PoolStripAssignments), f.HasOption(FeedDisplayOption.PoolTimes));
                if (old == null || !times.ContainsKey(ev.ID) || !old.SequenceEqual(File.ReadAllBytes(file)))
                    times[ev.ID] = DateTime.Now;
            }

            // Snapshots of events the feed no longer publishes go.
            HashSet<string> current = new HashSet<string>(f.Events.Select(ev => kEventFilePrefix + ev.ID + ".xml"), StringComparer.OrdinalIgnoreCase);
            foreach (string file in Directory.GetFiles(dir, kEventFilePrefix + "*.xml"))
            {
                if (!current.Contains(Path.GetFileName(file)))
                    File.Delete(file);
            }

            serializer.SerializeIndex(f.ParentTournament, f.Events, times, dir, ver);
            WriteFeedFile(f, Path.Combine(dir, kFeedFile), flagCodes);
        }

        /// <summary>
        /// What the snapshots leave to the feed: the items it shows or leaves out, its display
        /// options, the flags of the countries shown and the announcement (while it is on).
        /// </summary>
        private static void WriteFeedFile(Feed f, string path, List<string> flagCodes)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                w.WriteStartElement("Feed", "http://www.valnetix.com");
                w.WriteAttributeString("Name", f.Name);
                w.WriteStartElement("Items");
                foreach (FeedItemType item in Enum.GetValues(typeof(FeedItemType)))
                {
                    if (item == FeedItemType.None || item == FeedItemType.All)
                        continue;
                    w.WriteStartElement("Item");
                    w.WriteAttributeString("Type", item.ToString());
                    w.WriteAttributeString("Show", XmlConvert.ToString(f.Shows(item)));
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                w.WriteStartElement("DisplayOptions");
                foreach (FeedDisplayOption opt in Enum.GetValues(typeof(FeedDisplayOption)))
                {
                    if (opt == FeedDisplayOption.None)
                        continue;
                    w.WriteStartElement("Option");
                    w.WriteAttributeString("Name", opt.ToString());
                    w.WriteAttributeString("Show", XmlConvert.ToString(f.HasOption(opt)));
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                w.WriteStartElement("Flags");
                foreach (string code in flagCodes)
                {
                    w.WriteStartElement("Flag");
                    w.WriteAttributeString("Country", code);
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                if (f.Shows(FeedItemType.Announcements) && !string.IsNullOrWhiteSpace(f.AnnouncementMessage)
                    && f.AnnouncementOffTime > DateTime.Now)
                {
                    w.WriteStartElement("Announcement");
                    w.WriteAttributeString("Priority", f.AnnouncementPriority.ToString());
                    w.WriteAttributeString("OffTime", XmlConvert.ToString(f.AnnouncementOffTime, XmlDateTimeSerializationMode.Local));
                    w.WriteString(f.AnnouncementMessage);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }
    }
}
