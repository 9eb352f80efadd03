using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// One pool of a pool round: its competitors in pool order (those still fencing first, then
    /// those withdrawn, excluded or no show), its bouts, strip, time and referees.
    /// </summary>
    public class PoolData : IPool
    {
        public long ID { get; set; }
        public PoolRound ParentRound { get; set; }
        public int PoolNum { get; set; }
        public int QuickID { get; set; }
        public string StripNum { get; set; } = "";
        public DateTime? ScheduledTime { get; set; }
        public Referee Referee1 { get; set; }
        public Referee Referee2 { get; set; }

        /// <summary>
        /// Teammates fence each other first (the round's TeammateType tells teammates).
        /// </summary>
        public bool UseTeammateOrder { get; set; }
        public bool UseWheelchairOrder { get; set; }

        /// <summary>
        /// The pool's scores were checked against its sheet.
        /// </summary>
        public bool ScoresVerified { get; set; }

        public List<PoolEntry> Entries { get; } = new List<PoolEntry>();
        public List<PoolBout> Bouts { get; } = new List<PoolBout>();

        public IEnumerable<Competitor> ActiveCompetitors
        {
            get { return Entries.Where(e => e.WDXReason == null).Select(e => e.Competitor); }
        }

        public IEnumerable<Competitor> WDXCompetitors
        {
            get { return Entries.Where(e => e.WDXReason != null).Select(e => e.Competitor); }
        }

        /// <summary>
        /// The active competitors, then the others; bout orders number them from 1 in this order.
        /// </summary>
        public IEnumerable<Competitor> AllCompetitors
        {
            get { return ActiveCompetitors.Concat(WDXCompetitors); }
        }

        /// <summary>
        /// The active competitors who have no scored bout yet, so may still change pools.
        /// </summary>
        public IEnumerable<Competitor> MovableCompetitors
        {
            get { return ActiveCompetitors.Where(c => !Bouts.Any(b => b.Completed && (b.Competitor1 == c || b.Competitor2 == c))); }
        }

        /// <summary>
        /// Every competitor placed in the pool, those out of it included.
        /// </summary>
        public int PoolSize
        {
            get { return Entries.Count; }
        }

        public bool HasAllScores
        {
            get { return Bouts.All(b => b.Completed); }
        }

        public WDXReason? GetWDXReason(Competitor c)
        {
            PoolEntry e = Entries.SingleOrDefault(x => x.Competitor == c);
            return e == null ? null : e.WDXReason;
        }

        public PoolBout GetBout(Competitor c1, Competitor c2)
        {
            return Bouts.SingleOrDefault(b => (b.Competitor1 == c1 && b.Competitor2 == c2) || (b.Competitor1 == c2 && b.Competitor2 == c1));
        }

        public BoutOrder BoutOrder
        {
            get
            {
                int n = ActiveCompetitors.Count();
                if (UseWheelchairOrder)
                    return PoolBoutOrders.GetWheelchairBoutOrder(n);
                if (UseTeammateOrder)
                {
                    AffiliationType at = ParentRound == null ? AffiliationType.atClub : ParentRound.Options.TeammateType;
                    return PoolBoutOrders.GetTeammateBoutOrder(n, ActiveCompetitors.Select(c => AffiliationCounter.Key(c, at)).ToList());
                }
                return PoolBoutOrders.GetStandardBoutOrder(n);
            }
        }

        /// <summary>
        /// Makes the bouts between the active competitors that the pool lacks, as the bout order
        /// pairs them: the pair's second competitor is the bout's Competitor1, side A of an ABC
        /// team bout as its label names it, and the first is Competitor2.
        /// </summary>
        public void CreateBouts()
        {
            List<Competitor> active = ActiveCompetitors.ToList();
            foreach (PoolBoutPair p in BoutOrder.Bouts)
            {
                if (GetBout(active[p.CompetitorNum1 - 1], active[p.CompetitorNum2 - 1]) == null)
                    Bouts.Add(new PoolBout { ParentPool = this, Competitor1 = active[p.CompetitorNum2 - 1], Competitor2 = active[p.CompetitorNum1 - 1] });
            }
        }

        /// <summary>
        /// Takes the competitor out of the pool for the reason; all its bouts go, scored or not.
        /// </summary>
        public void Withdraw(Competitor c, WDXReason reason)
        {
            Entries.Single(e => e.Competitor == c).WDXReason = reason;
            Bouts.RemoveAll(b => b.Competitor1 == c || b.Competitor2 == c);
        }

        /// <summary>
        /// Brings a withdrawn competitor back, with new bouts against the others.
        /// </summary>
        public void Unwithdraw(Competitor c)
        {
            PoolEntry e = Entries.Single(x => x.Competitor == c);
            Entries.Remove(e);
            e.WDXReason = null;
            Entries.Insert(ActiveCompetitors.Count(), e);
            CreateBouts();
        }

        /// <summary>
        /// Adds the competitor after the active ones (pos: its place among them, clamped).
        /// </summary>
        public void Insert(Competitor c, int pos)
        {
            int numActive = ActiveCompetitors.Count();
            Entries.Insert(Math.Max(0, Math.Min(pos, numActive)), new PoolEntry { Competitor = c });
        }

        /// <summary>
        /// Takes the competitor and its bouts out of the pool altogether.
        /// </summary>
        public void Remove(Competitor c)
        {
            Entries.RemoveAll(e => e.Competitor == c);
            Bouts.RemoveAll(b => b.Competitor1 == c || b.Competitor2 == c);
        }

        /// <summary>
        /// The competitors' results in this pool, in place order; competitors out of the pool
        /// last, invalid.
        /// </summary>
        public List<PoolResult> GetResults()
        {
            var results = new List<PoolResult>();
            foreach (Competitor c in ActiveCompetitors)
            {
                var r = new PoolResult { Competitor = c, Valid = true };
                foreach (PoolBout b in Bouts.Where(x => x.Completed && (x.Competitor1 == c || x.Competitor2 == c)))
                    r.Add(b.GetScore(c), b.GetScore(b.GetOpponent(c)));
                results.Add(r);
            }
            if (ParentRound != null)
                results = results.OrderBy(r => ParentRound.GetSeedValue(r.Competitor)).ToList();
            List<PoolResult> ranked = PoolResult.Rank(results);
            foreach (Competitor c in WDXCompetitors)
                ranked.Add(new PoolResult { Competitor = c, Valid = false });
            return ranked;
        }

        public PoolResult GetResult(Competitor c)
        {
            return GetResults().SingleOrDefault(r => r.Competitor == c);
        }
    }
}
