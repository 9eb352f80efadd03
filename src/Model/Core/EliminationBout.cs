using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A bout of a direct elimination table: Competitor1 is the top slot, Competitor2 the bottom
    /// one. A slot that no competitor can reach (a seed past the entries, or the winner of a bout
    /// that has none) is a bye. The result is the scores (one part, or three for a best-of-three
    /// sheet) or a withdrawal, exclusion or no-show of either side.
    /// </summary>
    public class EliminationBout : Bout
    {
        private List<BoutScore> m_topScores = new List<BoutScore>();
        private List<BoutScore> m_bottomScores = new List<BoutScore>();

        public TreeTable ParentTable { get; set; }

        /// <summary>
        /// The bout's place in its table, from 0 at the top.
        /// </summary>
        public int BoutIndex { get; set; }

        /// <summary>
        /// True while the bout is being fenced on its strip.
        /// </summary>
        public bool OnStrip { get; set; }

        /// <summary>
        /// The part of the table the bout is fenced in (1 for the first): the table's bouts are cut
        /// into NumParts runs of equal length, as the strip assignment divides it.
        /// </summary>
        public int PartNum
        {
            get
            {
                int parts = Math.Max(1, ParentTable.NumParts);
                int perPart = Math.Max(1, ParentTable.NumBouts / parts);
                return (BoutIndex / perPart) + 1;
            }
        }

        /// <summary>
        /// Why the top or bottom competitor left the bout (null when fenced or not yet fenced).
        /// </summary>
        public WDXReason? TopWDX { get; set; }
        public WDXReason? BottomWDX { get; set; }

        /// <summary>
        /// The referees who did not sign the score sheet, by referee slot.
        /// </summary>
        public bool NoSignature1 { get; set; }
        public bool NoSignature2 { get; set; }
        public bool NoSignature3 { get; set; }
        public bool NoSignature4 { get; set; }

        /// <summary>
        /// Set by the round when it fills the slots: the top (bottom) slot is a bye; the seed the
        /// slot stands for.
        /// </summary>
        internal bool TopByeFlag { get; set; }
        internal bool BottomByeFlag { get; set; }
        internal int InherentTopValue { get; set; }
        internal int InherentBottomValue { get; set; }

        public override Round ParentRound
        {
            get { return Round; }
        }

        public EliminationRound Round
        {
            get { return ParentTable == null || ParentTable.ParentTree == null ? null : ParentTable.ParentTree.ParentRound; }
        }

        /// <summary>
        /// The number the bout is called by: the tree, the table size and the place in the table,
        /// unique in the round (tree 0's table of 16 bout 3 is 1603).
        /// </summary>
        public int QuickID
        {
            get
            {
                int tree = ParentTable.ParentTree.TreeNum;
                return (tree * 1000000) + (ParentTable.TableSize * 100) + BoutIndex + 1;
            }
        }

        /// <summary>
        /// The scores of the top (bottom) competitor, one per part; undetermined ones until
        /// entered.
        /// </summary>
        public IEnumerable<BoutScore> TopScores
        {
            get { return Padded(m_topScores); }
        }

        public IEnumerable<BoutScore> BottomScores
        {
            get { return Padded(m_bottomScores); }
        }

        /// <summary>
        /// The top (bottom) competitor's result: the touches of a one-part bout, the parts won of
        /// a three-part one; undetermined until entered.
        /// </summary>
        public BoutScore Score1
        {
            get { return Total(m_topScores, m_bottomScores); }
        }

        public BoutScore Score2
        {
            get { return Total(m_bottomScores, m_topScores); }
        }

        internal List<BoutScore> TopScoreList
        {
            get { return m_topScores; }
        }

        internal List<BoutScore> BottomScoreList
        {
            get { return m_bottomScores; }
        }

        private int NumParts
        {
            get { return Round != null && Round.ScoreSheet == ScoreSheetType.ThreeFifteen ? 3 : 1; }
        }

        private IEnumerable<BoutScore> Padded(List<BoutScore> scores)
        {
            List<BoutScore> l = new List<BoutScore>(scores);
            while (l.Count < NumParts)
                l.Add(new BoutScore());
            return l;
        }

        private static BoutScore Total(List<BoutScore> mine, List<BoutScore> theirs)
        {
            if (mine.Count == 0 || mine[0].Undetermined)
                return new BoutScore();
            if (mine.Count == 1)
                return mine[0];
            int won = mine.Count(s => !s.Undetermined && s.Victory);
            int lost = theirs.Count(s => !s.Undetermined && s.Victory);
            return new BoutScore(won, won > lost);
        }

        /// <summary>
        /// The seed in the round that the top (bottom) slot stands for: the better seed of the
        /// slots feeding it, the slot's own place in the first table.
        /// </summary>
        public int InherentSeedTop
        {
            get { return Round.GetInherentSeed(this, true); }
        }

        public int InherentSeedBottom
        {
            get { return Round.GetInherentSeed(this, false); }
        }

        /// <summary>
        /// The top (bottom) competitor's seed in the round; for an empty slot the seed it stands for.
        /// </summary>
        public Seed TopSeed
        {
            get { return Competitor1 != null ? Round.GetSeed(Competitor1) : new Seed(InherentSeedTop); }
        }

        public Seed BottomSeed
        {
            get { return Competitor2 != null ? Round.GetSeed(Competitor2) : new Seed(InherentSeedBottom); }
        }

        /// <summary>
        /// The winner's seed (0 while there is none).
        /// </summary>
        public Seed WinnerSeed
        {
            get
            {
                bool winnerIsBye;
                Competitor w = GetWinner(out winnerIsBye);
                return w == null ? new Seed(0) : Round.GetSeed(w);
            }
        }

        public bool TopBye
        {
            get { return Competitor1 == null && Round.IsByeSlot(this, true); }
        }

        public bool BottomBye
        {
            get { return Competitor2 == null && Round.IsByeSlot(this, false); }
        }

        /// <summary>
        /// True when both competitors left the bout, so that it has no winner.
        /// </summary>
        public bool DoubleWDX
        {
            get { return TopWDX.HasValue && BottomWDX.HasValue; }
        }

        /// <summary>
        /// The bout the winner goes on to (top slot when BoutIndex is even), or null.
        /// </summary>
        public EliminationBout WinnerNextBout
        {
            get
            {
                bool top;
                return Round.Behavior.GetWinnerNextBout(this, out top);
            }
        }

        /// <summary>
        /// The bout the loser goes on to in a repechage or all-places-fenced round, or null.
        /// </summary>
        public EliminationBout LoserNextBout
        {
            get
            {
                bool top;
                return Round.Behavior.GetLoserNextBout(this, out top);
            }
        }

        public override bool Completed
        {
            get
            {
                bool winnerIsBye;
                return GetWinner(out winnerIsBye) != null || winnerIsBye;
            }
        }

        /// <summary>
        /// True when the bout is to be fenced: both competitors are known and there is no result.
        /// </summary>
        public bool IsActive
        {
            get { return Competitor1 != null && Competitor2 != null && !Completed; }
        }

        /// <summary>
        /// The winner, or null. winnerIsBye is true when the bout is decided with no winner: two
        /// byes or two competitors who both left; the bye then goes on.
        /// </summary>
        public Competitor GetWinner(out bool winnerIsBye)
        {
            winnerIsBye = false;
            bool topBye = TopBye;
            bool botBye = BottomBye;
            if (topBye && botBye)
            {
                winnerIsBye = true;
                return null;
            }
            if (topBye)
                return Competitor2;
            if (botBye)
                return Competitor1;
            if (Competitor1 == null || Competitor2 == null)
                return null;
            if (DoubleWDX)
            {
                winnerIsBye = true;
                return null;
            }
            if (TopWDX.HasValue)
                return Competitor2;
            if (BottomWDX.HasValue)
                return Competitor1;
            if (Score1.Undetermined || Score2.Undetermined)
                return null;
            if (Score1.Victory)
                return Competitor1;
            if (Score2.Victory)
                return Competitor2;
            return null;
        }

        /// <summary>
        /// The loser of a fenced bout (or of a withdrawal), or null while there is no result;
        /// bAllowBye also gives the empty slot's null loser of a bout won against a bye, with
        /// botWon set. botWon is true when the bottom competitor won.
        /// </summary>
        public Competitor GetLoser(bool bAllowBye, out bool botWon)
        {
            bool winnerIsBye;
            Competitor w = GetWinner(out winnerIsBye);
            botWon = w != null && w == Competitor2;
            if (w == null)
                return null;
            if ((TopBye || BottomBye) && !bAllowBye)
                return null;
            return botWon ? Competitor1 : Competitor2;
        }

        public override BoutScore GetScore(Competitor c)
        {
            if (c == null)
                return null;
            if (c == Competitor1)
                return Score1;
            if (c == Competitor2)
                return Score2;
            return null;
        }

        /// <summary>
        /// Why the competitor left this bout, or null.
        /// </summary>
        public WDXReason? GetWDX(Competitor c)
        {
            if (c == null)
                return null;
            if (c == Competitor1)
                return TopWDX;
            if (c == Competitor2)
                return BottomWDX;
            return null;
        }

        /// <summary>
        /// Sets the scores (top first) as entered, one per part; an empty list clears them.
        /// </summary>
        public void SetScores(IEnumerable<BoutScore> top, IEnumerable<BoutScore> bottom)
        {
            m_topScores = top.ToList();
            m_bottomScores = bottom.ToList();
        }

        /// <summary>
        /// Clears the result: scores and withdrawals.
        /// </summary>
        public void ClearResult()
        {
            m_topScores = new List<BoutScore>();
            m_bottomScores = new List<BoutScore>();
            TopWDX = null;
            BottomWDX = null;
        }
    }
}
