using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The match of one weapon in a dual meet: three fencers a side fence nine bouts to 5, in
    /// three rounds of three; the team that wins 5 bouts wins the match. Each match has its own
    /// strip and referee.
    /// </summary>
    public class DualMeetMatch
    {
        /// <summary>
        /// The bouts it takes to win a match.
        /// </summary>
        public const int kBoutsToWin = 5;

        // The NJIFA order, home first: A-A, B-B, C-C, B-A, C-B, A-C, C-A, A-B, B-C.
        private static readonly int[] s_njHome = { 0, 1, 2, 1, 2, 0, 2, 0, 1 };
        private static readonly int[] s_njAway = { 0, 1, 2, 0, 1, 2, 0, 1, 2 };

        // The NCAA order, the relay order of team matches: 3-6, 1-5, 2-4, 1-6, 3-4, 2-5, 1-4, 2-6, 3-5.
        private static readonly int[] s_ncaaHome = { 2, 0, 1, 0, 2, 1, 0, 1, 2 };
        private static readonly int[] s_ncaaAway = { 2, 1, 0, 2, 0, 1, 0, 2, 1 };

        private readonly List<DualMeetEncounter> m_encounters = new List<DualMeetEncounter>();

        /// <summary>
        /// For the mapper.
        /// </summary>
        public DualMeetMatch()
        {
            StripNum = "";
        }

        public DualMeetMatch(DualMeetRound round, Weapon w)
            : this()
        {
            ParentRound = round;
            Weapon = w;
        }

        public long ID { get; set; }
        public DualMeetRound ParentRound { get; set; }
        public Weapon Weapon { get; set; }
        public string StripNum { get; set; }
        public Referee Referee { get; set; }

        /// <summary>
        /// True when the fencers are labelled A-C on both sides; else home 1-3 and away 4-6.
        /// </summary>
        public bool UseLetters { get; set; }

        /// <summary>
        /// The nine bouts, in the order they are fenced.
        /// </summary>
        public List<DualMeetEncounter> Encounters
        {
            get { return m_encounters; }
        }

        /// <summary>
        /// The bout numbered encNum (1-9), or null.
        /// </summary>
        public DualMeetEncounter GetEncounter(int encNum)
        {
            return m_encounters.FirstOrDefault(e => e.EncounterNum == encNum);
        }

        /// <summary>
        /// Makes the nine bouts of the three fencers of each team, in the NJIFA order (njOrder)
        /// or the NCAA order. team1 and team2 are the fencers of the round's Team1 and Team2, in
        /// their places A-C; Team1IsHome tells which side is home.
        /// </summary>
        public void CreateEncounters(bool letters, bool njOrder, EventFencer[] team1, EventFencer[] team2)
        {
            UseLetters = letters;
            bool team1Home = ParentRound == null || ParentRound.Team1IsHome;
            EventFencer[] home = team1Home ? team1 : team2;
            EventFencer[] away = team1Home ? team2 : team1;
            int[] homeOrder = njOrder ? s_njHome : s_ncaaHome;
            int[] awayOrder = njOrder ? s_njAway : s_ncaaAway;

            m_encounters.Clear();
            for (int i = 0; i < homeOrder.Length; i++)
            {
                m_encounters.Add(new DualMeetEncounter
                {
                    ParentMatch = this,
                    EncounterNum = i + 1,
                    HomePosition = homeOrder[i],
                    AwayPosition = awayOrder[i],
                    HomeFencer = home[homeOrder[i]],
                    AwayFencer = away[awayOrder[i]]
                });
            }
        }

        /// <summary>
        /// Puts the fencer in the home or away place of bout encNum and of the later bouts of that
        /// place that are not complete.
        /// </summary>
        public void SubstituteFencer(int encNum, bool home, EventFencer ef)
        {
            DualMeetEncounter enc = GetEncounter(encNum);
            if (enc == null)
                return;
            int pos = home ? enc.HomePosition : enc.AwayPosition;
            foreach (DualMeetEncounter e in m_encounters)
            {
                if (e != enc && (e.EncounterNum < encNum || e.Completed))
                    continue;
                if (home && e.HomePosition == pos)
                    e.HomeFencer = ef;
                else if (!home && e.AwayPosition == pos)
                    e.AwayFencer = ef;
            }
        }

        public int NumHomeVictories
        {
            get { return m_encounters.Count(e => e.Completed && e.HomeScore.Victory); }
        }

        public int NumAwayVictories
        {
            get { return m_encounters.Count(e => e.Completed && e.AwayScore.Victory); }
        }

        /// <summary>
        /// The team that has won 5 bouts, or null.
        /// </summary>
        public Team WinningTeam
        {
            get
            {
                if (NumHomeVictories >= kBoutsToWin)
                    return ParentRound.HomeTeam;
                if (NumAwayVictories >= kBoutsToWin)
                    return ParentRound.AwayTeam;
                return null;
            }
        }
    }
}
