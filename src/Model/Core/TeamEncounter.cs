namespace ValneTix.Model.Core
{
    /// <summary>
    /// One leg of a relay team match: the fencers of team A (place ANum, 1-3) and team B (place
    /// BNum, 4-6), and the match's running totals after the leg, -1 while not fenced.
    /// </summary>
    public class TeamEncounter
    {
        public TeamEncounter()
        {
            AScore = -1;
            BScore = -1;
        }

        public EventFencer FencerA { get; set; }
        public EventFencer FencerB { get; set; }
        public int ANum { get; set; }
        public int BNum { get; set; }
        public int AScore { get; set; }
        public int BScore { get; set; }

        public bool IsFenced
        {
            get { return AScore != -1 && BScore != -1; }
        }
    }
}
