using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A round of pools. It starts in setup mode with its competitors laid out in pools; setup
    /// completes with the pools' bouts, which are then scored. Its results rank every
    /// competitor fenced across the pools; the best go on to the next round.
    /// </summary>
    public class PoolRound : Round
    {
        /// <summary>
        /// For the mapper.
        /// </summary>
        public PoolRound()
        {
        }

        /// <summary>
        /// A new pool round of the seeded competitors in sizes.NumPools pools, in setup mode.
        /// </summary>
        public PoolRound(FencingEvent ev, List<Competitor> seeded, PoolOptions po, PoolSizeSet sizes, int promotePercent)
        {
            ParentEvent = ev;
            Options = po;
            MaxPoolScore = po.MaxScore;
            SeedEntries.AddRange(seeded.Select(c => new PoolEntry { Competitor = c }));
            if (po.PromotePercent > 0 || po.NumToPromote > 0)
            {
                PromotePercent = po.PromotePercent;
                NumToPromote = po.NumToPromote;
            }
            else
            {
                PromotePercent = promotePercent > 0 ? promotePercent : 100;
            }
            MinPoolSize = sizes.MinPoolSize;
            MaxPoolSize = sizes.MaxPoolSize;
            LayoutLog = new PoolLayout(this).LayOut(seeded, sizes.NumPools);
        }

        public override RoundType RoundType
        {
            get { return RoundType.Pool; }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitPoolRound(this, args);
        }

        // --- Stored state ---
        public PoolOptions Options { get; set; } = new PoolOptions();
        public int MaxPoolScore { get; set; } = 5;
        public int PromotePercent { get; set; }
        public int NumToPromote { get; set; }
        public bool SetupComplete { get; set; }
        public string LayoutLog { get; set; } = "";
        public int MinPoolSize { get; set; }
        public int MaxPoolSize { get; set; }

        /// <summary>
        /// The round's competitors in seed order (latecomers at the end).
        /// </summary>
        public List<Competitor> Seeding
        {
            get { return SeedEntries.Select(e => e.Competitor).ToList(); }
        }

        public List<PoolEntry> SeedEntries { get; } = new List<PoolEntry>();

        public List<PoolData> PoolList { get; } = new List<PoolData>();

        // --- Pools ---
        public IEnumerable<PoolData> Pools
        {
            get { return PoolList.OrderBy(p => p.PoolNum); }
        }

        public int NumPools
        {
            get { return PoolList.Count; }
        }

        public LayoutData LayoutData
        {
            get { return new LayoutData(this); }
        }

        public override bool IsSetupMode
        {
            get { return !SetupComplete; }
        }

        /// <summary>
        /// Every bout of every pool scored, once setup is complete.
        /// </summary>
        public override bool CanBeFinished
        {
            get { return SetupComplete && PoolList.All(p => p.HasAllScores); }
        }

        public bool IsAddLatecomerAllowed
        {
            get { return !Finished && SetupComplete; }
        }

        /// <summary>
        /// The competitors in the pools, in seed order.
        /// </summary>
        public List<Competitor> FencedThisRound
        {
            get
            {
                var inPools = new HashSet<Competitor>(PoolList.SelectMany(p => p.AllCompetitors));
                return Seeding.Where(inPools.Contains).ToList();
            }
        }

        public override List<Competitor> SeededCompetitors
        {
            get { return new List<Competitor>(Seeding); }
        }

        /// <summary>
        /// The round's competitors in seed order, with why one left its pool.
        /// </summary>
        public override IEnumerable<Tuple<Competitor, Seed, WDXReason?>> GetSeeding()
        {
            return Seeding.Select((c, i) => Tuple.Create(c, new Seed(i + 1), GetWDXReason(c))).ToList();
        }

        public override Seed GetSeed(Competitor c)
        {
            return new Seed(SeedEntries.FindIndex(e => e.Competitor == c) + 1);
        }

        internal int GetSeedValue(Competitor c)
        {
            int i = SeedEntries.FindIndex(e => e.Competitor == c);
            return i < 0 ? int.MaxValue : i;
        }

        public WDXReason? GetWDXReason(Competitor c)
        {
            PoolData pd = FindPool(c);
            return pd == null ? null : pd.GetWDXReason(c);
        }

        public PoolData FindPool(Competitor c)
        {
            return PoolList.FirstOrDefault(p => p.Entries.Any(e => e.Competitor == c));
        }

        public PoolData GetPool(int poolNum)
        {
            return PoolList.SingleOrDefault(p => p.PoolNum == poolNum);
        }

        /// <summary>
        /// True when the referee is one of a pool's two referees.
        /// </summary>
        public override bool IsRefereeAssigned(Referee r)
        {
            return PoolList.Any(p => p.Referee1 == r || p.Referee2 == r);
        }

        // --- Setup ---

        /// <summary>
        /// Moves a competitor between the pools being laid out, to destPos in the destination
        /// (past the end: appended). False when it is not in the source pool.
        /// </summary>
        public bool MoveLayoutCompetitor(Competitor c, int srcPoolNum, int destPoolNum, int destPos)
        {
            PoolData src = GetPool(srcPoolNum);
            PoolData dest = GetPool(destPoolNum);
            if (src == null || dest == null || !src.Entries.Any(e => e.Competitor == c))
                return false;
            int oldPos = src.Entries.FindIndex(e => e.Competitor == c);
            src.Remove(c);
            if (src == dest && oldPos < destPos)
                destPos--;
            dest.Insert(c, destPos);
            return true;
        }

        /// <summary>
        /// Ends setup: the pools as laid out get their bouts.
        /// </summary>
        public void CompleteSetup()
        {
            SetupComplete = true;
            foreach (PoolData pd in PoolList)
            {
                pd.CreateBouts();
                if (pd.QuickID == 0)
                    pd.QuickID = NextQuickID();
            }
            LayoutLog += Common.StringRepository.GetString(Common.StringCode.Seed_Pool_Setup_Completed) + Environment.NewLine;
        }

        /// <summary>
        /// The next pool number for sheets and bar codes, unique in the tournament.
        /// </summary>
        private int NextQuickID()
        {
            IEnumerable<FencingEvent> events = ParentEvent == null ? new FencingEvent[0] :
                ParentEvent.ParentTournament != null ? ParentEvent.ParentTournament.Events : new List<FencingEvent> { ParentEvent };
            return events.SelectMany(e => e.Rounds.OfType<PoolRound>()).SelectMany(r => r.PoolList).Select(p => p.QuickID).DefaultIfEmpty(0).Max() + 1;
        }

        // --- Running ---

        /// <summary>
        /// Moves a competitor who has not fenced yet to another pool, or swaps it with one there.
        /// </summary>
        public void MoveCompetitor(Competitor c, PoolData dest, Competitor swapWith)
        {
            PoolData src = FindPool(c);
            src.Remove(c);
            if (swapWith != null)
            {
                dest.Remove(swapWith);
                src.Insert(swapWith, int.MaxValue);
                src.CreateBouts();
            }
            dest.Insert(c, int.MaxValue);
            dest.CreateBouts();
        }

        public void Withdraw(Competitor c, WDXReason reason)
        {
            FindPool(c).Withdraw(c, reason);
        }

        /// <summary>
        /// Adds a competitor come late to the pool with the fewest active competitors.
        /// </summary>
        public PoolData AddLatecomer(Competitor c)
        {
            SeedEntries.Add(new PoolEntry { Competitor = c });
            PoolData pd = Pools.OrderBy(p => p.ActiveCompetitors.Count()).First();
            pd.Insert(c, int.MaxValue);
            if (SetupComplete)
                pd.CreateBouts();
            return pd;
        }

        /// <summary>
        /// Takes a competitor entered in error out of the round altogether.
        /// </summary>
        public void RemoveCompetitor(Competitor c)
        {
            PoolData pd = FindPool(c);
            if (pd != null)
                pd.Remove(c);
            SeedEntries.RemoveAll(e => e.Competitor == c);
        }

        // --- Results ---

        /// <summary>
        /// The round's results in place order: the valid ones ranked across pools (ties by the
        /// round's seed), then the withdrawn in seed order, then the excluded and no-shows
        /// ("DNF"). SeedOut counts the byes ahead.
        /// </summary>
        public override IList<PoolResult> GetPoolResults()
        {
            var valid = new List<PoolResult>();
            var wdx = new List<PoolResult>();
            foreach (PoolData pd in PoolList)
            {
                foreach (PoolResult r in pd.GetResults())
                    (r.Valid ? valid : wdx).Add(r);
            }
            List<PoolResult> ranked = PoolResult.Rank(valid.OrderBy(r => GetSeedValue(r.Competitor)).ToList());
            foreach (PoolResult r in ranked)
                r.SeedOut = new Seed(r.Place + NumByes, r.Tie);

            int place = ranked.Count;
            foreach (PoolResult r in wdx.OrderBy(r => GetWDXReason(r.Competitor) == WDXReason.Withdrawn ? 0 : 1).ThenBy(r => GetSeedValue(r.Competitor)))
            {
                r.Place = ++place;
                r.SeedOut = GetWDXReason(r.Competitor) == WDXReason.Withdrawn ? new Seed(place + NumByes) : new Seed("DNF");
                ranked.Add(r);
            }
            return ranked;
        }

        /// <summary>
        /// The records of the teams' fencers of one letter (0: A, 1: B, 2: C) in the round's ABC
        /// bouts, ranked like pool results (ties by the teams' seeds). A team's fencers are its
        /// first three members in order.
        /// </summary>
        public List<ABCFencerPoolResult> GetABCFencerResults(int letter)
        {
            var results = new List<ABCFencerPoolResult>();
            foreach (Team t in Seeding.OfType<Team>())
            {
                PoolData pd = FindPool(t);
                EventFencer ef = t.TeamMembers.ElementAtOrDefault(letter);
                if (pd == null || ef == null || pd.GetWDXReason(t) != null)
                    continue;
                var r = new ABCFencerPoolResult { Competitor = t, Fencer = ef.Fencer, Valid = true };
                foreach (PoolBout b in pd.Bouts.Where(x => x.ABCTeamMatch != null && (x.Competitor1 == t || x.Competitor2 == t)))
                {
                    ABCTeamMatch m = b.ABCTeamMatch;
                    BoutScore a = letter == 0 ? m.ScoreAA : letter == 1 ? m.ScoreAB : m.ScoreAC;
                    BoutScore z = letter == 0 ? m.ScoreBA : letter == 1 ? m.ScoreBB : m.ScoreBC;
                    if (a.Undetermined || z.Undetermined)
                        continue;
                    if (b.Competitor1 == t)
                        r.Add(a, z);
                    else
                        r.Add(z, a);
                }
                results.Add(r);
            }
            List<ABCFencerPoolResult> ranked = PoolResult.Rank(results.Cast<PoolResult>().ToList()).Cast<ABCFencerPoolResult>().ToList();
            foreach (ABCFencerPoolResult r in ranked)
                r.SeedOut = new Seed(r.Place, r.Tie);
            return ranked;
        }

        /// <summary>
        /// How many go on: the promotion count, or the percent of the valid results rounded up,
        /// plus those tied with the last one promoted.
        /// </summary>
        public int NumPromoted
        {
            get
            {
                List<PoolResult> valid = GetPoolResults().Where(r => r.Valid).ToList();
                int n = PoolPromoter.CountToPromote(valid.Count, PromotePercent, NumToPromote);
                while (n > 0 && n < valid.Count && valid[n].Place == valid[n - 1].Place)
                    n++;
                return n;
            }
        }

        /// <summary>
        /// The byes ahead of the pools, then the promoted in result order.
        /// </summary>
        public override List<Competitor> GetAdvancing()
        {
            var adv = Seeding.Take(NumByes).ToList();
            adv.AddRange(GetPoolResults().Where(r => r.Valid).Take(NumPromoted).Select(r => r.Competitor));
            return adv;
        }

        /// <summary>
        /// Those not promoted, with their place in the event.
        /// </summary>
        public override List<Tuple<Competitor, int>> GetEliminatedPlaces()
        {
            int numPromoted = NumPromoted;
            return GetPoolResults().Skip(numPromoted).Select(r => Tuple.Create(r.Competitor, r.Place + NumByes)).ToList();
        }

        /// <summary>
        /// The byes, then the pool results so far in place order (live results); none
        /// while the pools are still being set up.
        /// </summary>
        public override IEnumerable<Tuple<Competitor, int, WDXReason?>> GetResultsSoFar()
        {
            if (IsSetupMode)
                return new List<Tuple<Competitor, int, WDXReason?>>();
            var res = Seeding.Take(NumByes).Select((c, i) => Tuple.Create(c, i + 1, (WDXReason?)null)).ToList();
            res.AddRange(GetPoolResults().Select(r => Tuple.Create(r.Competitor, r.Place + NumByes, GetWDXReason(r.Competitor))));
            return res;
        }

        // --- Reports ---

        /// <summary>
        /// The pools the referee was assigned to, as first or second referee, in pool order.
        /// </summary>
        public IEnumerable<PoolData> GetRefereedPools(Referee r)
        {
            return PoolList.Where(p => r != null && (p.Referee1 == r || p.Referee2 == r)).OrderBy(p => p.PoolNum).ToList();
        }

        /// <summary>
        /// In a team event, the matches fenced in the pools the referee was assigned to.
        /// </summary>
        public int GetNumTeamMatchesReffed(Referee r)
        {
            return GetRefereedPools(r).Sum(p => p.Bouts.Count(b => b.Completed));
        }

        // --- end of reports ---
    }
}
