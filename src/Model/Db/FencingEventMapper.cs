/*
 * Saves a fencing event as one FencingEvent row under its tournament; when a row is read back, the
 * subclass is chosen from the EventType column. An optional seeding strategy is flattened into the
 * Seed* columns. The type column decides whether a strategy object exists, and the other seed
 * setters fill it only when it does. Rounds and competitors are owned lists keyed by
 * FencingEventID, while time marks and FIE change records go into the EventTimeMark and
 * EventFIEChange value tables. The registry lists this mapper after those of tournaments,
 * authorities, age limits and point lists.
 */
using System;
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps FencingEvent (an IndividualEvent or a TeamEvent, told by the EventType column) to the
    /// FencingEvent table, owned by its tournament; its seeding strategy is kept in the Seed*
    /// columns and its rounds in the EventRound table.
    /// </summary>
    internal class FencingEventMapper : EntityMapper<FencingEvent>
    {
        public FencingEventMapper()
            : base("FencingEvent", e => e.ID, (e, id) => e.ID = id)
        {
            Reference<Tournament>("TournamentID", e => e.ParentTournament, (e, v) => e.ParentTournament = v);
            // The kind of event is told by the class; Create reads it back.
            Column("EventType", e => e.Type, (e, v) => { });
            Column("TeamType", e => e.TeamType, (e, v) => e.TeamType = v);
            Reference<Authority>("AuthorityID", e => e.Authority, (e, v) => e.Authority = v);
            Column("AltName", e => e.AltName, (e, v) => e.AltName = v);
            Column("Weapon", e => e.Weapon, (e, v) => e.Weapon = v);
            Column("GenderMix", e => e.GenderMix, (e, v) => e.GenderMix = v);
            Reference<AgeLimit>("AgeLimitID", e => e.AgeLimit, (e, v) => e.AgeLimit = v);
            Column("RatingLevel", e => e.RatingLevel, (e, v) => e.RatingLevel = v);
            Column("Wheelchair", e => e.Wheelchair, (e, v) => e.Wheelchair = v);
            Column("DateAndTime", e => e.DateAndTime, (e, v) => e.DateAndTime = v);
            // Stored as whole minutes, and the cast drops any fraction, so 90.5 minutes is saved
            // as 90 and reloads as exactly 90.
            Column("RegDurationMinutes", e => (int)e.RegDuration.TotalMinutes, (e, v) => e.RegDuration = TimeSpan.FromMinutes(v));
            Column("EntryFee", e => e.EntryFee, (e, v) => e.EntryFee = v);
            Column("EventClassification", e => e.EventClassification, (e, v) => e.EventClassification = v);
            Column("Notes", e => e.Notes, (e, v) => e.Notes = v);
            Column("FormatID", e => e.FormatID, (e, v) => e.FormatID = v);
            Column("AutoFormat", e => e.AutoFormat, (e, v) => e.AutoFormat = v);
            Column("QualRuleID", e => e.QualRuleID, (e, v) => e.QualRuleID = v);
            Column("YouthCircuit", e => e.IsYouthCircuit, (e, v) => e.IsYouthCircuit = v);
            Column("Championship", e => e.Championship, (e, v) => e.Championship = v);
            Column("ScratchExcluded", e => e.ScratchExcluded, (e, v) => e.ScratchExcluded = v);
            Column("UseAflRules", e => e.UseAflRules, (e, v) => e.UseAflRules = v);

            // The seeding strategy: no type means none; the type column (read before the
            // references) makes the strategy that the list and event references then fill.
            Column("SeedStrategyType", e => e.SeedStrategy == null ? (SeedStrategyType?)null : e.SeedStrategy.SeedStratType,
                   (e, v) => e.SeedStrategy = v.HasValue ? new SeedStrategy(v.Value) : null);
            // Written as 0 when there is no strategy, and ignored on load unless SeedStrategyType
            // has already made one.
            Column("SeedNumToProtect", e => e.SeedStrategy == null ? 0 : e.SeedStrategy.NumToProtect,
                   (e, v) => { if (e.SeedStrategy != null) e.SeedStrategy.NumToProtect = v; });
            // With no strategy, no list is written, and a loaded list is dropped.
            Reference<PointList>("SeedPrimaryListID", e => e.SeedStrategy == null ? null : e.SeedStrategy.PrimaryPointList,
                                 (e, v) => { if (e.SeedStrategy != null) e.SeedStrategy.PrimaryPointList = v; });
            Reference<PointList>("SeedSecondaryListID", e => e.SeedStrategy == null ? null : e.SeedStrategy.SecondaryPointList,
                                 (e, v) => { if (e.SeedStrategy != null) e.SeedStrategy.SecondaryPointList = v; });
            // A reference back into the FencingEvent table itself: the event this one seeds from.
            Reference<FencingEvent>("SeedFromEventID", e => e.SeedStrategy == null ? null : e.SeedStrategy.SeedFromEvent,
                                    (e, v) => { if (e.SeedStrategy != null) e.SeedStrategy.SeedFromEvent = v; });

            OwnedList<Round>("FencingEventID", e => e.Rounds, (r, e) => r.ParentEvent = e);

            // Registration: check-in closed, the time marks and the competitors.
            Column("RegistrationClosed", e => e.IsRegistrationClosed, (e, v) => e.IsRegistrationClosed = v);
            // Each time mark is a MarkTime and MarkText pair with no id of its own, stored in
            // EventTimeMark under the event's id.
            RowMapper<TimeMark> timeMarks = new RowMapper<TimeMark>()
                .Column("MarkTime", m => m.Time, (m, v) => m.Time = v)
                .Column("MarkText", m => m.Text, (m, v) => m.Text = v);
            ValueList("EventTimeMark", "FencingEventID", e => e.TimeMarks, timeMarks);
            // Competitors are owned rows keyed by FencingEventID, and loading points each one back
            // at this event.
            OwnedList<Competitor>("FencingEventID", e => e.CompetitorList, (c, e) => c.ParentEvent = e);

            // Running the event: the changes put on record under FIE rules.
            RowMapper<FIEChange> fieChanges = new RowMapper<FIEChange>()
                .Column("ChangeType", c => c.ChangeType, (c, v) => c.ChangeType = v)
                .Column("ChangeTime", c => c.Time, (c, v) => c.Time = v)
                .Column("Changes", c => c.Changes, (c, v) => c.Changes = v)
                .Column("Reason", c => c.Reason, (c, v) => c.Reason = v);
            // Each FIE change row holds its type, time, changes and reason, keyed by the event's
            // id.
            ValueList("EventFIEChange", "FencingEventID", e => e.FIEChanges, fieChanges);
        }

        public override string DefaultOrder
        {
            // Events are listed by scheduled time, with ID ordering those that start together.
            get { return "DateAndTime, ID"; }
        }

        /// <summary>
        /// This builds the empty object for a row, so it reads EventType straight from the raw row:
        /// Team gives a TeamEvent and any other value gives an IndividualEvent. The row must hold
        /// an EventType entry.
        /// </summary>
        protected override FencingEvent Create(IDictionary<string, object> row)
        {
            EventType type = (EventType)DbValue.FromDb(row["EventType"], typeof(EventType));
            if (type == EventType.Team)
                return new TeamEvent();
            return new IndividualEvent();
        }
    }
}
