using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A live results feed of a tournament: the events it publishes, the items it leaves out,
    /// what it shows beside them and its announcement. Stored with the tournament; each feed is
    /// published into its own folder.
    /// </summary>
    public class Feed
    {
        public long ID { get; set; }
        public Tournament ParentTournament { get; set; }
        public string Name { get; set; } = "";

        /// <summary>
        /// The events the feed publishes, in the order they were added.
        /// </summary>
        public List<FencingEvent> Events { get; } = new List<FencingEvent>();

        public FeedItemType OmittedItems { get; set; }
        public FeedDisplayOption DisplayOptions { get; set; } = FeedDisplayOption.Club | FeedDisplayOption.PoolStripAssignments |
                                                                FeedDisplayOption.PoolTimes | FeedDisplayOption.RefereeAssignments;
        public string AnnouncementMessage { get; set; } = "";
        public Priority AnnouncementPriority { get; set; } = Priority.Medium;

        /// <summary>
        /// When the announcement stops being shown: by default the end of the day the feed was made.
        /// </summary>
        public DateTime AnnouncementOffTime { get; set; } = DateTime.Today.AddDays(1).AddMinutes(-1);

        public void AddEvent(FencingEvent ev)
        {
            if (!Events.Contains(ev))
                Events.Add(ev);
        }

        public void RemoveEvent(FencingEvent ev)
        {
            Events.Remove(ev);
        }

        /// <summary>
        /// True when the feed shows the item (its bit is not among the omitted items).
        /// </summary>
        public bool Shows(FeedItemType item)
        {
            return (OmittedItems & item) == FeedItemType.None;
        }

        public bool HasOption(FeedDisplayOption opt)
        {
            return (DisplayOptions & opt) == opt;
        }

        /// <summary>
        /// The feed's name: the feed list shows feeds by it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
