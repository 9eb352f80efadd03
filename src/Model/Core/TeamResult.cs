namespace ValneTix.Model.Core
{
    /// <summary>
    /// A team's final place.
    /// </summary>
    public class TeamResult : FinalResult
    {
        public Team Team { get; set; }

        public override Competitor Competitor
        {
            get { return Team; }
        }

        public override FencingClub Club1
        {
            get { return Team.Club1; }
        }

        public override FencingClub Club2
        {
            get { return null; }
        }

        public override Division Division
        {
            get { return Team.Division; }
        }

        public override Country Country
        {
            get { return Team.Country; }
        }
    }
}
