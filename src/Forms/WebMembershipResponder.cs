using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.DBSync;
using ValneTix.Model.Repository;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The user's side of a membership check: reports the service out of reach, asks the sync
    /// mode once (SelectDBSyncModeForm), lets the user pick the member record among several
    /// (MatchWebPersonForm) and resolve differing person and club fields by hand (SyncPersonForm,
    /// SyncClubForm), and shows the check's log.
    /// </summary>
    public class WebMembershipResponder : IMembershipResponder
    {
        private ObjectSyncMode? m_mode;

        public void OnServiceOffline(string reason)
        {
            UIUtil.ShowError(Strings.WebMembershipResponder_UnableToConnect + (string.IsNullOrEmpty(reason) ? "" : "\n" + reason),
                             "MembershipCheck");
        }

        public ObjectSyncMode GetSyncMode()
        {
            if (!m_mode.HasValue)
            {
                using (SelectDBSyncModeForm form = new SelectDBSyncModeForm())
                {
                    form.ShowDialog();
                    m_mode = form.GetSyncMode();
                }
            }
            return m_mode.Value;
        }

        public bool MatchPerson(Person per, IList<ExternalPerson> matches, out ExternalPerson match)
        {
            using (MatchWebPersonForm form = new MatchWebPersonForm(per, matches))
            {
                bool ok = form.ShowDialog() == DialogResult.OK;
                match = ok ? form.MatchedPerson : null;
                return ok;
            }
        }

        public bool ResolvePerson(IUnitOfWork uow, Person per, ExternalPerson extPer, IList<PersonSyncFields> fields,
                                  PersonSynchronizer perSync, IDictionary<long, FencingClub> clubMap)
        {
            using (SyncPersonForm form = new SyncPersonForm(uow, per, extPer, fields, perSync, clubMap))
                return form.ShowDialog() == DialogResult.OK;
        }

        public bool ResolveClub(IUnitOfWork uow, FencingClub club, ExternalClub extClub, IList<ClubSyncFields> fields)
        {
            using (SyncClubForm form = new SyncClubForm(uow, club, extClub, fields))
                return form.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Shows the log lines of the check of the event's fencers.
        /// </summary>
        public void ShowSyncLog(IEnumerable<string> log, FencingEvent ev)
        {
            UIUtil.ShowStringListForm(string.Format(Strings.WebMembershipResponder_LogTitle, ev == null ? "" : EventNameBuilder.Build(ev)),
                                      log.ToList(), false, true);
        }
    }
}
