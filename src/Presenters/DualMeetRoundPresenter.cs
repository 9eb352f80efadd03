using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Runs a dual-meet round from its tab: the bouts' scores and fencers, each weapon's strip
    /// and referee, and the teams' timeouts. Each change is saved at once through the event's
    /// unit of work; RoundStateChanged tells the event when the round can be finished or no
    /// longer can.
    /// </summary>
    public class DualMeetRoundPresenter
    {
        private readonly IUnitOfWork m_uow;
        private readonly long m_eventID;
        private readonly long m_roundID;
        private readonly IDualMeetRoundView m_view;
        private bool m_canBeFinished;

        public DualMeetRoundPresenter(IUnitOfWork uow, long eventID, long roundID, IDualMeetRoundView view)
        {
            m_uow = uow;
            m_eventID = eventID;
            m_roundID = roundID;
            m_view = view;
            DualMeetRound dmr = Round;
            m_canBeFinished = dmr != null && dmr.CanBeFinished;
        }

        /// <summary>
        /// Raised after a change that made the round able to be finished, or no longer able.
        /// </summary>
        public event EventHandler RoundStateChanged;

        public long RoundID
        {
            get { return m_roundID; }
        }

        /// <summary>
        /// The round, read through the event so that its teams come with their members.
        /// </summary>
        public DualMeetRound Round
        {
            get
            {
                FencingEvent ev = new Repository<FencingEvent>().GetByID(m_uow, m_eventID);
                return ev == null ? null : ev.Rounds.FirstOrDefault(r => r.ID == m_roundID) as DualMeetRound;
            }
        }

        /// <summary>
        /// A finished round can't be changed.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                DualMeetRound dmr = Round;
                return dmr == null || dmr.Finished;
            }
        }

        /// <summary>
        /// Shows the round.
        /// </summary>
        public void UpdateView()
        {
            DualMeetRound dmr = Round;
            if (dmr != null)
                m_view.UpdateRound(m_uow, dmr);
        }

        /// <summary>
        /// Takes the scores the view holds for the bout. Returns false, changing nothing, when the
        /// round is finished or a score is out of range, so that the box is cleared.
        /// </summary>
        public bool OnScoreChanged(Weapon w, int encNum)
        {
            DualMeetEncounter enc = GetEncounter(w, encNum);
            if (enc == null || enc.ParentMatch.ParentRound.Finished)
                return false;

            int[] scores = m_view.GetScores(w, encNum);
            if (scores[0] == enc.HomeTouches && scores[1] == enc.AwayTouches)
                return true;
            if (!enc.SetScores(scores[0], scores[1]))
                return false;
            Save(enc.ParentMatch.ParentRound);
            return true;
        }

        /// <summary>
        /// The fencers of the home or away team who may fence bout encNum, and in current the one
        /// who does; null (no change allowed) when the round is finished or the bout complete.
        /// </summary>
        public EventFencer[] GetTeamFencers(bool home, Weapon w, int encNum, out EventFencer current)
        {
            current = null;
            DualMeetEncounter enc = GetEncounter(w, encNum);
            if (enc == null || enc.Completed || enc.ParentMatch.ParentRound.Finished)
                return null;
            DualMeetRound dmr = enc.ParentMatch.ParentRound;
            current = home ? enc.HomeFencer : enc.AwayFencer;
            return (home ? dmr.HomeTeam : dmr.AwayTeam).EventFencers.ToArray();
        }

        /// <summary>
        /// Puts the fencer in bout encNum and the later bouts of the same place not yet complete.
        /// </summary>
        public void ChangeFencer(Weapon w, int encNum, bool home, EventFencer ef)
        {
            DualMeetEncounter enc = GetEncounter(w, encNum);
            if (enc == null || ef == null || enc.ParentMatch.ParentRound.Finished)
                return;
            if (ef == (home ? enc.HomeFencer : enc.AwayFencer))
                return;
            enc.ParentMatch.SubstituteFencer(encNum, home, ef);
            Save(enc.ParentMatch.ParentRound);
        }

        public void SetStripNum(Weapon w, string strip)
        {
            DualMeetRound dmr = Round;
            DualMeetMatch match = dmr == null ? null : dmr.GetMatch(w);
            if (match == null || dmr.Finished || match.StripNum == strip)
                return;
            match.StripNum = strip ?? "";
            SaveOnly();
        }

        /// <summary>
        /// Chooses the weapon's referee among the tournament's (null: none).
        /// </summary>
        public void SetReferee(Weapon w, RefereeViewModel rvm)
        {
            DualMeetRound dmr = Round;
            DualMeetMatch match = dmr == null ? null : dmr.GetMatch(w);
            if (match == null || dmr.Finished)
                return;
            Referee r = rvm == null ? null : dmr.ParentEvent.ParentTournament.Referees.FirstOrDefault(x => x.ID == rvm.ID);
            if (r == match.Referee)
                return;
            match.Referee = r;
            SaveOnly();
        }

        /// <summary>
        /// The referees the weapon's match can have, with their ratings in the weapon: the
        /// round's, else the event's, else the tournament's, by name.
        /// </summary>
        public List<RefereeViewModel> GetRefereeViewModels(Weapon w, IRefereeNameBuilder nameBuilder)
        {
            DualMeetRound dmr = Round;
            if (dmr == null)
                return new List<RefereeViewModel>();
            FencingEvent ev = dmr.ParentEvent;
            List<Referee> refs = dmr.RoundRefs;
            if (refs.Count == 0)
                refs = ev.Rounds[0].RoundRefs;
            if (refs.Count == 0)
                refs = ev.ParentTournament.Referees;
            // A match's referee stays in the list even when no longer among them.
            IEnumerable<Referee> all = refs.Concat(dmr.Matches.Where(m => m.Referee != null && !refs.Contains(m.Referee)).Select(m => m.Referee));
            return all.Select(r => new RefereeViewModel(r, w, nameBuilder)).OrderBy(vm => vm.Name).ToList();
        }

        /// <summary>
        /// Sets the timeouts a team has taken (0-15).
        /// </summary>
        public void SetTimeouts(bool home, int num)
        {
            DualMeetRound dmr = Round;
            if (dmr == null || dmr.Finished)
                return;
            if (home)
                dmr.HomeTimeouts = num;
            else
                dmr.AwayTimeouts = num;
            SaveOnly();
        }

        private DualMeetEncounter GetEncounter(Weapon w, int encNum)
        {
            DualMeetRound dmr = Round;
            DualMeetMatch match = dmr == null ? null : dmr.GetMatch(w);
            return match == null ? null : match.GetEncounter(encNum);
        }

        /// <summary>
        /// Saves a change of the bouts, shows the round again and tells the event when the round's
        /// state changed.
        /// </summary>
        private void Save(DualMeetRound dmr)
        {
            bool couldFinish = m_canBeFinished;
            if (!SaveOnly())
                return;
            m_view.UpdateRound(m_uow, dmr);
            m_canBeFinished = dmr.CanBeFinished;
            if (couldFinish != m_canBeFinished && RoundStateChanged != null)
                RoundStateChanged(this, EventArgs.Empty);
        }

        private bool SaveOnly()
        {
            try
            {
                m_uow.Save();
                return true;
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
                return false;
            }
        }
    }
}
