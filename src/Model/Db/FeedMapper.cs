/*
 * Saves a live results feed as a Feed row under its tournament, with its display settings and an
 * announcement. The events it publishes are stored as FeedEvent rows under FeedID.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Feed to the Feed table, owned by its tournament, with the events it publishes in
    /// FeedEvent.
    /// </summary>
    internal class FeedMapper : EntityMapper<Feed>
    {
        public FeedMapper()
            : base("Feed", f => f.ID, (f, id) => f.ID = id)
        {
            Reference<Tournament>("TournamentID", f => f.ParentTournament, (f, v) => f.ParentTournament = v);
            Column("Name", f => f.Name, (f, v) => f.Name = v);
            Column("OmittedItems", f => f.OmittedItems, (f, v) => f.OmittedItems = v);
            Column("DisplayOptions", f => f.DisplayOptions, (f, v) => f.DisplayOptions = v);
            Column("AnnouncementMessage", f => f.AnnouncementMessage, (f, v) => f.AnnouncementMessage = v);
            Column("AnnouncementPriority", f => f.AnnouncementPriority, (f, v) => f.AnnouncementPriority = v);
            Column("AnnouncementOffTime", f => f.AnnouncementOffTime, (f, v) => f.AnnouncementOffTime = v);
            // The untyped parent is cast to Feed here, and its events are wrapped in a
            // ReferenceItemList whose row mapper is given the FencingEventID column.
            ValueLists.Add(new ValueListMap("FeedEvent", "FeedID", f => new ReferenceItemList<FencingEvent>(((Feed)f).Events),
                                            ReferenceItemList<FencingEvent>.Mapper("FencingEventID")));
        }
    }
}
