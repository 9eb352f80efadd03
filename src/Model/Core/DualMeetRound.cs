using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The round of a dual meet: the matches between two teams in each weapon. Team1 and Team2
    /// are the event's two teams in the order the event gave them; Team1IsHome tells which one
    /// is home. Each weapon fenced has a match of nine bouts; the meet is won on the bouts won
    /// in all weapons, and a tie leaves neither team the winner.
    /// </summary>
    public class DualMeetRound : Round
    {
        /// <summary>
        /// The most timeouts a team can take in a meet (the score sheet's boxes).
        /// </summary>
        public const int kMaxTimeouts = 15;

        private readonly List<DualMeetMatch> m_matches = new List<DualMeetMatch>();
        private int m_homeTimeouts;
        private int m_awayTimeouts;

        /// <summary>
        /// For the mapper.
        /// </summary>
        public DualMeetRound()
        {
            Team1IsHome = true;
        }

        /// <summary>
        /// A new round of the event between the two teams, home the home team; its matches come
        /// from SetMatches.
        /// </summary>
        public DualMeetRound(FencingEvent ev, Team home, Team away)
            : this()
        {
            ParentEvent = ev;
            Team1 = home;
            Team2 = away;
        }

        public override RoundType RoundType
        {
            get { return RoundType.DualMeet; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitDualMeetRound(this, args);
        }

        public Team Team1 { get; set; }
        public Team Team2 { get; set; }
        public bool Team1IsHome { get; set; }

        public Team HomeTeam
        {
            get { return Team1IsHome ? Team1 : Team2; }
        }

        public Team AwayTeam
        {
            get { return Team1IsHome ? Team2 : Team1; }
        }

        /// <summary>
        /// The matches of the weapons fenced, in the order they were set.
        /// </summary>
        public List<DualMeetMatch> Matches
        {
            get { return m_matches; }
        }

        public DualMeetMatch FoilMatch
        {
            get { return GetMatch(Weapon.Foil); }
        }

        public DualMeetMatch EpeeMatch
        {
            get { return GetMatch(Weapon.Epee); }
        }

        public DualMeetMatch SaberMatch
        {
            get { return GetMatch(Weapon.Saber); }
        }

        /// <summary>
        /// The match of the weapon, or null when the weapon is not fenced.
        /// </summary>
        public DualMeetMatch GetMatch(Weapon w)
        {
            return m_matches.FirstOrDefault(m => m.Weapon == w);
        }

        /// <summary>
        /// Sets the matches fenced; a weapon not fenced is passed as null.
        /// </summary>
        public void SetMatches(DualMeetMatch foil, DualMeetMatch epee, DualMeetMatch saber)
        {
            m_matches.Clear();
            foreach (DualMeetMatch m in new[] { foil, epee, saber })
            {
                if (m == null)
                    continue;
                m.ParentRound = this;
                m_matches.Add(m);
            }
        }

        public int HomeTimeouts
        {
            get { return m_homeTimeouts; }
            set { m_homeTimeouts = ClampTimeouts(value); }
        }

        public int AwayTimeouts
        {
            get { return m_awayTimeouts; }
            set { m_awayTimeouts = ClampTimeouts(value); }
        }

        private static int ClampTimeouts(int n)
        {
            return n < 0 ? 0 : (n > kMaxTimeouts ? kMaxTimeouts : n);
        }

        /// <summary>
        /// The bouts the home team has won in all weapons.
        /// </summary>
        public int NumHomeVictories
        {
            get { return m_matches.Sum(m => m.NumHomeVictories); }
        }

        public int NumAwayVictories
        {
            get { return m_matches.Sum(m => m.NumAwayVictories); }
        }

        public bool HomeIsWinner
        {
            get { return NumHomeVictories > NumAwayVictories; }
        }

        public bool AwayIsWinner
        {
            get { return NumAwayVictories > NumHomeVictories; }
        }

        /// <summary>
        /// The bouts each team won in one round (1-3: bouts 1-3, 4-6 or 7-9) of every weapon.
        /// </summary>
        public void GetNumRoundVictories(int roundNum, out int home, out int away)
        {
            List<DualMeetEncounter> bouts = m_matches.SelectMany(m => m.Encounters.Skip((roundNum - 1) * 3).Take(3)).ToList();
            home = bouts.Count(e => e.Completed && e.HomeScore.Victory);
            away = bouts.Count(e => e.Completed && e.AwayScore.Victory);
        }

        /// <summary>
        /// True when a weapon is fenced and every bout of every weapon fenced is complete.
        /// </summary>
        public override bool CanBeFinished
        {
            get { return m_matches.Count > 0 && m_matches.All(m => m.Encounters.All(e => e.Completed)); }
        }

        /// <summary>
        /// True when the referee referees a weapon's match.
        /// </summary>
        public override bool IsRefereeAssigned(Referee r)
        {
            return r != null && m_matches.Any(m => m.Referee == r);
        }

        /// <summary>
        /// The two teams in the order the event seeded them (Team1 first).
        /// </summary>
        public override List<Competitor> SeededCompetitors
        {
            get { return new List<Competitor> { Team1, Team2 }; }
        }

        /// <summary>
        /// The winner; both teams after a tie.
        /// </summary>
        public override List<Competitor> GetAdvancing()
        {
            if (HomeIsWinner)
                return new List<Competitor> { HomeTeam };
            if (AwayIsWinner)
                return new List<Competitor> { AwayTeam };
            return SeededCompetitors;
        }

        /// <summary>
        /// The loser, second; nobody after a tie.
        /// </summary>
        public override List<Tuple<Competitor, int>> GetEliminatedPlaces()
        {
            List<Tuple<Competitor, int>> places = new List<Tuple<Competitor, int>>();
            if (HomeIsWinner)
                places.Add(Tuple.Create((Competitor)AwayTeam, 2));
            else if (AwayIsWinner)
                places.Add(Tuple.Create((Competitor)HomeTeam, 2));
            return places;
        }
    }
}
