using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A bout of a pool. Its scores are those of Competitor1 and Competitor2; a scored bout has
    /// exactly one victory.
    /// </summary>
    public class PoolBout : Bout
    {
        public PoolData ParentPool { get; set; }

        public override Round ParentRound
        {
            get { return ParentPool == null ? null : ParentPool.ParentRound; }
        }

        /// <summary>
        /// Each side's score as entered (null until entered); the bout is fenced when both are.
        /// </summary>
        public int? Score1 { get; set; }
        public int? Score2 { get; set; }

        /// <summary>
        /// True when Competitor1 won (meaningful once scored).
        /// </summary>
        public bool Victory1 { get; set; }

        public override bool Completed
        {
            get { return Score1.HasValue && Score2.HasValue; }
        }

        public override BoutScore GetScore(Competitor c)
        {
            if (c != Competitor1 && c != Competitor2)
                return null;
            if (!Completed)
                return new BoutScore();
            return c == Competitor1 ? new BoutScore(Score1.Value, Victory1) : new BoutScore(Score2.Value, !Victory1);
        }

        /// <summary>
        /// Records the bout from c's side: c's score and victory and the opponent's score.
        /// </summary>
        public void SetScore(Competitor c, int score, int oppScore, bool bVictory)
        {
            bool bFirst = c == Competitor1;
            Score1 = bFirst ? score : oppScore;
            Score2 = bFirst ? oppScore : score;
            Victory1 = bFirst ? bVictory : !bVictory;
        }

        /// <summary>
        /// c's score as entered so far (null when not entered).
        /// </summary>
        public int? GetEntered(Competitor c)
        {
            return c == Competitor1 ? Score1 : Score2;
        }

        public void SetEntered(Competitor c, int? score)
        {
            if (c == Competitor1)
                Score1 = score;
            else
                Score2 = score;
        }

        public void ClearScore()
        {
            Score1 = null;
            Score2 = null;
            Victory1 = false;
        }

        /// <summary>
        /// Takes an ABC team bout's result from its three bouts, once all are entered: the side
        /// that won more of them wins, each side scoring its touches over the three.
        /// </summary>
        public void ApplyABCMatch()
        {
            ABCTeamMatch m = ABCTeamMatch;
            var a = new[] { m.ScoreAA, m.ScoreAB, m.ScoreAC };
            var b = new[] { m.ScoreBA, m.ScoreBB, m.ScoreBC };
            if (a.Any(s => s.Undetermined) || b.Any(s => s.Undetermined))
            {
                ClearScore();
                return;
            }
            SetScore(Competitor1, a.Sum(s => s.Score), b.Sum(s => s.Score), a.Count(s => s.Victory) >= 2);
        }

        public Competitor GetOpponent(Competitor c)
        {
            return c == Competitor1 ? Competitor2 : Competitor1;
        }
    }
}
