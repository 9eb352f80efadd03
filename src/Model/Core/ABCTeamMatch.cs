namespace ValneTix.Model.Core
{
    /// <summary>
    /// The match behind a bout of an ABC team pool: three individual bouts, A against A, B
    /// against B and C against C. In ScoreXY, X is the side (A = the bout's Competitor1, B =
    /// Competitor2, the second and the first of the pair in the bout order, as the labels name
    /// them) and Y the fencer's letter.
    /// </summary>
    public class ABCTeamMatch
    {
        public Bout ParentBout { get; set; }
        public int QuickID { get; set; }

        public BoutScore ScoreAA { get; set; } = new BoutScore();
        public BoutScore ScoreAB { get; set; } = new BoutScore();
        public BoutScore ScoreAC { get; set; } = new BoutScore();
        public BoutScore ScoreBA { get; set; } = new BoutScore();
        public BoutScore ScoreBB { get; set; } = new BoutScore();
        public BoutScore ScoreBC { get; set; } = new BoutScore();
    }
}
