/*
 * Declares how a Tournament is stored in its table. It has plain columns, a reference to its
 * authority by id, owned lists of child objects kept in their own tables and linked by
 * TournamentID, and two value lists of rows without an id of their own. The registrations are kept
 * by the EntityMapper base, and the unit of work reads them to build its SQL for loading and
 * saving. Each owned-list registration also gives the child a back link to its tournament.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Tournament to the Tournament table. Its events, referees and point lists are owned lists
    /// keyed by TournamentID.
    /// </summary>
    internal class TournamentMapper : EntityMapper<Tournament>
    {
        public TournamentMapper()
            : base("Tournament", t => t.ID, (t, id) => t.ID = id)
        {
            Column("Name", t => t.Name, (t, v) => t.Name = v);
            Column("Location", t => t.Location, (t, v) => t.Location = v);
            Column("StartDate", t => t.StartDate, (t, v) => t.StartDate = v);
            Column("EndDate", t => t.EndDate, (t, v) => t.EndDate = v);
            // Stored as the authority's id in AuthorityID and read back as the Authority object
            // with that id.
            Reference<Authority>("AuthorityID", t => t.Authority, (t, v) => t.Authority = v);
            Column("Hidden", t => t.Hidden, (t, v) => t.Hidden = v);
            Column("Notes", t => t.Notes, (t, v) => t.Notes = v);
            Column("BoutCommitteeChair", t => t.BoutCommitteeChair, (t, v) => t.BoutCommitteeChair = v);
            Column("BoutCommitteeStaff", t => t.BoutCommitteeStaff, (t, v) => t.BoutCommitteeStaff = v);
            Column("RefereeAssigners", t => t.RefereeAssigners, (t, v) => t.RefereeAssigners = v);
            Column("RegFee", t => t.RegFee, (t, v) => t.RegFee = v);

            // Owned children live in their own tables, joined by TournamentID. The setter gives
            // each child its parent when it is loaded and before it is saved. A child taken out of
            // one of these lists is deleted at the next save.
            OwnedList<FencingEvent>("TournamentID", t => t.Events, (e, t) => e.ParentTournament = t);
            OwnedList<Referee>("TournamentID", t => t.Referees, (r, t) => r.ParentTournament = t);
            OwnedList<PointList>("TournamentID", t => t.PointLists, (p, t) => p.ParentTournament = t);
            MapRegistration();
            // Live results feeds.
            OwnedList<Feed>("TournamentID", t => t.Feeds, (f, t) => f.ParentTournament = t);
        }

        // Registration: fees and notes of the fencers, and the log of changes to
        // people.
        private void MapRegistration()
        {
            RowMapper<TournamentRegistration> regs = new RowMapper<TournamentRegistration>()
                .Reference<Person>("PersonID", r => r.Person, (r, v) => r.Person = v)
                .Column("FeePaid", r => r.FeePaid, (r, v) => r.FeePaid = v)
                .Column("Notes", r => r.Notes, (r, v) => r.Notes = v);
            // Registration rows are matched to their tournament by TournamentID and keep their
            // list order. When any item changes, the whole list for that tournament is deleted and
            // written again.
            ValueList("TournamentRegistration", "TournamentID", t => t.Registrations, regs);
            RowMapper<PersonChange> changes = new RowMapper<PersonChange>()
                .Reference<Person>("PersonID", c => c.Person, (c, v) => c.Person = v)
                .Column("Field", c => c.Field, (c, v) => c.Field = v)
                .Column("OldValue", c => c.OldValue, (c, v) => c.OldValue = v)
                .Column("NewValue", c => c.NewValue, (c, v) => c.NewValue = v)
                .Column("ChangeTime", c => c.ChangeTime, (c, v) => c.ChangeTime = v);
            // The log of person changes is a value list as well, so it is rewritten whole when it
            // changes and read back in the order it was stored.
            ValueList("PersonChange", "TournamentID", t => t.PersonChanges, changes);
        }

        public override string DefaultOrder
        {
            // Newest start date first. ID breaks ties, so tournaments with the same start date
            // always come in the same order. It is used whenever a query gives no order of its
            // own.
            get { return "StartDate DESC, ID"; }
        }
    }
}
