/*
 * Reports a team's final place through the team itself: the competitor, club, division and country
 * are all read from Team on each call, so they follow later changes to the team, and visitors
 * dispatch to VisitTeamResult.
 */
using System.Linq;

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

        /// <summary>
        /// The team's members, by name, joined with commas.
        /// </summary>
        public string MemberNames
        {
            // Lists every member on the roster, starters or not, and skips members with no fencer.
            get { return string.Join(", ", Team.TeamMembers.Where(m => m.Fencer != null).Select(m => m.Fencer.FirstName + " " + m.Fencer.LastName)); }
        }

        public override void AcceptVisitor(IResultVisitor visitor)
        {
            visitor.VisitTeamResult(this);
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
