using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Runs an event from its tab: the event's commands (start, next round, finish, abort,
    /// unfinish, seeding, format, time marks, notes, name, round referees, competitors). It works
    /// on the main window's unit of work, which the round presenters share through it; they call
    /// UpdateEventViewCommand when their round's state changes.
    /// </summary>
    public class EventPresenter
    {
        private readonly long m_eventID;
        private readonly IEventView m_view;
        private readonly MainWindowPresenter m_mwPres;

        public EventPresenter(long eventID, IEventView view, MainWindowPresenter mwPres)
        {
            m_eventID = eventID;
            m_view = view;
            m_mwPres = mwPres;
        }

        public long EventID
        {
            get { return m_eventID; }
        }

        /// <summary>
        /// The main window's unit of work.
        /// </summary>
        public IUnitOfWork UnitOfWork
        {
            get { return m_mwPres.UnitOfWork; }
        }

        /// <summary>
        /// The event, as the unit of work holds it.
        /// </summary>
        public FencingEvent Event
        {
            get { return new Repository<FencingEvent>().GetByID(UnitOfWork, m_eventID); }
        }

        /// <summary>
        /// True once the event's first round has started.
        /// </summary>
        public static bool IsEventStarted(FencingEvent ev)
        {
            return ev.IsStarted;
        }

        /// <summary>
        /// True once the event has its results round.
        /// </summary>
        public static bool IsEventFinished(FencingEvent ev)
        {
            return ev.IsFinished;
        }

        /// <summary>
        /// Shows the event as the unit of work holds it.
        /// </summary>
        public void UpdateEventViewCommand()
        {
            try
            {
                m_view.UpdateView(UnitOfWork, Event);
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
            }
        }
    }
}
