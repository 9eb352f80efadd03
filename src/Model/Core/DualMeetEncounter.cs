namespace ValneTix.Model.Core
{
    /// <summary>
    /// One bout of a dual meet match, fenced to 5 touches between a home and an away fencer. A
    /// score not entered is -1; the bout is complete when both scores are entered and differ.
    /// </summary>
    public class DualMeetEncounter
    {
        /// <summary>
        /// The touches a bout is fenced to.
        /// </summary>
        public const int kMaxScore = 5;

        public DualMeetEncounter()
        {
            HomeTouches = -1;
            AwayTouches = -1;
        }

        public long ID { get; set; }
        public DualMeetMatch ParentMatch { get; set; }

        /// <summary>
        /// The bout's place in the match, 1-9.
        /// </summary>
        public int EncounterNum { get; set; }

        /// <summary>
        /// The places (0-2: A-C) of the home and away fencers in their teams.
        /// </summary>
        public int HomePosition { get; set; }
        public int AwayPosition { get; set; }

        public EventFencer HomeFencer { get; set; }
        public EventFencer AwayFencer { get; set; }

        /// <summary>
        /// The touches entered, -1 for none.
        /// </summary>
        public int HomeTouches { get; set; }
        public int AwayTouches { get; set; }

        /// <summary>
        /// The label of the home fencer: A-C, or 1-3 when the match numbers its fencers.
        /// </summary>
        public string HomeLetter
        {
            get { return Label(HomePosition, 1); }
        }

        /// <summary>
        /// The label of the away fencer: A-C, or 4-6 when the match numbers its fencers.
        /// </summary>
        public string AwayLetter
        {
            get { return Label(AwayPosition, 4); }
        }

        private string Label(int pos, int firstNum)
        {
            if (ParentMatch == null || ParentMatch.UseLetters)
                return ((char)('A' + pos)).ToString();
            return (firstNum + pos).ToString();
        }

        public bool Completed
        {
            get { return HomeTouches >= 0 && AwayTouches >= 0 && HomeTouches != AwayTouches; }
        }

        public BoutScore HomeScore
        {
            get { return MakeScore(HomeTouches, AwayTouches); }
        }

        public BoutScore AwayScore
        {
            get { return MakeScore(AwayTouches, HomeTouches); }
        }

        private static BoutScore MakeScore(int touches, int other)
        {
            if (touches < 0)
                return new BoutScore();
            return new BoutScore(touches, other >= 0 && touches > other);
        }

        /// <summary>
        /// Sets the scores (-1: not entered). Returns false and changes nothing when a score is
        /// above 5 or below -1.
        /// </summary>
        public bool SetScores(int home, int away)
        {
            if (home < -1 || home > kMaxScore || away < -1 || away > kMaxScore)
                return false;
            HomeTouches = home;
            AwayTouches = away;
            return true;
        }
    }
}
