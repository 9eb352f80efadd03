using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The relay match behind a team bout: three fencers a side (team A in places 1-3, team B in
    /// 4-6), each team with an alternate, fence nine legs in the relay order 3-6, 1-5, 2-4, 1-6,
    /// 3-4, 2-5, 1-4, 2-6, 3-5 to 45 touches. Leg scores are running totals; the match result is
    /// the parent bout's score.
    /// </summary>
    public class TeamMatch
    {
        /// <summary>
        /// The places of team A's and team B's fencers in the nine legs.
        /// </summary>
        public static readonly int[] MatchOrderA = { 3, 1, 2, 1, 3, 2, 1, 2, 3 };
        public static readonly int[] MatchOrderB = { 6, 5, 4, 6, 4, 5, 4, 6, 5 };

        public const int kNumLegs = 9;

        /// <summary>
        /// The touches a relay is fenced to, 5 a leg.
        /// </summary>
        public const int kMaxScore = 45;

        // Places 1-6 (index 0 unused).
        private readonly EventFencer[] m_fencers = new EventFencer[7];
        private readonly List<TeamEncounter> m_encounters = new List<TeamEncounter>();

        /// <summary>
        /// For the mapper: nine legs without fencers.
        /// </summary>
        public TeamMatch()
        {
            for (int i = 0; i < kNumLegs; i++)
                m_encounters.Add(new TeamEncounter { ANum = MatchOrderA[i], BNum = MatchOrderB[i] });
        }

        /// <summary>
        /// The match of the bout's two teams; team A is the bout's first competitor.
        /// </summary>
        public TeamMatch(Bout bout)
            : this()
        {
            TeamA = bout.Competitor1 as Team;
            TeamB = bout.Competitor2 as Team;
            bout.TeamMatch = this;
        }

        public long ID { get; set; }

        /// <summary>
        /// The number of the match on score sheets and in bar codes.
        /// </summary>
        public int QuickID { get; set; }

        public Bout ParentBout { get; set; }
        public Team TeamA { get; set; }
        public Team TeamB { get; set; }
        public EventFencer AlternateA { get; set; }
        public EventFencer AlternateB { get; set; }

        /// <summary>
        /// The legs, in order (the mapper's list).
        /// </summary>
        public List<TeamEncounter> Encounters
        {
            get { return m_encounters; }
        }

        /// <summary>
        /// Leg legNum (0-8).
        /// </summary>
        public TeamEncounter GetEncounter(int legNum)
        {
            return m_encounters[legNum];
        }

        /// <summary>
        /// The fencer in place pos (1-3 team A, 4-6 team B), or null.
        /// </summary>
        public EventFencer GetTeamFencer(int pos)
        {
            return m_fencers[pos];
        }

        /// <summary>
        /// Puts the fencer in place pos alone, as it was stored (for the mapper).
        /// </summary>
        internal void LoadTeamFencer(int pos, EventFencer ef)
        {
            m_fencers[pos] = ef;
        }

        /// <summary>
        /// Puts the fencer in place pos (1-6) and in the legs of that place not yet fenced.
        /// </summary>
        public void SetTeamFencer(int pos, EventFencer ef)
        {
            m_fencers[pos] = ef;
            foreach (TeamEncounter enc in m_encounters.Where(e => !e.IsFenced))
            {
                if (enc.ANum == pos)
                    enc.FencerA = ef;
                if (enc.BNum == pos)
                    enc.FencerB = ef;
            }
        }

        /// <summary>
        /// Swaps the sides: team B becomes team A, with its fencers in places 1-3.
        /// </summary>
        public void SwapTeams()
        {
            Team t = TeamA;
            TeamA = TeamB;
            TeamB = t;
            EventFencer alt = AlternateA;
            AlternateA = AlternateB;
            AlternateB = alt;
            EventFencer[] old = (EventFencer[])m_fencers.Clone();
            for (int pos = 1; pos <= 3; pos++)
            {
                SetTeamFencer(pos, old[pos + 3]);
                SetTeamFencer(pos + 3, old[pos]);
            }
        }

        /// <summary>
        /// From leg legNum (0-8) on, the fencer fences the legs of the place that side's fencer
        /// of that leg fences, where they are not fenced yet (a substitution, usually by the
        /// alternate).
        /// </summary>
        public void Substitute(int legNum, bool sideA, EventFencer ef)
        {
            TeamEncounter from = m_encounters[legNum];
            int pos = sideA ? from.ANum : from.BNum;
            for (int i = legNum; i < kNumLegs; i++)
            {
                TeamEncounter enc = m_encounters[i];
                if (i > legNum && enc.IsFenced)
                    continue;
                if (sideA && enc.ANum == pos)
                    enc.FencerA = ef;
                else if (!sideA && enc.BNum == pos)
                    enc.FencerB = ef;
            }
        }

        /// <summary>
        /// Sets the running totals after leg legNum (0-8); -1 and -1 clear the leg. Returns false,
        /// changing nothing, when a total is above 45, below the leg before's, or only one is given.
        /// </summary>
        public bool SetLegScores(int legNum, int aScore, int bScore)
        {
            if (aScore == -1 && bScore == -1)
            {
                m_encounters[legNum].AScore = -1;
                m_encounters[legNum].BScore = -1;
                return true;
            }
            if (aScore < 0 || bScore < 0 || aScore > kMaxScore || bScore > kMaxScore)
                return false;
            TeamEncounter prev = m_encounters.Take(legNum).LastOrDefault(e => e.IsFenced);
            if (prev != null && (aScore < prev.AScore || bScore < prev.BScore))
                return false;
            TeamEncounter next = m_encounters.Skip(legNum + 1).FirstOrDefault(e => e.IsFenced);
            if (next != null && (aScore > next.AScore || bScore > next.BScore))
                return false;
            m_encounters[legNum].AScore = aScore;
            m_encounters[legNum].BScore = bScore;
            return true;
        }

        /// <summary>
        /// Clears every leg's scores.
        /// </summary>
        public void ClearScores()
        {
            foreach (TeamEncounter enc in m_encounters)
            {
                enc.AScore = -1;
                enc.BScore = -1;
            }
        }

        /// <summary>
        /// The last leg fenced, or null.
        /// </summary>
        public TeamEncounter LastFencedLeg
        {
            get { return m_encounters.LastOrDefault(e => e.IsFenced); }
        }

        /// <summary>
        /// Gives the parent bout the match's result once it is over: the last leg's totals, the
        /// higher winning; a DE bout's winner moves on. Returns false while the match is not over.
        /// </summary>
        public bool ApplyResult()
        {
            if (!IsOver)
                return false;
            TeamEncounter last = LastFencedLeg;
            bool aWon = last.AScore > last.BScore;
            EliminationBout eb = ParentBout as EliminationBout;
            PoolBout pb = ParentBout as PoolBout;
            if (eb != null)
            {
                BoutScore a = new BoutScore(last.AScore, aWon);
                BoutScore b = new BoutScore(last.BScore, !aWon);
                bool aTop = eb.Competitor1 == TeamA;
                ((EliminationRound)eb.ParentRound).SetScores(eb, new[] { aTop ? a : b }, new[] { aTop ? b : a });
            }
            else if (pb != null)
            {
                pb.SetScore(TeamA, last.AScore, last.BScore, aWon);
            }
            return true;
        }

        /// <summary>
        /// True when the match is over: a team has 45, or the ninth leg is fenced, with the
        /// totals apart.
        /// </summary>
        public bool IsOver
        {
            get
            {
                TeamEncounter last = LastFencedLeg;
                if (last == null || last.AScore == last.BScore)
                    return false;
                return last == m_encounters[kNumLegs - 1] || last.AScore == kMaxScore || last.BScore == kMaxScore;
            }
        }
    }
}
