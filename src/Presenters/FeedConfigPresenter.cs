using System.Collections.Generic;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.LiveResults;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The live results feeds of a tournament (FeedConfigForm, EditFeedForm): adds, edits and
    /// deletes them on a unit of work of its own. Each save publishes the tournament's feeds
    /// again, and a deleted feed's folder is taken away.
    /// </summary>
    public class FeedConfigPresenter : UowPresenter
    {
        private readonly IFeedConfigView m_view;
        private readonly Tournament m_tourn;
        private readonly List<Feed> m_deleted = new List<Feed>();

        public FeedConfigPresenter(IFeedConfigView view, long tournID)
            : base(null)
        {
            m_view = view;
            m_tourn = IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID);
            if (m_tourn == null)
                throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
        }

        /// <summary>
        /// The tournament's feeds, in the order they were made.
        /// </summary>
        public List<Feed> Feeds
        {
            get { return m_tourn.Feeds; }
        }

        /// <summary>
        /// The events a feed may publish: the tournament's.
        /// </summary>
        public List<FencingEvent> Events
        {
            get { return m_tourn.Events; }
        }

        /// <summary>
        /// A new feed of the tournament with the name, publishing all its events; null for a
        /// blank name. It is stored at the next SaveChanges.
        /// </summary>
        public Feed CreateFeed(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;
            Feed f = new Feed { Name = name.Trim(), ParentTournament = m_tourn };
            foreach (FencingEvent ev in m_tourn.Events)
                f.AddEvent(ev);
            m_tourn.Feeds.Add(f);
            return f;
        }

        /// <summary>
        /// Lets the user edit the feed; true when it was changed.
        /// </summary>
        public bool EditFeed(Feed f)
        {
            return m_view.EditFeed(f);
        }

        /// <summary>
        /// Takes the feed out of the tournament; it is deleted at the next SaveChanges.
        /// </summary>
        public void DeleteFeed(Feed f)
        {
            if (m_tourn.Feeds.Remove(f))
                m_deleted.Add(f);
        }

        /// <summary>
        /// Stores the feeds and publishes them (a failed publish is reported and not thrown).
        /// </summary>
        public void SaveChanges()
        {
            UnitOfWork.Save();
            foreach (Feed f in m_deleted)
                LiveResultPublisher.DeleteFeedFolder(f);
            m_deleted.Clear();
            LiveResultPublisher.Publish(m_tourn);
        }
    }
}
