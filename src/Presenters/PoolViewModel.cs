using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A running pool as its score grid shows it: the competitors in pool order (those out of the
    /// pool last) with their results, each bout's scores as entered, and the referees.
    /// </summary>
    public class PoolViewModel
    {
        private readonly PoolData m_pool;

        public PoolViewModel(PoolData pd, IEnumerable<RefereeViewModel> refs, ICompetitorNameBuilder cnb, IRefereeNameBuilder rnb)
        {
            m_pool = pd;
            RoundReferees = refs.ToList();
            List<PoolResult> results = pd.GetResults();
            Rows = pd.AllCompetitors.Select(c => new PoolCompetitorViewModel(c, pd, results.First(r => r.Competitor == c), cnb)).ToList();
            Weapon w = pd.ParentRound.ParentEvent.Weapon;
            Referee1 = pd.Referee1 == null ? null : RoundReferees.FirstOrDefault(r => r.ID == pd.Referee1.ID) ?? new RefereeViewModel(pd.Referee1, w, rnb);
            Referee2 = pd.Referee2 == null ? null : RoundReferees.FirstOrDefault(r => r.ID == pd.Referee2.ID) ?? new RefereeViewModel(pd.Referee2, w, rnb);
            FencingEvent ev = pd.ParentRound.ParentEvent;
            IsABC = ev.TeamType == TeamType.ABCfixed || ev.TeamType == TeamType.ABCrotating;
        }

        public int PoolNum
        {
            get { return m_pool.PoolNum; }
        }

        /// <summary>
        /// Bouts are three-bout ABC team matches, edited in their own dialog.
        /// </summary>
        public bool IsABC { get; private set; }

        public List<PoolCompetitorViewModel> Rows { get; private set; }
        public RefereeViewModel Referee1 { get; private set; }
        public RefereeViewModel Referee2 { get; private set; }
        public List<RefereeViewModel> RoundReferees { get; private set; }

        public bool HasBout(int row, int col)
        {
            return row != col && m_pool.GetBout(Rows[row].Competitor, Rows[col].Competitor) != null;
        }

        /// <summary>
        /// The row competitor's score against the column competitor: "V" and the touches for a
        /// win, the touches for a loss, the touches alone while the other side is not entered;
        /// "" when not entered or no bout.
        /// </summary>
        public string GetScore(int row, int col)
        {
            if (row == col)
                return "";
            Competitor c = Rows[row].Competitor;
            PoolBout b = m_pool.GetBout(c, Rows[col].Competitor);
            if (b == null)
                return "";
            int? entered = b.GetEntered(c);
            if (!entered.HasValue)
                return "";
            if (!b.Completed)
                return entered.Value.ToString();
            BoutScore s = b.GetScore(c);
            return s.Victory ? "V" + s.Score : s.Score.ToString();
        }
    }
}
