using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Sets up a relay team match: which member of each team fences in which place (team A 1-3,
    /// team B 4-6, 0 the alternate, -1 not fencing), the sides, the strip and the referees 1-3
    /// and video. Nothing changes in the match until OnAcceptChanges (the caller saves), except
    /// new referees, which are added to the tournament and saved at once.
    /// </summary>
    public class TeamMatchSetupPresenter : UowPresenter
    {
        private readonly ITeamMatchView m_view;
        private readonly TeamMatch m_match;
        private readonly string m_matchName;
        private readonly bool m_bReadOnly;
        private bool m_bSwapped;
        // Referees 1-3 and video as chosen in the dialog.
        private readonly Referee[] m_refs = new Referee[4];

        public TeamMatchSetupPresenter(ITeamMatchView view, IUnitOfWork uow, TeamMatch match, string matchName, bool bReadOnly)
            : base(uow)
        {
            m_view = view;
            m_match = match;
            m_matchName = matchName;
            m_bReadOnly = bReadOnly;
            Bout b = match.ParentBout;
            m_refs[0] = b.Referee1;
            m_refs[1] = b.Referee2;
            m_refs[2] = b.Referee3;
            m_refs[3] = b.Referee4;
        }

        public TeamMatch Match
        {
            get { return m_match; }
        }

        public Round Round
        {
            get { return m_match.ParentBout.ParentRound; }
        }

        public string MatchName
        {
            get { return m_matchName; }
        }

        public bool UseFIERules
        {
            get { return Round.ParentEvent.Authority != null && Round.ParentEvent.Authority.UseFIERules; }
        }

        private Team TeamA
        {
            get { return m_bSwapped ? m_match.TeamB : m_match.TeamA; }
        }

        private Team TeamB
        {
            get { return m_bSwapped ? m_match.TeamA : m_match.TeamB; }
        }

        public string TeamNameA
        {
            get { return TeamA.Name; }
        }

        public string TeamNameB
        {
            get { return TeamB.Name; }
        }

        /// <summary>
        /// A team with a fourth member has an alternate.
        /// </summary>
        public bool TeamAHasAlternate
        {
            get { return TeamA.NumMembers > 3; }
        }

        public bool TeamBHasAlternate
        {
            get { return TeamB.NumMembers > 3; }
        }

        /// <summary>
        /// Member i (0-3) of the team on side A, or null.
        /// </summary>
        public EventFencer GetTeamAFencer(int i)
        {
            return TeamA.EventFencers.ElementAtOrDefault(i);
        }

        public EventFencer GetTeamBFencer(int i)
        {
            return TeamB.EventFencers.ElementAtOrDefault(i);
        }

        public int GetFencerPositionOnTeamA(EventFencer ef)
        {
            return GetPosition(ef, TeamA, 0);
        }

        public int GetFencerPositionOnTeamB(EventFencer ef)
        {
            return GetPosition(ef, TeamB, 3);
        }

        /// <summary>
        /// The member's place on its side (1-3 plus offset), 0 for the alternate, -1 for not
        /// fencing; the match's places when it has them, else the team's order (the fourth
        /// member the alternate). 0 and -1 only for a team with an alternate; 0 for no member.
        /// </summary>
        private int GetPosition(EventFencer ef, Team team, int offset)
        {
            if (ef == null)
                return 0;
            bool hasAlt = team.NumMembers > 3;
            // The team's places in the match: 1-3 for the match's team A, 4-6 for its team B.
            int matchOffset = team == m_match.TeamA ? 0 : 3;
            EventFencer alt = team == m_match.TeamA ? m_match.AlternateA : m_match.AlternateB;
            bool placed = alt != null;
            for (int p = 1; p <= 3; p++)
            {
                EventFencer placedEf = m_match.GetTeamFencer(p + matchOffset);
                placed |= placedEf != null;
                if (placedEf == ef)
                    return p + offset;
            }
            if (hasAlt && alt == ef)
                return 0;
            if (placed && hasAlt)
                return -1;
            int i = team.EventFencers.ToList().IndexOf(ef);
            if (i < 3)
                return i + 1 + offset;
            return hasAlt ? 0 : -1;
        }

        public void SwapTeams()
        {
            m_bSwapped = !m_bSwapped;
        }

        public void OnChangeReferee1(long id, bool isNew)
        {
            ChangeReferee(0, id, isNew);
        }

        public void OnChangeReferee2(long id, bool isNew)
        {
            ChangeReferee(1, id, isNew);
        }

        public void OnChangeReferee3(long id, bool isNew)
        {
            ChangeReferee(2, id, isNew);
        }

        public void OnChangeVideoReferee(long id, bool isNew)
        {
            ChangeReferee(3, id, isNew);
        }

        /// <summary>
        /// Chooses the tournament's referee with the id (0: none) for slot i; a new one is shown in
        /// the lists again.
        /// </summary>
        private void ChangeReferee(int i, long id, bool isNew)
        {
            m_refs[i] = id == 0 ? null : Round.ParentEvent.ParentTournament.Referees.FirstOrDefault(r => r.ID == id);
            if (isNew)
                m_view.UpdateReferees(m_refs[0], m_refs[1], m_refs[2], m_refs[3]);
        }

        /// <summary>
        /// Adds the people the view asks for to the tournament's referees and the round's, saves,
        /// and returns the id of the first; 0 when none was added.
        /// </summary>
        public long OnNewReferee()
        {
            Tournament t = Round.ParentEvent.ParentTournament;
            IEnumerable<Person> people = m_view.GetNewReferes(UnitOfWork, t);
            if (people == null)
                return 0;
            List<Referee> added = people.Select(p => t.AddReferee(p)).ToList();
            if (added.Count == 0)
                return 0;
            foreach (Referee r in added)
                Round.AddReferee(r);
            UnitOfWork.Save();
            return added[0].ID;
        }

        /// <summary>
        /// Puts the members in their places (posA[i] for member i of side A: 1-3, 0 alternate,
        /// -1 not fencing; posB 4-6), the sides, strip and referees into the match and its bout.
        /// A read-only match takes only the strip and referees.
        /// </summary>
        public TeamMatch OnAcceptChanges(int[] posA, int[] posB, string strip)
        {
            Bout b = m_match.ParentBout;
            b.StripNum = strip ?? "";
            b.Referee1 = m_refs[0];
            b.Referee2 = m_refs[1];
            b.Referee3 = m_refs[2];
            b.Referee4 = m_refs[3];
            if (m_bReadOnly)
                return m_match;

            if (m_bSwapped)
                m_match.SwapTeams();
            m_bSwapped = false;
            PlaceSide(posA, 0, true);
            PlaceSide(posB, 3, false);
            return m_match;
        }

        private void PlaceSide(int[] pos, int offset, bool sideA)
        {
            Team team = sideA ? m_match.TeamA : m_match.TeamB;
            EventFencer[] members = team.EventFencers.ToArray();
            EventFencer alt = null;
            for (int p = 1; p <= 3; p++)
                m_match.SetTeamFencer(p + offset, null);
            for (int i = 0; i < pos.Length && i < members.Length; i++)
            {
                if (pos[i] == 0)
                    alt = members[i];
                else if (pos[i] > 0 && m_match.GetTeamFencer(pos[i]) == null)
                    m_match.SetTeamFencer(pos[i], members[i]);
            }
            if (sideA)
                m_match.AlternateA = alt;
            else
                m_match.AlternateB = alt;
        }
    }
}
