using System;
using System.Collections.Generic;
using System.IO;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Db;
using ValneTix.Model.LiveResults;
using ValneTix.Model.Repository;
using ValneTix.UI;
using ValneTix.UI.Properties;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The main window's presenter: it owns the main window's unit of work and the open
    /// tournament, and keeps the tournament in the database and in its tournament file.
    /// </summary>
    public class MainWindowPresenter : UowPresenter
    {
        /// <summary>
        /// The tournament that was open when the program last closed.
        /// </summary>
        [FTPreference("UI", "LastTournamentID")]
        private static long s_lastTournamentID = 0;

        private const string kTournFileExt = ".vtx";

        private readonly IMainView m_view;
        private Tournament m_tourn;
        private string m_tournFileName;

        public MainWindowPresenter(IMainView view)
            : base(null)
        {
            m_view = view;
        }

        /// <summary>
        /// The open tournament, or null.
        /// </summary>
        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        /// <summary>
        /// A tournament not yet stored, with the default name, today's date and the default
        /// authority.
        /// </summary>
        public Tournament CreateTournament()
        {
            Tournament t = new Tournament();
            t.Name = Strings.EditTournamentForm_DefaultTournName;
            t.Authority = IoC.Resolve<IAuthorityRepository>().GetByAbbr(UnitOfWork, UIPreferences.DefaultAuthAbbr);
            return t;
        }

        /// <summary>
        /// Stores a new tournament and opens it.
        /// </summary>
        public void AddTournament(Tournament t)
        {
            IoC.Resolve<ITournamentRepository>().Add(UnitOfWork, t);
            UnitOfWork.Save();
            SetTournament(t, null);
        }

        /// <summary>
        /// Opens a stored tournament.
        /// </summary>
        public void OpenTournament(long tournID)
        {
            SetTournament(IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID), null);
        }

        /// <summary>
        /// Opens the tournament that was open last time, if the preference asks for it and it is
        /// still stored.
        /// </summary>
        public void OpenLastTournament()
        {
            if (UIPreferences.LoadLastTournamentAtStart && s_lastTournamentID != 0)
                SetTournament(IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, s_lastTournamentID), null);
        }

        public void CloseTournament()
        {
            SetTournament(null, null);
        }

        /// <summary>
        /// Writes the whole open tournament, as stored, to a tournament file, which later saves
        /// reuse, then publishes its live results feeds (a failed publish is reported by
        /// LiveResultPublisher.PublishFailed and does not fail the save). It is read afresh: other
        /// forms' units of work may have changed what this one holds (a fencer renamed in the
        /// competitor list).
        /// </summary>
        public void SaveTournamentFile(string fileName)
        {
            using (IUnitOfWork uow = ValneTix.Model.Repository.UnitOfWork.Create())
            {
                Tournament t = IoC.Resolve<ITournamentRepository>().GetByID(uow, m_tourn.ID);
                TournamentFile.Save(uow, t, fileName);
                m_tournFileName = fileName;
                LiveResultPublisher.Publish(t);
            }
        }

        /// <summary>
        /// Loads a tournament file into the database and opens the tournament.
        /// </summary>
        public void LoadTournamentFile(string fileName)
        {
            SetTournament(TournamentFile.Load(UnitOfWork, fileName), fileName);
        }

        /// <summary>
        /// The file the open tournament is saved to: the last one used, or the default name in
        /// the tournaments folder.
        /// </summary>
        public string GetTournamentFileName()
        {
            if (m_tournFileName != null)
                return m_tournFileName;
            return Path.Combine(PathManager.TournamentsPath, SaveUtil.GetDefaultTournamentFilename(m_tourn) + kTournFileExt);
        }

        /// <summary>
        /// Reads the open tournament again, with the events that other forms added to it.
        /// </summary>
        public void RefreshTournament()
        {
            IoC.Resolve<ITournamentRepository>().Refresh(UnitOfWork, m_tourn);
        }

        /// <summary>
        /// The presenters of the events shown in their tabs, by event ID.
        /// </summary>
        private readonly Dictionary<long, EventPresenter> m_eventPresenters = new Dictionary<long, EventPresenter>();

        /// <summary>
        /// Keeps the presenter of an event tab (EventPresenter's constructor calls it), in place of
        /// one the event had before.
        /// </summary>
        public void AddEventPresenter(EventPresenter pres)
        {
            m_eventPresenters[pres.EventID] = pres;
        }

        /// <summary>
        /// Forgets the presenter of an event whose tab was closed.
        /// </summary>
        public void RemoveEventPresenter(long eventID)
        {
            m_eventPresenters.Remove(eventID);
        }

        /// <summary>
        /// Shows the event in its tab as the unit of work holds it.
        /// </summary>
        public void UpdateEventView(long eventID)
        {
            EventPresenter pres;
            if (m_eventPresenters.TryGetValue(eventID, out pres))
                pres.UpdateEventViewCommand();
        }

        /// <summary>
        /// Raised when an event was renamed, for the main window to show the new name.
        /// </summary>
        public event Action<FencingEvent> EventNameChanged;

        /// <summary>
        /// Tells the main window that the event was renamed.
        /// </summary>
        public void OnEventNameChanged(FencingEvent ev)
        {
            if (EventNameChanged != null)
                EventNameChanged(ev);
        }

        /// <summary>
        /// Keeps the notes, or the staff, edited on the open tournament.
        /// </summary>
        public void SaveTournament()
        {
            UnitOfWork.Save();
        }

        /// <summary>
        /// Deletes every tournament and person and restores the shipped data; the tournament
        /// must be closed first.
        /// </summary>
        public void ResetDatabase()
        {
            Database.Current.Reset();
            RenewUnitOfWork();
        }

        private void SetTournament(Tournament t, string fileName)
        {
            m_tourn = t;
            m_tournFileName = fileName;
            s_lastTournamentID = t == null ? 0 : t.ID;
        }
    }
}
