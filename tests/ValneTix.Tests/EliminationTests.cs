using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Direct elimination (J16/J17): the draw, results moving on, withdrawals, the fence-off for
    /// third and the final places of single elimination, repechage and all-places-fenced rounds.
    /// </summary>
    public class EliminationTests
    {
        internal static EliminationRound NewRound(int n, NewRoundParams nrp, out List<Competitor> comps)
        {
            IndividualEvent ev = new IndividualEvent();
            comps = new List<Competitor>();
            for (int i = 0; i < n; i++)
            {
                Individual c = new Individual { Fencer = new Person { LastName = "F" + (i + 1) }, CheckInState = CheckInState.CheckedIn };
                ev.AddCompetitor(c);
                comps.Add(c);
            }
            EliminationRound er = new EliminationRound(ev, comps, nrp);
            ev.AddRound(er);
            return er;
        }

        /// <summary>
        /// Fences every bout that can be fenced, the better seed winning 15-n unless upset names
        /// the loser; returns when nothing is left.
        /// </summary>
        internal static void FenceAll(EliminationRound er, Func<EliminationBout, bool> topWins = null)
        {
            EliminationBout b;
            while ((b = er.AllBouts.FirstOrDefault(x => x.IsActive)) != null)
            {
                bool top = topWins != null ? topWins(b) : b.TopSeed.Value < b.BottomSeed.Value;
                er.SetScores(b, new[] { new BoutScore(top ? 15 : 9, top) }, new[] { new BoutScore(top ? 9 : 15, !top) });
            }
        }

        private static int[] Places(EliminationRound er, List<Competitor> comps)
        {
            Dictionary<Competitor, int> p = er.GetEliminatedPlaces().ToDictionary(t => t.Item1, t => t.Item2);
            return comps.Select(c => p.ContainsKey(c) ? p[c] : 0).ToArray();
        }

        [Fact]
        public void DrawPlacesSeedsInBracketOrderWithByesForTheTopSeeds()
        {
            Assert.Equal(new[] { 1, 8, 5, 4, 3, 6, 7, 2 }, EliminationRound.GetBracketOrder(8));

            List<Competitor> c;
            EliminationRound er = NewRound(12, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1 }, out c);
            TreeTable t16 = er.Trees[0].Tables[0];
            Assert.Equal(16, t16.TableSize);
            Assert.Equal(4, er.Trees[0].NumTables);
            // 1 has a bye and is already in the table of 8; 9 meets 8.
            Assert.Same(c[0], t16.Bouts[0].Competitor1);
            Assert.True(t16.Bouts[0].BottomBye);
            Assert.Equal(16, t16.Bouts[0].InherentSeedBottom);
            Assert.Same(c[0], er.Trees[0].Tables[1].Bouts[0].Competitor1);
            Assert.Equal(new[] { c[8], c[7] }, new[] { t16.Bouts[1].Competitor1, t16.Bouts[1].Competitor2 });
            Assert.Equal(4, t16.Bouts.Count(b => b.IsActive));
            Assert.Equal(2, er.Trees[0].Tables[1].Bouts.Count(b => b.Competitor1 != null && b.Competitor2 == null));
        }

        [Fact]
        public void WinnersMoveOnAndTheTableGivesThePlaces()
        {
            List<Competitor> c;
            EliminationRound er = NewRound(12, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1 }, out c);
            Assert.False(er.CanBeFinished);
            // 12 beats 5: the winner moves to the top slot of bout 1 of the table of 8.
            FenceAll(er, b => b.Competitor1 == c[4] && b.Competitor2 == c[11] ? false : b.TopSeed.Value < b.BottomSeed.Value);
            Assert.True(er.CanBeFinished);
            Assert.Same(c[11], er.Trees[0].Tables[1].Bouts[1].Competitor1);
            // Semi-final losers share 3; losers of 8 and 16 take their places by seed.
            Assert.Equal(new[] { 1, 2, 3, 3, 9, 5, 6, 7, 10, 11, 12, 8 }, Places(er, c));
            Assert.Empty(er.GetAdvancing());

            // A changed result clears the bouts it fed.
            EliminationBout final = er.Trees[0].Tables[3].Bouts[0];
            er.SetScores(er.Trees[0].Tables[2].Bouts[0], new[] { new BoutScore(3, false) }, new[] { new BoutScore(15, true) });
            Assert.True(final.IsActive);
            Assert.False(er.CanBeFinished);
        }

        [Fact]
        public void EndTableByesAndWithdrawalsDecideWhoAdvances()
        {
            List<Competitor> c;
            // Seeds 1-2 skip the round; 6 fence down to 4.
            EliminationRound er = NewRound(8, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 4, NumByesToNextRound = 2 }, out c);
            Assert.Equal(8, er.Trees[0].TreeSize);
            Assert.Equal(1, er.Trees[0].NumTables);
            Assert.True(er.Trees[0].Tables[0].Bouts[3].TopBye);
            EliminationBout b = er.Trees[0].Tables[0].Bouts[1];
            er.SetWDX(b, c[5], WDXReason.Withdrawn);
            EliminationBout b2 = er.Trees[0].Tables[0].Bouts[2];
            er.SetWDX(b2, c[4], WDXReason.Excluded);
            Assert.Equal(WDXReason.Excluded, er.IsWDXInBout(b2, c[4]));
            FenceAll(er);
            Assert.Equal(new[] { c[0], c[1], c[2], c[3], c[6], c[7] }, er.GetAdvancing());
            // The withdrawn keeps the table's place, the excluded comes last.
            Assert.Equal(new[] { Tuple.Create(c[5], 7), Tuple.Create(c[4], 9) }, er.GetEliminatedPlaces());
        }

        [Fact]
        public void FenceOffDecidesThirdAndFourth()
        {
            List<Competitor> c;
            EliminationRound er = NewRound(6, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1, FenceOffForThird = true }, out c);
            Assert.True(er.HasFenceOff);
            FenceAll(er, b => b.ParentTable.ParentTree.TreeNum == 1 ? true : b.TopSeed.Value < b.BottomSeed.Value);
            Assert.Equal(new[] { 1, 2, 4, 3, 5, 6 }, Places(er, c));

            er.SetFenceOff(false);
            Assert.Equal(new[] { 1, 2, 3, 3, 5, 6 }, Places(er, c));
            Assert.False(NewRound(6, new NewRoundParams { RoundType = NewRoundType.DE, EndDETable = 1, FenceOffForThird = true, NumByesToNextRound = 1 }, out c).HasFenceOff);
        }

        [Fact]
        public void RepechageAndAllPlacesFencedPlaceEveryone()
        {
            List<Competitor> c;
            EliminationRound apf = NewRound(8, new NewRoundParams { RoundType = NewRoundType.APF, RepApfSize = 8 }, out c);
            Assert.IsType<AllPlacesFenced8>(apf.Behavior);
            FenceAll(apf);
            Assert.True(apf.CanBeFinished);
            Assert.Equal(Enumerable.Range(1, 8).ToArray(), Places(apf, c));

            EliminationRound rep = NewRound(14, new NewRoundParams { RoundType = NewRoundType.Repechage, RepApfSize = 16 }, out c);
            Assert.Equal(new[] { 16, 8, 8, 8 }, rep.Trees.Select(t => t.TreeSize).ToArray());
            FenceAll(rep);
            Assert.True(rep.CanBeFinished);
            int[] places = Places(rep, c);
            Assert.Equal(new[] { 1, 2, 3, 3, 5, 6, 7, 8 }, places.Take(8).ToArray());
            Assert.Equal(14, places.Distinct().Count() + 1);
        }
    }
}
