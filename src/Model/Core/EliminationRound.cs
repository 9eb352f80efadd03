using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A direct elimination round: a plain DE table, a repechage or an all-places-fenced table.
    /// Its seeding is the order the round was started with; the first NumByes seeds skip the
    /// round, the others are drawn into the first table of tree 0 in bracket order (1 meets the
    /// last seed, 1 and 2 in opposite halves; the empty places are byes of the top seeds). Every
    /// other slot is filled from the bout that feeds it whenever a result changes.
    /// </summary>
    public class EliminationRound : Round
    {
        private readonly List<EliminationTree> m_trees = new List<EliminationTree>();
        private readonly List<ElimSeedEntry> m_seeding = new List<ElimSeedEntry>();
        private IEliminationBehavior m_behavior;
        private bool m_bLinked;
        private Dictionary<EliminationBout, Tuple<EliminationBout, bool>[]> m_sources;

        public EliminationRound()
        {
        }

        /// <summary>
        /// A new round for the competitors in seed order, built as the operator chose.
        /// </summary>
        public EliminationRound(FencingEvent ev, List<Competitor> seeded, NewRoundParams nrp)
        {
            ParentEvent = ev;
            ElimNumByes = Math.Max(0, Math.Min(nrp.NumByesToNextRound, seeded.Count));
            ScoreSheet = nrp.ScoreSheet;
            switch (nrp.RoundType)
            {
                case NewRoundType.Repechage:
                    ElimType = nrp.RepApfSize > 16 ? EliminationType.REP32 : EliminationType.REP16;
                    break;
                case NewRoundType.APF:
                    ElimType = nrp.RepApfSize > 8 ? EliminationType.APF16 : EliminationType.APF8;
                    break;
                default:
                    ElimType = EliminationType.DE;
                    break;
            }
            List<Competitor> order = new List<Competitor>(seeded);
            RandomizePairs(order, ElimNumByes, nrp.RandomizeTopN);
            m_seeding.AddRange(order.Select(c => new ElimSeedEntry { Competitor = c }));
            int numFencing = seeded.Count - ElimNumByes;
            bool fenceOff = nrp.FenceOffForThird && ElimType == EliminationType.DE && ElimNumByes == 0 && numFencing >= 4;
            m_trees.AddRange(Behavior.BuildTrees(numFencing, nrp.EndDETable, fenceOff));
            Relink();
        }

        public EliminationType ElimType { get; set; } = EliminationType.DE;

        public ScoreSheetType ScoreSheet { get; set; }

        /// <summary>
        /// The stored count of top seeds who skip the round (NumByes).
        /// </summary>
        public int ElimNumByes { get; set; }

        public override int NumByes
        {
            get { return ElimNumByes; }
        }

        public override RoundType RoundType
        {
            get { return RoundType.Elimination; }
        }

        public List<EliminationTree> Trees
        {
            get { return m_trees; }
        }

        /// <summary>
        /// The seeding as stored, one entry a competitor in seed order.
        /// </summary>
        internal List<ElimSeedEntry> Seeding
        {
            get { return m_seeding; }
        }

        public IEliminationBehavior Behavior
        {
            get
            {
                if (m_behavior == null)
                {
                    switch (ElimType)
                    {
                        case EliminationType.REP16:
                            m_behavior = new Repechage16(this);
                            break;
                        case EliminationType.REP32:
                            m_behavior = new Repechage32(this);
                            break;
                        case EliminationType.APF8:
                            m_behavior = new AllPlacesFenced8(this);
                            break;
                        case EliminationType.APF16:
                            m_behavior = new AllPlacesFenced16(this);
                            break;
                        default:
                            m_behavior = new SingleElimination(this);
                            break;
                    }
                }
                return m_behavior;
            }
        }

        /// <summary>
        /// The maximum score of a bout (of a part of a three-part bout).
        /// </summary>
        public int MaxScore
        {
            get
            {
                switch (ScoreSheet)
                {
                    case ScoreSheetType.Ten:
                        return 10;
                    case ScoreSheetType.Eight:
                        return 8;
                    case ScoreSheetType.TeamRelay:
                        return TeamMatch.kMaxScore;
                    default:
                        return 15;
                }
            }
        }

        public override object AcceptVisitor(IRoundVisitor visitor, params object[] args)
        {
            return visitor.VisitEliminationRound(this, args);
        }

        public override List<Competitor> SeededCompetitors
        {
            get { return m_seeding.Select(s => s.Competitor).ToList(); }
        }

        /// <summary>
        /// The seeding, with the reason of each competitor who left the round in a bout.
        /// </summary>
        public override IEnumerable<Tuple<Competitor, Seed, WDXReason?>> GetSeeding()
        {
            Dictionary<Competitor, WDXReason?> left = new Dictionary<Competitor, WDXReason?>();
            foreach (EliminationBout b in AllBouts)
            {
                foreach (Competitor c in new[] { b.Competitor1, b.Competitor2 })
                {
                    if (c != null && b.GetWDX(c).HasValue)
                        left[c] = b.GetWDX(c);
                }
            }
            return SeededCompetitors.Select((c, i) => Tuple.Create(c, new Seed(i + 1), left.ContainsKey(c) ? left[c] : null)).ToList();
        }

        /// <summary>
        /// True when the referee has a bout of the round.
        /// </summary>
        public override bool IsRefereeAssigned(Referee r)
        {
            return AllBouts.Any(b => b.AllReferees.Contains(r));
        }

        public override Seed GetSeed(Competitor c)
        {
            return new Seed(m_seeding.FindIndex(s => s.Competitor == c) + 1);
        }

        /// <summary>
        /// The competitors drawn into the first table (the seeds after the byes).
        /// </summary>
        public int NumFencing
        {
            get { return m_seeding.Count - ElimNumByes; }
        }

        public IEnumerable<EliminationBout> AllBouts
        {
            get { return m_trees.SelectMany(t => t.Tables).SelectMany(t => t.Bouts); }
        }

        /// <summary>
        /// True when every bout of every tree has its result.
        /// </summary>
        public override bool CanBeFinished
        {
            get
            {
                EnsureLinked();
                return m_trees.Count > 0 && AllBouts.All(b => b.Completed);
            }
        }

        // ---- the draw ----

        /// <summary>
        /// The seed (1 for the best) of each place of a first table of that size, top to bottom:
        /// for 8, 1-8, 5-4, 3-6, 7-2.
        /// </summary>
        public static int[] GetBracketOrder(int size)
        {
            int[] order = { 1 };
            for (int n = 2; n <= size; n *= 2)
            {
                int[] next = new int[n];
                for (int i = 0; i < order.Length; i++)
                {
                    int other = n + 1 - order[i];
                    next[2 * i] = i % 2 == 0 ? order[i] : other;
                    next[(2 * i) + 1] = i % 2 == 0 ? other : order[i];
                }
                order = next;
            }
            return order;
        }

        /// <summary>
        /// Swaps, with even chance, the competitors of each pair of the top N fencing seeds
        /// (1-2, 3-4...).
        /// </summary>
        private static void RandomizePairs(List<Competitor> order, int numByes, int topN)
        {
            Random rand = new Random();
            for (int i = numByes; i + 1 < order.Count && i + 1 < numByes + topN; i += 2)
            {
                if (rand.Next(2) == 1)
                {
                    Competitor c = order[i];
                    order[i] = order[i + 1];
                    order[i + 1] = c;
                }
            }
        }

        internal int GetInherentSeed(EliminationBout b, bool top)
        {
            EnsureLinked();
            return top ? b.InherentTopValue : b.InherentBottomValue;
        }

        internal bool IsByeSlot(EliminationBout b, bool top)
        {
            EnsureLinked();
            return top ? b.TopByeFlag : b.BottomByeFlag;
        }

        private void EnsureLinked()
        {
            if (!m_bLinked)
                Relink();
        }

        /// <summary>
        /// Fills every slot from the seeding or from the bout feeding it, in the order of the trees
        /// and tables (a slot is fed only by earlier ones). A slot whose competitor changes loses
        /// its bout's result, so that a changed result runs on through the tables.
        /// </summary>
        public void Relink()
        {
            m_bLinked = true;
            m_sources = new Dictionary<EliminationBout, Tuple<EliminationBout, bool>[]>();
            foreach (EliminationBout b in AllBouts)
                m_sources[b] = new Tuple<EliminationBout, bool>[2];
            foreach (EliminationBout b in AllBouts)
            {
                bool top;
                EliminationBout w = Behavior.GetWinnerNextBout(b, out top);
                if (w != null)
                    m_sources[w][top ? 0 : 1] = Tuple.Create(b, true);
                EliminationBout l = Behavior.GetLoserNextBout(b, out top);
                if (l != null)
                    m_sources[l][top ? 0 : 1] = Tuple.Create(b, false);
            }

            List<Competitor> fencing = SeededCompetitors.Skip(ElimNumByes).ToList();
            foreach (EliminationBout b in AllBouts)
            {
                for (int slot = 0; slot < 2; slot++)
                {
                    Competitor c = null;
                    bool bye;
                    Tuple<EliminationBout, bool> src = m_sources[b][slot];
                    if (src == null)
                    {
                        bool first = b.ParentTable.ParentTree.TreeNum == 0 && b.ParentTable.TableNum == 0;
                        int seed = first ? GetBracketOrder(b.ParentTable.TableSize)[(2 * b.BoutIndex) + slot] : int.MaxValue;
                        bye = seed > fencing.Count;
                        if (!bye)
                            c = fencing[seed - 1];
                    }
                    else
                    {
                        bool winnerIsBye;
                        bool botWon;
                        Competitor winner = src.Item1.GetWinner(out winnerIsBye);
                        bool decided = winner != null || winnerIsBye;
                        c = src.Item2 ? winner : src.Item1.GetLoser(true, out botWon);
                        // A loser who withdrew, was excluded or did not show up goes on to no
                        // other bout.
                        if (!src.Item2 && c != null && src.Item1.GetWDX(c).HasValue)
                            c = null;
                        bye = decided && c == null;
                    }
                    // The seed the slot stands for: its place in the draw, or the better (the
                    // winner's) or worse (the loser's) of the bout feeding it.
                    int inherent = 0;
                    if (src == null && b.ParentTable.ParentTree.TreeNum == 0 && b.ParentTable.TableNum == 0)
                        inherent = GetBracketOrder(b.ParentTable.TableSize)[(2 * b.BoutIndex) + slot] + ElimNumByes;
                    else if (src != null)
                        inherent = src.Item2 ? Math.Min(src.Item1.InherentTopValue, src.Item1.InherentBottomValue)
                                             : Math.Max(src.Item1.InherentTopValue, src.Item1.InherentBottomValue);
                    if (slot == 0)
                        b.InherentTopValue = inherent;
                    else
                        b.InherentBottomValue = inherent;
                    Competitor cur = slot == 0 ? b.Competitor1 : b.Competitor2;
                    if (cur != c)
                    {
                        b.ClearResult();
                        b.TeamMatch = null;
                        if (slot == 0)
                            b.Competitor1 = c;
                        else
                            b.Competitor2 = c;
                    }
                    if (slot == 0)
                        b.TopByeFlag = bye && c == null;
                    else
                        b.BottomByeFlag = bye && c == null;
                }
                // A bout of two teams is fenced as a relay match.
                if (b.TeamMatch == null && b.Competitor1 is Team && b.Competitor2 is Team)
                    new TeamMatch(b) { QuickID = b.QuickID };
            }
        }

        // ---- results ----

        /// <summary>
        /// Enters a fenced result (scores top first, one per part) and moves the winner on.
        /// </summary>
        public void SetScores(EliminationBout b, IEnumerable<BoutScore> top, IEnumerable<BoutScore> bottom)
        {
            b.TopWDX = null;
            b.BottomWDX = null;
            b.SetScores(top, bottom);
            Relink();
        }

        /// <summary>
        /// Clears the bout's result; the bouts it fed lose theirs.
        /// </summary>
        public void ClearBout(EliminationBout b)
        {
            b.ClearResult();
            Relink();
        }

        /// <summary>
        /// Why the competitor left the bout, or null.
        /// </summary>
        public WDXReason? IsWDXInBout(EliminationBout bout, Competitor c)
        {
            return bout.GetWDX(c);
        }

        /// <summary>
        /// The competitors of the first table whose bouts are not fenced yet: those the draw may
        /// still swap.
        /// </summary>
        public IEnumerable<Competitor> GetSwappableCompetitors()
        {
            EnsureLinked();
            if (m_trees.Count == 0)
                return new List<Competitor>();
            return m_trees[0].Tables[0].Bouts.Where(b => !b.Completed)
                             .SelectMany(b => new[] { b.Competitor1, b.Competitor2 }).Where(c => c != null).ToList();
        }

        /// <summary>
        /// Swaps the places of two competitors in the draw.
        /// </summary>
        public void SwapCompetitors(Competitor c1, Competitor c2)
        {
            int i1 = m_seeding.FindIndex(s => s.Competitor == c1);
            int i2 = m_seeding.FindIndex(s => s.Competitor == c2);
            if (i1 < 0 || i2 < 0)
                return;
            m_seeding[i1].Competitor = c2;
            m_seeding[i2].Competitor = c1;
            Relink();
        }

        // ---- fence-off for third ----

        public bool HasFenceOff
        {
            get { return ElimType == EliminationType.DE && m_trees.Any(t => t.TreeNum == 1); }
        }

        /// <summary>
        /// A plain DE fenced at least to the semi-finals, with 4 competitors and no byes past it.
        /// </summary>
        public bool CanHaveFenceOff
        {
            get
            {
                return ElimType == EliminationType.DE && ElimNumByes == 0 && NumFencing >= 4
                       && m_trees.Count > 0 && m_trees[0].EndSize <= 2 && m_trees[0].GetTableNumOfSize(4) >= 0;
            }
        }

        public void SetFenceOff(bool on)
        {
            if (on == HasFenceOff || (on && !CanHaveFenceOff))
                return;
            if (on)
                m_trees.Add(new EliminationTree(this, 1, 2, 1));
            else
                m_trees.RemoveAll(t => t.TreeNum == 1);
            Relink();
        }

        // ---- places ----

        private bool WinnerAdvances(EliminationTree tree)
        {
            return tree.TreeNum == 0 && (ElimNumByes > 0 || !tree.IsDeTo1);
        }

        /// <summary>
        /// The places of those out of the round so far, with how they left (null: beaten). Losers
        /// of a table take the places from the table's first in order of seed, the semi-final
        /// losers share theirs; the excluded come last. Places then close up where a table had
        /// fewer losers than places: a place is at most one more than the number of those placed
        /// better and those still in, so that places stay within the field without gaps.
        /// </summary>
        private List<Tuple<Competitor, int, WDXReason?>> GetPlaced()
        {
            EnsureLinked();
            List<Tuple<Competitor, int, WDXReason?>> placed = new List<Tuple<Competitor, int, WDXReason?>>();
            List<Tuple<Competitor, WDXReason?>> excluded = new List<Tuple<Competitor, WDXReason?>>();
            List<Tuple<Competitor, WDXReason?>> leftEarly = new List<Tuple<Competitor, WDXReason?>>();
            foreach (EliminationTree tree in m_trees)
            {
                foreach (TreeTable table in tree.Tables)
                {
                    bool last = table.TableNum == tree.NumTables - 1 && tree.IsDeTo1;
                    List<Tuple<Competitor, WDXReason?>> losers = new List<Tuple<Competitor, WDXReason?>>();
                    foreach (EliminationBout b in table.Bouts)
                    {
                        bool top;
                        bool winnerIsBye;
                        Competitor winner = b.GetWinner(out winnerIsBye);
                        if (winner == null && !winnerIsBye)
                            continue;
                        if (last && winner != null && !WinnerAdvances(tree))
                            placed.Add(Tuple.Create(winner, Behavior.GetWinnerPlace(tree) + ElimNumByes, (WDXReason?)null));
                        bool losersGoOn = Behavior.GetLoserNextBout(b, out top) != null;
                        foreach (Competitor c in new[] { b.Competitor1, b.Competitor2 })
                        {
                            if (c == null || c == winner)
                                continue;
                            WDXReason? why = b.GetWDX(c);
                            if (why == WDXReason.Excluded || why == WDXReason.IllegalEquip)
                                excluded.Add(Tuple.Create(c, why));
                            else if (losersGoOn && why.HasValue)
                                leftEarly.Add(Tuple.Create(c, why));
                            else if (!losersGoOn)
                                losers.Add(Tuple.Create(c, why));
                        }
                    }
                    int first = (last ? Behavior.GetWinnerPlace(tree) + 1 : Behavior.GetLoserPlace(table)) + ElimNumByes;
                    bool tie = Behavior.LosersTie(table);
                    int i = 0;
                    foreach (Tuple<Competitor, WDXReason?> l in losers.OrderBy(l => GetSeed(l.Item1).Value))
                        placed.Add(Tuple.Create(l.Item1, tie ? first : first + i++, l.Item2));
                }
            }
            // Those who left a bout whose losers go on to another (a repechage) come after the
            // others of the round; the excluded come last.
            int next = Math.Max(placed.Count == 0 ? 0 : placed.Max(p => p.Item2), ElimNumByes + NumFencing - excluded.Count - leftEarly.Count) + 1;
            foreach (Tuple<Competitor, WDXReason?> x in leftEarly.OrderBy(x => GetSeed(x.Item1).Value))
                placed.Add(Tuple.Create(x.Item1, next++, x.Item2));
            foreach (Tuple<Competitor, WDXReason?> x in excluded.OrderBy(x => GetSeed(x.Item1).Value))
                placed.Add(Tuple.Create(x.Item1, next++, x.Item2));
            int notPlaced = SeededCompetitors.Count - placed.Count;
            return placed.Select(p => Tuple.Create(p.Item1, Math.Min(p.Item2, 1 + notPlaced + placed.Count(q => q.Item2 < p.Item2)), p.Item3)).ToList();
        }

        public override List<Tuple<Competitor, int>> GetEliminatedPlaces()
        {
            return GetPlaced().OrderBy(p => p.Item2).ThenBy(p => GetSeed(p.Item1).Value)
                              .Select(p => Tuple.Create(p.Item1, p.Item2)).ToList();
        }

        /// <summary>
        /// Those who go on to the next round: the byes, then the winners of the last table (the
        /// competitors still in while the round is fenced), in seed order.
        /// </summary>
        public override List<Competitor> GetAdvancing()
        {
            HashSet<Competitor> placed = new HashSet<Competitor>(GetPlaced().Select(p => p.Item1));
            return SeededCompetitors.Where(c => !placed.Contains(c)).ToList();
        }

        /// <summary>
        /// Every competitor of the round with the place reached so far: those still in share the
        /// first place after the byes, the others have their place and how they left.
        /// </summary>
        public override IEnumerable<Tuple<Competitor, int, WDXReason?>> GetResultsSoFar()
        {
            List<Tuple<Competitor, int, WDXReason?>> placed = GetPlaced();
            HashSet<Competitor> placedSet = new HashSet<Competitor>(placed.Select(p => p.Item1));
            List<Tuple<Competitor, int, WDXReason?>> result = new List<Tuple<Competitor, int, WDXReason?>>();
            List<Competitor> seeded = SeededCompetitors;
            for (int i = 0; i < ElimNumByes; i++)
                result.Add(Tuple.Create(seeded[i], i + 1, (WDXReason?)null));
            result.AddRange(seeded.Skip(ElimNumByes).Where(c => !placedSet.Contains(c))
                                  .Select(c => Tuple.Create(c, ElimNumByes + 1, (WDXReason?)null)));
            result.AddRange(placed.OrderBy(p => p.Item2).ThenBy(p => GetSeed(p.Item1).Value));
            return result;
        }

        // ---- referees and strips ----

        /// <summary>
        /// The bouts the referee had, as referee or (video) as video referee. For no referee
        /// (null): the bouts fenced with none, byes left out; a bout without a video referee
        /// lacks nothing, so none for video.
        /// </summary>
        public IEnumerable<EliminationBout> GetRefereedBouts(Referee r, bool video)
        {
            if (r == null)
                return AllBouts.Where(b => !video && b.Referee1 == null && b.Completed && !b.TopBye && !b.BottomBye).ToList();
            return AllBouts.Where(b => video ? b.Referee2 == r : b.Referee1 == r).ToList();
        }

        /// <summary>
        /// Each competitor's next bout to fence: its strip, time and the table's size.
        /// </summary>
        public IDictionary<Competitor, Tuple<string, DateTime?, int>> GetStripAssignments()
        {
            EnsureLinked();
            Dictionary<Competitor, Tuple<string, DateTime?, int>> map = new Dictionary<Competitor, Tuple<string, DateTime?, int>>();
            foreach (EliminationBout b in AllBouts.Where(b => b.IsActive))
            {
                foreach (Competitor c in new[] { b.Competitor1, b.Competitor2 })
                {
                    if (!map.ContainsKey(c))
                        map[c] = Tuple.Create(b.StripNum, b.StartTime, b.ParentTable.TableSize);
                }
            }
            return map;
        }
    }
}
