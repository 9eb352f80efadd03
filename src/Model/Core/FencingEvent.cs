using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// An event of a tournament: one weapon, gender mix and age limit, run as a series of rounds.
    /// Round 0 is its registration round, added when the event is made (NewEventPresenter); the
    /// later rounds are added one at a time as the event runs, each numbered by its place in
    /// Rounds.
    /// </summary>
    public abstract class FencingEvent
    {
        private readonly List<Round> m_rounds = new List<Round>();
        private readonly List<Competitor> m_competitors = new List<Competitor>();

        public long ID { get; set; }
        public Tournament ParentTournament { get; set; }
        public Authority Authority { get; set; }

        /// <summary>
        /// A name the user gave the event; empty for the name EventNameBuilder builds.
        /// </summary>
        public string AltName { get; set; } = "";

        public abstract EventType Type { get; }

        public TeamType TeamType { get; set; }
        public Weapon Weapon { get; set; } = Weapon.Foil;
        public GenderMix GenderMix { get; set; }

        /// <summary>
        /// The age limit, or null for an event open to every age.
        /// </summary>
        public AgeLimit AgeLimit { get; set; }

        /// <summary>
        /// The USA Fencing level, or null where the authority has no levels.
        /// </summary>
        public UsfaEventLevel? RatingLevel { get; set; }

        public WheelchairCategory Wheelchair { get; set; }
        public DateTime DateAndTime { get; set; } = DateTime.Today;
        public string EventClassification { get; set; } = "";
        public string Notes { get; set; } = "";

        /// <summary>
        /// How long check-in stays open before the start.
        /// </summary>
        public TimeSpan RegDuration { get; set; }

        public float EntryFee { get; set; }
        public SeedStrategy SeedStrategy { get; set; }

        /// <summary>
        /// The ID of the event's format (an EventTemplate), empty when the user picks each round.
        /// </summary>
        public string FormatID { get; set; } = "";

        /// <summary>
        /// True when the next round follows the format without asking.
        /// </summary>
        public bool AutoFormat { get; set; }

        /// <summary>
        /// The ID of the qualification rule the event follows, 0 for none.
        /// </summary>
        public int QualRuleID { get; set; }

        public bool IsQualifier
        {
            get { return QualRuleID != 0; }
        }

        public bool IsYouthCircuit { get; set; }
        public bool Championship { get; set; }

        /// <summary>
        /// True when a scratched competitor counts as excluded in the results.
        /// </summary>
        public bool ScratchExcluded { get; set; }

        public bool UseAflRules { get; set; }

        /// <summary>
        /// True for a team event of a kind other than the relay (dual meet, squads...).
        /// </summary>
        public bool IsNonRelayTeamEvent
        {
            get { return Type == EventType.Team && TeamType != TeamType.Relay; }
        }

        public List<Round> Rounds
        {
            get { return m_rounds; }
        }

        /// <summary>
        /// The last round: the registration round until the event starts (null before it has one).
        /// </summary>
        public Round CurrentRound
        {
            get { return m_rounds.Count == 0 ? null : m_rounds[m_rounds.Count - 1]; }
        }

        public bool IsStarted
        {
            get { return m_rounds.Count > 1; }
        }

        public bool IsFinished
        {
            get { return CurrentRound is ResultsRound; }
        }

        public IEnumerable<Competitor> AllCompetitors
        {
            get { return m_competitors; }
        }

        public IEnumerable<Competitor> CheckedInCompetitors
        {
            get { return m_competitors.Where(c => c.CheckInState == CheckInState.CheckedIn); }
        }

        /// <summary>
        /// Adds the round after the current one, numbered by its place.
        /// </summary>
        public void AddRound(Round r)
        {
            r.ParentEvent = this;
            r.RoundNum = m_rounds.Count;
            m_rounds.Add(r);
        }

        public abstract object AcceptVisitor(IEventVisitor visitor, params object[] args);

        // --- Registration ---

        private readonly List<TimeMark> m_timeMarks = new List<TimeMark>();

        /// <summary>
        /// The competitors as the unit of work saves them (owned by the event).
        /// </summary>
        internal List<Competitor> CompetitorList
        {
            get { return m_competitors; }
        }

        /// <summary>
        /// True once check-in has been closed (it can be reopened until the event starts).
        /// </summary>
        public bool IsRegistrationClosed { get; set; }

        /// <summary>
        /// What happened to the event and when (check-in closed, round started...), in order.
        /// </summary>
        public List<TimeMark> TimeMarks
        {
            get { return m_timeMarks; }
        }

        /// <summary>
        /// Notes that the thing happened now.
        /// </summary>
        public void AddTimeMark(string text)
        {
            m_timeMarks.Add(new TimeMark { Time = DateTime.Now, Text = text ?? "" });
        }

        /// <summary>
        /// Enters the competitor in the event.
        /// </summary>
        public void AddCompetitor(Competitor c)
        {
            c.ParentEvent = this;
            if (!m_competitors.Contains(c))
                m_competitors.Add(c);
        }

        /// <summary>
        /// Takes the competitor out of the event (deleted at the next save).
        /// </summary>
        public void RemoveCompetitor(Competitor c)
        {
            m_competitors.Remove(c);
        }

        // --- end of registration ---

        // --- Event start checks and seeding report ---

        /// <summary>
        /// The competitors not yet checked in; each must be checked in or scratched before the
        /// event starts.
        /// </summary>
        public IEnumerable<Competitor> AbsentCompetitors
        {
            get { return m_competitors.Where(c => c.CheckInState == CheckInState.NotCheckedIn); }
        }

        public IEnumerable<Competitor> ScratchedCompetitors
        {
            get { return m_competitors.Where(c => c.CheckInState == CheckInState.Scratched); }
        }

        /// <summary>
        /// The number of the round in which the competitor left the event for the reason
        /// (withdrawn, excluded, failed to appear), or -1; as the seeding report notes it.
        /// </summary>
        public int GetRoundOfWDX(Competitor c, WDXReason reason)
        {
            foreach (Round r in m_rounds)
            {
                // A pool round keeps the reason with the pool; other rounds give it with their
                // seeding (an elimination round: the reason the competitor left a bout).
                PoolRound pr = r as PoolRound;
                WDXReason? wdx = pr != null ? pr.GetWDXReason(c)
                                            : r.GetSeeding().Where(t => t.Item1 == c).Select(t => t.Item3).FirstOrDefault();
                if (wdx == reason)
                    return r.RoundNum;
            }
            return -1;
        }

        // --- end of event start checks ---

        // --- Reports ---

        /// <summary>
        /// The competitors not scratched: those checked in and those still absent.
        /// </summary>
        public IEnumerable<Competitor> AbsentAndCheckedInCompetitors
        {
            get { return m_competitors.Where(c => c.CheckInState != CheckInState.Scratched); }
        }

        /// <summary>
        /// The final places of the finished event, best first, as its results round holds them
        /// (none before it finishes); every place, whatever the gender given.
        /// </summary>
        public IEnumerable<FinalResult> GetFinalResults(GenderMix gender)
        {
            ResultsRound rr = CurrentRound as ResultsRound;
            if (rr == null)
                return new List<FinalResult>();
            return rr.Results.ToList();
        }

        /// <summary>
        /// The tournament's referees assigned to a pool, bout or match of any of the event's
        /// rounds.
        /// </summary>
        public IEnumerable<Referee> GetUsedReferees()
        {
            if (ParentTournament == null)
                return new List<Referee>();
            return ParentTournament.Referees.Where(r => m_rounds.Any(rd => rd.IsRefereeAssigned(r))).ToList();
        }

        /// <summary>
        /// The event's code in the USA Fencing manner: the age category, T for a team event, the
        /// gender (M, W or X for mixed) and the weapon's letter, e.g. "Y14MF" or "JRTWE".
        /// </summary>
        public string GetUsfaEventCode()
        {
            string gender = GenderMix == GenderMix.Mens ? "M" : GenderMix == GenderMix.Womens ? "W" : "X";
            return (AgeLimit == null ? "" : AgeLimit.Abbreviation) + (Type == EventType.Team ? "T" : "") + gender +
                   (Weapon == Weapon.Unknown ? "" : Weapon.ToString().Substring(0, 1));
        }

        // --- end of reports ---

        // --- Running the event ---

        /// <summary>
        /// True while check-in is open: from RegDuration before the start until it is closed.
        /// </summary>
        public bool IsRegistrationOpen
        {
            get { return !IsRegistrationClosed && DateTime.Now >= DateAndTime - RegDuration; }
        }

        /// <summary>
        /// True when the current round has brought the event to its end: a dual meet, or an
        /// elimination round fenced to a single winner.
        /// </summary>
        public bool CanEventBeFinished
        {
            get
            {
                Round r = CurrentRound;
                if (!IsStarted || IsFinished)
                    return false;
                if (r is DualMeetRound)
                    return true;
                return r is EliminationRound && r.CanBeFinished && r.GetAdvancing().Count <= 1;
            }
        }

        /// <summary>
        /// The number of the round in which the competitor was eliminated, or -1.
        /// </summary>
        public int GetRoundOfElimination(Competitor c)
        {
            foreach (Round r in m_rounds)
            {
                if (r is ResultsRound)
                    break;
                if (r.GetEliminatedPlaces().Any(t => t.Item1 == c))
                    return r.RoundNum;
            }
            return -1;
        }

        private readonly List<FIEChange> m_fieChanges = new List<FIEChange>();

        /// <summary>
        /// The changes put on record under FIE rules, in order.
        /// </summary>
        public List<FIEChange> FIEChanges
        {
            get { return m_fieChanges; }
        }

        /// <summary>
        /// Puts a change on record, now, with the reason given; a report with no changes puts
        /// nothing on record.
        /// </summary>
        public void AddFIEChange(FIEChangeType type, string[] changes, string[] reason)
        {
            if (changes == null || changes.Length == 0)
                return;
            m_fieChanges.Add(new FIEChange
            {
                ChangeType = type,
                Time = DateTime.Now,
                Changes = string.Join(Environment.NewLine, changes ?? new string[0]),
                Reason = string.Join(Environment.NewLine, reason ?? new string[0])
            });
        }

        // --- end of running the event ---

        // --- Live results ---

        /// <summary>
        /// The competitors out of the event in the round (RoundNum roundNum). Those of a round
        /// not yet finished only when bUnfinished is set, as its places may still change.
        /// </summary>
        public List<Competitor> GetEliminatedCompetitors(int roundNum, bool bUnfinished)
        {
            Round r = roundNum >= 0 && roundNum < Rounds.Count ? Rounds[roundNum] : null;
            if (r == null || (!r.Finished && !bUnfinished))
                return new List<Competitor>();
            return r.GetEliminatedPlaces().Select(t => t.Item1).ToList();
        }

        // --- end of live results ---
    }
}
