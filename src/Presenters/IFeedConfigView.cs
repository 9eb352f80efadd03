using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The feed list of a tournament (FeedConfigForm) as its presenter sees it.
    /// </summary>
    public interface IFeedConfigView
    {
        /// <summary>
        /// Lets the user edit the feed (EditFeedForm); true when it was changed and saved.
        /// </summary>
        bool EditFeed(Feed f);
    }
}
