/*
 * Each Set command reads one value from the view and compares it with the event's value, then
 * assigns and saves only when the two differ. Rating level, age limit, gender mix, date and time
 * go through SaveAndCheckEligibility, which lists the entered fencers who no longer qualify after
 * a successful save. The other settings only save. Save catches FTDatabaseException and shows it;
 * it redraws the event view only when the save succeeded. The event and unit of work are taken
 * from the EventPresenter on every call, so commands always act on its current event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The registration round's settings: each command reads one value from the view and, when
    /// it differs from the event's, keeps it on the event, saves and shows the event again. The
    /// view fires the commands again when it is updated, so unchanged values are ignored.
    /// </summary>
    public class RegRoundPresenter
    {
        private readonly IRegRoundView m_view;
        /// <summary>
        /// Supplies the current event and unit of work to every command, and redraws the event view
        /// after a save or refresh.
        /// </summary>
        private readonly EventPresenter m_evPres;

        public RegRoundPresenter(IRegRoundView view, EventPresenter evPres)
        {
            m_view = view;
            m_evPres = evPres;
        }

        /// <summary>
        /// The age limits an event under the authority may take, youngest first (those New Event
        /// offers).
        /// </summary>
        public IList<AgeLimit> GetAgeLimits(IUnitOfWork uow, Authority auth)
        {
            return IoC.Resolve<IAgeLimitRepository>().GetForAuthority(uow, auth);
        }

        public void SetUsfaEventLevelCommand()
        {
            FencingEvent ev = m_evPres.Event;
            UsfaEventLevel level = m_view.GetUsfaEventLevel();
            if (ev.RatingLevel == level)
                return;
            ev.RatingLevel = level;
            SaveAndCheckEligibility(ev);
        }

        public void SetEventAgeLimitCommand()
        {
            FencingEvent ev = m_evPres.Event;
            AgeLimit al = m_view.GetEventAgeLimit();
            if (ev.AgeLimit == al)
                return;
            ev.AgeLimit = al;
            // Youth circuit events are Y14, Y12 and Y10 events only.
            if (al == null || (al.Abbreviation != "Y14" && al.Abbreviation != "Y12" && al.Abbreviation != "Y10"))
                ev.IsYouthCircuit = false;
            SaveAndCheckEligibility(ev);
        }

        public void SetEventGenderMixCommand()
        {
            FencingEvent ev = m_evPres.Event;
            GenderMix gm = m_view.GetEventGender();
            if (ev.GenderMix == gm)
                return;
            SeedStrategy ss = ev.SeedStrategy;
            // Mixed is refused while the event seeds from a single-gender event. The view shows
            // the error and is redrawn from the unchanged event, and nothing is saved.
            if (gm == GenderMix.Mixed && ss != null && ss.SeedFromEvent != null && ss.SeedFromEvent.GenderMix != GenderMix.Mixed)
            {
                m_view.ShowQualGenderError();
                m_evPres.UpdateEventViewCommand();
                return;
            }
            ev.GenderMix = gm;
            SaveAndCheckEligibility(ev);
        }

        public void SetEventDateCommand()
        {
            FencingEvent ev = m_evPres.Event;
            // Takes only the date from the view and keeps the event's time of day, so an event set
            // at 14:30 stays at 14:30 on the new day.
            SetDateAndTime(ev, m_view.GetEventDate().Date + ev.DateAndTime.TimeOfDay);
        }

        public void SetEventTimeCommand()
        {
            FencingEvent ev = m_evPres.Event;
            // Keeps the event's date and replaces only the time of day, with the view's time.
            SetDateAndTime(ev, ev.DateAndTime.Date + m_view.GetEventTime().TimeOfDay);
        }

        public void SetRegDurationCommand()
        {
            FencingEvent ev = m_evPres.Event;
            TimeSpan dur = m_view.GetRegDuration();
            // A registration duration does not affect who may enter, so it only saves.
            if (ev.RegDuration == dur)
                return;
            ev.RegDuration = dur;
            Save();
        }

        public void SetEventFeeCommand()
        {
            FencingEvent ev = m_evPres.Event;
            float fee = m_view.GetEventFee();
            // The fees are compared as exact float values, so any difference in the value read
            // from the view saves again.
            if (ev.EntryFee == fee)
                return;
            ev.EntryFee = fee;
            Save();
        }

        public void SetSeedStrategyCommand()
        {
            FencingEvent ev = m_evPres.Event;
            SeedStrategy ss = m_view.GetSeedStrategy(m_evPres.UnitOfWork, ev);
            // Null means no strategy was chosen. A non-null strategy is assigned and saved without
            // comparing it with the current one.
            if (ss == null)
                return;
            ev.SeedStrategy = ss;
            Save();
        }

        public void SetEventFormatCommand()
        {
            FencingEvent ev = m_evPres.Event;
            bool bCancel;
            string formatID = m_view.GetEventFormat(ev.FormatID, out bCancel);
            // Cancel, or the same ID as before, leaves the event untouched. A null ID is stored as
            // an empty string.
            if (bCancel || formatID == ev.FormatID)
                return;
            ev.FormatID = formatID ?? "";
            Save();
        }

        public void SetAutoFormatCommand()
        {
            FencingEvent ev = m_evPres.Event;
            bool auto = m_view.GetAutoFormat();
            if (ev.AutoFormat == auto)
                return;
            ev.AutoFormat = auto;
            Save();
        }

        public void SetQualRuleCommand()
        {
            FencingEvent ev = m_evPres.Event;
            QualificationRule rule = m_view.GetQualRule();
            // No rule is stored as ID 0, which is also the value that keeps the youth circuit flag
            // as it is.
            int id = rule == null ? 0 : rule.ID;
            if (ev.QualRuleID == id)
                return;
            ev.QualRuleID = id;
            // A qualifier is no youth circuit event.
            if (id != 0)
                ev.IsYouthCircuit = false;
            Save();
        }

        public void SetYouthEventCommand()
        {
            FencingEvent ev = m_evPres.Event;
            bool youth = m_view.GetYouthEvent();
            if (ev.IsYouthCircuit == youth)
                return;
            ev.IsYouthCircuit = youth;
            Save();
        }

        /// <summary>
        /// Reads the tournament again for the check-in others did meanwhile (server mode) and
        /// shows the event.
        /// </summary>
        public void RefreshCheckInStatus()
        {
            try
            {
                // If the refresh fails, the error is shown and the view is not redrawn.
                IoC.Resolve<ITournamentRepository>().Refresh(m_evPres.UnitOfWork, m_evPres.Event.ParentTournament);
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
                return;
            }
            m_evPres.UpdateEventViewCommand();
        }

        private void SetDateAndTime(FencingEvent ev, DateTime when)
        {
            // Shared by the date and time commands. An unchanged moment neither saves nor checks
            // eligibility.
            if (ev.DateAndTime == when)
                return;
            ev.DateAndTime = when;
            SaveAndCheckEligibility(ev);
        }

        /// <summary>
        /// Saves, then lists the entered fencers the new settings don't admit.
        /// </summary>
        private void SaveAndCheckEligibility(FencingEvent ev)
        {
            // A failed save has already been shown to the user, so eligibility is not checked
            // against unsaved settings.
            if (!Save())
                return;
            // Gathers individual fencers and every team member, skipping null fencers. For
            // example, two individuals and one three-member team give up to five people to check.
            List<Person> fencers = ev.AllCompetitors.OfType<Individual>().Select(i => i.Fencer)
                .Concat(ev.AllCompetitors.OfType<Team>().SelectMany(t => t.TeamMembers.Select(m => m.Fencer)))
                .Where(p => p != null).ToList();
            Dictionary<Person, Eligibility> bad = EligibilityChecker.FindIneligible(ev, fencers);
            // The view is told only when at least one fencer fails the new settings.
            if (bad.Count > 0)
                m_view.ShowIneligibleFencers(bad);
        }

        private bool Save()
        {
            try
            {
                m_evPres.UnitOfWork.Save();
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
                return false;
            }
            // The view is redrawn only after a successful save, so a failed save leaves it showing
            // what the user entered.
            m_evPres.UpdateEventViewCommand();
            return true;
        }
    }
}
