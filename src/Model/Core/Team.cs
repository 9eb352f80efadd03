using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A team entered in a team event.
    /// </summary>
    public class Team : Competitor
    {
        private readonly List<EventFencer> m_teamMembers = new List<EventFencer>();

        public string Name { get; set; } = "";

        public IList<EventFencer> TeamMembers
        {
            get { return m_teamMembers; }
        }

        public override object AcceptVisitor(ICompetitorVisitor visitor, params object[] args)
        {
            return visitor.VisitTeam(this, args);
        }
    }
}
