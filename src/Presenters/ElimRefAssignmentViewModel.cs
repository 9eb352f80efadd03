using System;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A bout's referees while AssignElimRefsByBoutForm edits them: the referee and the video
    /// referee (Referee4 of a team bout, Referee2 otherwise). UpdateReferees writes them to the
    /// bout.
    /// </summary>
    public class ElimRefAssignmentViewModel
    {
        private readonly EliminationBout m_bout;
        private readonly bool m_bTeam;

        public ElimRefAssignmentViewModel(EliminationBout bout)
        {
            m_bout = bout;
            m_bTeam = bout.Round.ParentEvent.Type == EventType.Team;
            Referee = bout.Referee1;
            VideoReferee = m_bTeam ? bout.Referee4 : bout.Referee2;
        }

        public Competitor TopCompetitor
        {
            get { return m_bout.Competitor1; }
        }

        public Competitor BottomCompetitor
        {
            get { return m_bout.Competitor2; }
        }

        /// <summary>
        /// The bout's number in its table, from 1.
        /// </summary>
        public int BoutNum
        {
            get { return m_bout.BoutIndex + 1; }
        }

        public string StripNum
        {
            get { return m_bout.StripNum; }
        }

        public DateTime? StartTime
        {
            get { return m_bout.StartTime; }
        }

        public Referee Referee { get; set; }
        public Referee VideoReferee { get; set; }

        public void ClearReferees()
        {
            Referee = null;
            VideoReferee = null;
        }

        public void UpdateReferees()
        {
            m_bout.Referee1 = Referee;
            if (m_bTeam)
                m_bout.Referee4 = VideoReferee;
            else
                m_bout.Referee2 = VideoReferee;
            m_bout.Round.AddReferee(Referee);
            m_bout.Round.AddReferee(VideoReferee);
        }
    }
}
