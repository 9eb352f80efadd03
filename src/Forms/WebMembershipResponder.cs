// Stand-in for the user interface side of the membership web service check of the published
// program: it reports an unreachable service and shows the check's log. The published one also
// let the user resolve differences with the service (the DB sync forms); this one leaves that to
// the MembershipSync* preferences, which MembershipChecker applies.
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Shows what a MembershipChecker reports: the service out of reach, and the log of a check.
    /// </summary>
    public class WebMembershipResponder : IMembershipResponder
    {
        public void OnServiceOffline(string reason)
        {
            UIUtil.ShowError(Strings.WebMembershipResponder_UnableToConnect + "\n" + reason, "MembershipCheck");
        }

        /// <summary>
        /// Shows the log lines of the check of the event's fencers, when there are any.
        /// </summary>
        public void ShowSyncLog(IEnumerable<string> log, FencingEvent ev)
        {
            List<string> lines = log.ToList();
            if (lines.Count == 0)
                return;
            string title = "Membership Check" + (ev == null ? "" : ": " + EventNameBuilder.Build(ev));
            UIUtil.ShowStringListForm(title, lines, false, true);
        }
    }
}
