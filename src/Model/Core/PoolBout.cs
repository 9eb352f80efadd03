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

        public bool Scored { get; set; }
        public int Score1 { get; set; }
        public int Score2 { get; set; }

        /// <summary>
        /// True when Competitor1 won (meaningful once scored).
        /// </summary>
        public bool Victory1 { get; set; }

        public override bool Completed
        {
            get { return Scored; }
        }

        public override BoutScore GetScore(Competitor c)
        {
            if (c != Competitor1 && c != Competitor2)
                return null;
            if (!Scored)
                return new BoutScore();
            return c == Competitor1 ? new BoutScore(Score1, Victory1) : new BoutScore(Score2, !Victory1);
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
            Scored = true;
        }

        public void ClearScore()
        {
            Scored = false;
            Score1 = 0;
            Score2 = 0;
            Victory1 = false;
        }

        public Competitor GetOpponent(Competitor c)
        {
            return c == Competitor1 ? Competitor2 : Competitor1;
        }
    }
}
