using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A bout between two competitors, in a pool or a direct elimination table: its strip, time,
    /// referees and scores. Team events hang their team match on it.
    /// </summary>
    public abstract class Bout
    {
        public long ID { get; set; }

        /// <summary>
        /// The round the bout is fenced in.
        /// </summary>
        public abstract Round ParentRound { get; }

        public Competitor Competitor1 { get; set; }
        public Competitor Competitor2 { get; set; }

        /// <summary>
        /// True once the bout has a result.
        /// </summary>
        public abstract bool Completed { get; }

        /// <summary>
        /// The competitor's score in the bout; null when the competitor is not in it.
        /// </summary>
        public abstract BoutScore GetScore(Competitor c);

        public Referee Referee1 { get; set; }
        public Referee Referee2 { get; set; }
        public Referee Referee3 { get; set; }
        public Referee Referee4 { get; set; }

        public string StripNum { get; set; } = "";
        public DateTime? StartTime { get; set; }
        public bool IsPrinted { get; set; }

        /// <summary>
        /// The three-bout match of an ABC team pool bout (null otherwise).
        /// </summary>
        public ABCTeamMatch ABCTeamMatch { get; set; }

        private TeamMatch m_teamMatch;

        /// <summary>
        /// The relay match of a team bout (null otherwise); setting it makes this bout its parent.
        /// </summary>
        public TeamMatch TeamMatch
        {
            get { return m_teamMatch; }
            set
            {
                m_teamMatch = value;
                if (value != null)
                    value.ParentBout = this;
            }
        }

        /// <summary>
        /// The referees assigned, in order, without the empty places.
        /// </summary>
        public IEnumerable<Referee> AllReferees
        {
            get
            {
                foreach (Referee r in new[] { Referee1, Referee2, Referee3, Referee4 })
                {
                    if (r != null)
                        yield return r;
                }
            }
        }
    }
}
