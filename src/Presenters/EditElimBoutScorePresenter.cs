using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Enters the result of an elimination bout (EditElimBoutScoreForm): the scores or a
    /// withdrawal, exclusion or no-show, and the referees; the winner moves on and the result is
    /// saved on the caller's unit of work.
    /// </summary>
    public class EditElimBoutScorePresenter
    {
        private readonly IUnitOfWork m_uow;
        private long m_boutID;

        public EditElimBoutScorePresenter(IUnitOfWork uow, long boutID)
        {
            m_uow = uow;
            m_boutID = boutID;
        }

        public IUnitOfWork UnitOfWork
        {
            get { return m_uow; }
        }

        public EliminationBout Bout
        {
            get { return new Repository<EliminationBout>().GetByID(m_uow, m_boutID); }
        }

        public EliminationRound Round
        {
            get { return Bout.Round; }
        }

        public int MaxScore
        {
            get { return Round.MaxScore; }
        }

        /// <summary>
        /// The referees a bout of the round may have.
        /// </summary>
        public IEnumerable<Referee> Referees
        {
            get { return Round.RoundRefs; }
        }

        /// <summary>
        /// Sets the result: top and bottom scores (one per part) unless a side left, and the
        /// referee and video referee; saves.
        /// </summary>
        public void SetResult(IEnumerable<BoutScore> top, IEnumerable<BoutScore> bottom, WDXReason? topWDX, WDXReason? botWDX,
                              Referee referee, Referee video)
        {
            EliminationBout b = Bout;
            EliminationRound er = b.Round;
            if (topWDX.HasValue || botWDX.HasValue)
            {
                b.SetScores(new List<BoutScore>(), new List<BoutScore>());
                b.TopWDX = topWDX;
                b.BottomWDX = botWDX;
                er.Relink();
            }
            else
            {
                er.SetScores(b, top, bottom);
            }
            b.Referee1 = referee;
            if (er.ParentEvent.Type == EventType.Team)
                b.Referee4 = video;
            else
                b.Referee2 = video;
            er.AddReferee(referee);
            er.AddReferee(video);
            b.OnStrip = false;
            m_uow.Save();
        }

        /// <summary>
        /// Clears the result (and those of the bouts it fed); saves.
        /// </summary>
        public void ClearResult()
        {
            EliminationBout b = Bout;
            b.Round.ClearBout(b);
            m_uow.Save();
        }

        /// <summary>
        /// Moves on to the next bout to be fenced of the round; false when there is none.
        /// </summary>
        public bool MoveToNextBout()
        {
            EliminationBout next = Round.AllBouts.FirstOrDefault(x => x.IsActive && x.ID != m_boutID);
            if (next == null)
                return false;
            m_boutID = next.ID;
            return true;
        }
    }
}
