namespace ValneTix.Model.Core
{
    /// <summary>
    /// The score sheet of a direct elimination bout, which also sets its maximum score. The names
    /// of one sheet are aliases: Fifteen = Pts15 = Standard (15 touches), Ten = Pts10 =
    /// Traditional (10 touches), Eight = Olympic (8 touches), BestTwoOfThree = Best2of3 =
    /// MatchScore = ThreeFifteen (three parts), TeamRelay (a team relay to 45).
    /// </summary>
    public enum ScoreSheetType
    {
        Fifteen = 0,
        Ten = 1,
        Eight = 2,
        BestTwoOfThree = 3,
        TeamRelay = 4,

        Pts15 = Fifteen,
        Standard = Fifteen,
        Pts10 = Ten,
        Traditional = Ten,
        Olympic = Eight,
        Best2of3 = BestTwoOfThree,
        MatchScore = BestTwoOfThree,
        ThreeFifteen = BestTwoOfThree
    }
}
