/*
 * Maps a pool bout's row to and from its model object. The pool and the two competitors are stored
 * as ids, and the scores and strip as plain columns. When the bout is an ABC team bout, its quick
 * id and three lettered sub-bouts go in the ABC columns. Fill sets columns in the order they are
 * registered. ABCMatch creates the ABCTeamMatch that the later ABC setters write into, so if those
 * lines were reordered the setters would find null and drop their values.
 */
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps PoolBout to the PoolBout table, owned by its pool; an ABC team bout keeps its three
    /// bouts' scores in the ABC* columns.
    /// </summary>
    internal class PoolBoutMapper : EntityMapper<PoolBout>
    {
        public PoolBoutMapper()
            : base("PoolBout", b => b.ID, (b, id) => b.ID = id)
        {
            Reference<PoolData>("PoolID", b => b.ParentPool, (b, v) => b.ParentPool = v);
            Reference<Competitor>("Competitor1ID", b => b.Competitor1, (b, v) => b.Competitor1 = v);
            Reference<Competitor>("Competitor2ID", b => b.Competitor2, (b, v) => b.Competitor2 = v);
            Column("Score1", b => b.Score1, (b, v) => b.Score1 = v);
            Column("Score2", b => b.Score2, (b, v) => b.Score2 = v);
            Column("Victory1", b => b.Victory1, (b, v) => b.Victory1 = v);
            // A NULL strip from the database loads as an empty string.
            Column("StripNum", b => b.StripNum, (b, v) => b.StripNum = v ?? "");
            Reference<TeamMatch>("TeamMatchID", b => b.TeamMatch, (b, v) => b.TeamMatch = v);

            // Only whether an ABC match exists is stored. Reading true builds a fresh ABCTeamMatch
            // that points back at this bout, and false clears it, so this column must stay ahead
            // of the other ABC columns.
            Column("ABCMatch", b => b.ABCTeamMatch != null, (b, v) => b.ABCTeamMatch = v ? new ABCTeamMatch { ParentBout = b } : null);
            // A bout without an ABC match writes 0, and on read the value is dropped when ABCMatch
            // was false.
            Column("ABCQuickID", b => b.ABCTeamMatch == null ? 0 : b.ABCTeamMatch.QuickID, (b, v) => { if (b.ABCTeamMatch != null) b.ABCTeamMatch.QuickID = v; });
            // Each letter registers three columns; letter A, for example, gives ABCScoreAA,
            // ABCScoreBA and ABCVictoryA.
            Letter("A", m => m.ScoreAA, m => m.ScoreBA, (m, a, bs) => { m.ScoreAA = a; m.ScoreBA = bs; });
            Letter("B", m => m.ScoreAB, m => m.ScoreBB, (m, a, bs) => { m.ScoreAB = a; m.ScoreBB = bs; });
            Letter("C", m => m.ScoreAC, m => m.ScoreBC, (m, a, bs) => { m.ScoreAC = a; m.ScoreBC = bs; });
            // Team events: the bout's relay match.
            OwnedList<TeamMatch>("PoolBoutID", b => b.TeamMatch == null ? new List<TeamMatch>() : new List<TeamMatch> { b.TeamMatch }, (m, b) => b.TeamMatch = m);
        }

        /// <summary>
        /// The columns of one letter's bout: side A's and side B's score (NULL while
        /// undetermined) and whether side A won.
        /// </summary>
        private void Letter(string letter, System.Func<ABCTeamMatch, BoutScore> getA, System.Func<ABCTeamMatch, BoutScore> getB,
                            System.Action<ABCTeamMatch, BoutScore, BoutScore> set)
        {
            // A NULL leaves the stored score as it is. A value replaces side A's score with a
            // determined score without a victory and keeps side B's score.
            Column("ABCScoreA" + letter, b => b.ABCTeamMatch == null || getA(b.ABCTeamMatch).Undetermined ? (int?)null : getA(b.ABCTeamMatch).Score,
                   (b, v) => { if (b.ABCTeamMatch != null && v.HasValue) set(b.ABCTeamMatch, new BoutScore(v.Value, false), getB(b.ABCTeamMatch)); });
            Column("ABCScoreB" + letter, b => b.ABCTeamMatch == null || getB(b.ABCTeamMatch).Undetermined ? (int?)null : getB(b.ABCTeamMatch).Score,
                   (b, v) => { if (b.ABCTeamMatch != null && v.HasValue) set(b.ABCTeamMatch, getA(b.ABCTeamMatch), new BoutScore(v.Value, false)); });
            // Victory is stored from side A's view. On read it is applied only once both scores
            // are determined, which the score columns registered just above ensure, and side B
            // gets the opposite flag: A 5, B 3 and v true give A (5, won) and B (3, lost).
            Column("ABCVictory" + letter, b => b.ABCTeamMatch != null && getA(b.ABCTeamMatch).Victory,
                   (b, v) =>
                   {
                       ABCTeamMatch m = b.ABCTeamMatch;
                       if (m != null && !getA(m).Undetermined && !getB(m).Undetermined)
                           set(m, new BoutScore(getA(m).Score, v), new BoutScore(getB(m).Score, !v));
                   });
        }

        public override string DefaultOrder
        {
            // Bouts come back grouped by pool and ordered by id within each pool.
            get { return "PoolID, ID"; }
        }

        protected override PoolBout Create(IDictionary<string, object> row)
        {
            // Builds an empty bout; every value, including any ABC match, is set afterwards by the
            // column and reference setters.
            return new PoolBout();
        }
    }
}
