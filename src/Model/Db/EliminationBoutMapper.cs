/*
 * Saves one direct-elimination bout as a row of ElimBout. Its table, slot, two competitors, up to
 * four referees and strip details go to plain and reference columns. Each side's list of scores is
 * packed into one text column by Format on save and unpacked by Parse on load. A team bout's relay
 * match is saved as an owned list holding at most one TeamMatch. The registry lists this mapper
 * after those of TreeTable, Competitor and Referee, which its reference columns point to.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps EliminationBout to the ElimBout table, owned by its table; the scores of each side
    /// are one text column ("15V,12D").
    /// </summary>
    internal class EliminationBoutMapper : EntityMapper<EliminationBout>
    {
        public EliminationBoutMapper()
            : base("ElimBout", b => b.ID, (b, id) => b.ID = id)
        {
            Reference<TreeTable>("TableID", b => b.ParentTable, (b, v) => b.ParentTable = v);
            Column("BoutIndex", b => b.BoutIndex, (b, v) => b.BoutIndex = v);
            Reference<Competitor>("Competitor1ID", b => b.Competitor1, (b, v) => b.Competitor1 = v);
            Reference<Competitor>("Competitor2ID", b => b.Competitor2, (b, v) => b.Competitor2 = v);
            // Loading appends the parsed scores to the list the new bout already holds instead of
            // replacing it, so a round trip gives back the saved scores only when that list starts
            // empty.
            Column("TopScores", b => Format(b.TopScoreList), (b, v) => b.TopScoreList.AddRange(Parse(v)));
            Column("BottomScores", b => Format(b.BottomScoreList), (b, v) => b.BottomScoreList.AddRange(Parse(v)));
            Column("TopWDX", b => b.TopWDX, (b, v) => b.TopWDX = v);
            Column("BottomWDX", b => b.BottomWDX, (b, v) => b.BottomWDX = v);
            Reference<Referee>("Referee1ID", b => b.Referee1, (b, v) => b.Referee1 = v);
            Reference<Referee>("Referee2ID", b => b.Referee2, (b, v) => b.Referee2 = v);
            Reference<Referee>("Referee3ID", b => b.Referee3, (b, v) => b.Referee3 = v);
            Reference<Referee>("Referee4ID", b => b.Referee4, (b, v) => b.Referee4 = v);
            // A null strip is written as an empty string, so it loads back as "" and not as null.
            Column("StripNum", b => b.StripNum ?? "", (b, v) => b.StripNum = v);
            Column("StartTime", b => b.StartTime, (b, v) => b.StartTime = v);
            Column("IsPrinted", b => b.IsPrinted, (b, v) => b.IsPrinted = v);
            Column("OnStrip", b => b.OnStrip, (b, v) => b.OnStrip = v);
            Column("NoSignature1", b => b.NoSignature1, (b, v) => b.NoSignature1 = v);
            Column("NoSignature2", b => b.NoSignature2, (b, v) => b.NoSignature2 = v);
            Column("NoSignature3", b => b.NoSignature3, (b, v) => b.NoSignature3 = v);
            Column("NoSignature4", b => b.NoSignature4, (b, v) => b.NoSignature4 = v);
            // Team events: the bout's relay match.
            OwnedList<TeamMatch>("ElimBoutID", b => b.TeamMatch == null ? new List<TeamMatch>() : new List<TeamMatch> { b.TeamMatch }, (m, b) => b.TeamMatch = m);
        }

        public override string DefaultOrder
        {
            // Rows of one table come out together, in bout order within that table.
            get { return "TableID, BoutIndex"; }
        }

        /// <summary>
        /// Each score becomes "U" when undetermined, or else its number in invariant digits plus V
        /// for a victory or D otherwise. An empty list gives "". Example: 15 won and 12 lost gives
        /// "15V,12D".
        /// </summary>
        private static string Format(List<BoutScore> scores)
        {
            return string.Join(",", scores.Select(s => s.Undetermined ? "U"
                : s.Score.ToString(CultureInfo.InvariantCulture) + (s.Victory ? "V" : "D")));
        }

        /// <summary>
        /// Null or empty text gives no scores. A comma-separated part that is "U" or shorter than
        /// two characters becomes a BoutScore made with no arguments. Otherwise all but the last
        /// character is parsed as the score, and only a final V counts as a victory. Example:
        /// "15V,U,12D" gives (15, won), a no-argument score, then (12, not won). A part such as
        /// "xV" makes int.Parse throw.
        /// </summary>
        private static IEnumerable<BoutScore> Parse(string text)
        {
            List<BoutScore> scores = new List<BoutScore>();
            if (string.IsNullOrEmpty(text))
                return scores;
            foreach (string part in text.Split(','))
            {
                if (part == "U" || part.Length < 2)
                    scores.Add(new BoutScore());
                else
                    scores.Add(new BoutScore(int.Parse(part.Substring(0, part.Length - 1), CultureInfo.InvariantCulture),
                                             part[part.Length - 1] == 'V'));
            }
            return scores;
        }
    }
}
