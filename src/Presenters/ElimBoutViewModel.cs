/*
 * Turns one elimination bout into display values for a tableau cell or a row of the active bout
 * list. The first constructor copies the bout's ids, table position, competitors, seeds, byes,
 * result, strip, time and referees into settable-once properties. Its result block picks the
 * winner, builds the score with the winner's side first, and turns the loser's withdrawal reason
 * into three flags. The second constructor builds an empty cell for a blank tableau and fills in
 * seeds only for the first table.
 */
using System;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// An elimination bout as the tableau and the active bout list show it. OnStrip, Printed,
    /// StripNum and Referee1 may be edited; EliminationRoundPresenter.BoutPropertyChangedCommand
    /// writes them to the bout. A blank view model (a blank tableau) has no bout.
    /// </summary>
    public class ElimBoutViewModel
    {
        /// <summary>
        /// Every value is copied when the view model is built, so later changes to the bout show
        /// only after a new view model is made.
        /// </summary>
        public ElimBoutViewModel(TreeTableViewModel table, EliminationBout b, ICompetitorNameBuilder cnb, IRefereeNameBuilder rnb)
        {
            Table = table;
            ID = b.ID;
            QuickID = b.QuickID;
            BoutNum = b.BoutIndex;
            TreeNum = b.ParentTable.ParentTree.TreeNum;
            TableNum = b.ParentTable.TableNum;
            EliminationRound er = b.Round;
            Weapon w = er.ParentEvent.Weapon;
            IsTeamBout = er.ParentEvent.Type == EventType.Team;

            TopCompetitor = b.Competitor1 == null ? null : new CompetitorViewModel(b.Competitor1, cnb);
            BottomCompetitor = b.Competitor2 == null ? null : new CompetitorViewModel(b.Competitor2, cnb);
            TopSeed = b.TopSeed.ToString();
            BottomSeed = b.BottomSeed.ToString();
            TopBye = b.TopBye;
            BottomBye = b.BottomBye;
            DoubleWDX = b.DoubleWDX;

            bool winnerIsBye;
            Competitor winner = b.GetWinner(out winnerIsBye);
            if (winner != null)
            {
                // Winner reuses the TopCompetitor or BottomCompetitor instance rather than a new
                // one, so a reference comparison tells which side won.
                Winner = winner == b.Competitor1 ? TopCompetitor : BottomCompetitor;
                WinnerSeed = b.WinnerSeed.ToString();
                bool botWon;
                // GetLoser's botWon flag puts the winner's score first: with Score1 9, Score2 15
                // and the bottom competitor winning, Score is "15-9".
                Competitor loser = b.GetLoser(false, out botWon);
                WDXReason? why = loser == null ? null : b.GetWDX(loser);
                // Excluded and IllegalEquip both show as an exclusion. A loser with no reason
                // leaves all three flags false.
                LoserExcluded = why == WDXReason.Excluded || why == WDXReason.IllegalEquip;
                LoserWithdrawn = why == WDXReason.Withdrawn;
                LoserNoShow = why == WDXReason.NoShow;
                Score = botWon ? b.Score2 + "-" + b.Score1 : b.Score1 + "-" + b.Score2;
            }
            else
            {
                // A decided bout without a winner: the better seed stands for the bye.
                WinnerSeed = winnerIsBye ? Math.Min(b.InherentSeedTop, b.InherentSeedBottom).ToString() : "";
                // With no winner, Winner stays null and the score is blank.
                Score = "";
            }

            StripNum = b.StripNum ?? "";
            StartTime = b.StartTime;
            OnStrip = b.OnStrip;
            Printed = b.IsPrinted;
            Referee1 = Ref(b.Referee1, w, rnb);
            // A team bout keeps its video referee in Referee4 and shows Referee2 and Referee3 as
            // further referees. An individual bout keeps its video referee in Referee2, the same
            // mapping ElimRefAssignmentViewModel uses.
            if (IsTeamBout)
            {
                Referee2 = Ref(b.Referee2, w, rnb);
                Referee3 = Ref(b.Referee3, w, rnb);
                VideoReferee = Ref(b.Referee4, w, rnb);
            }
            else
            {
                VideoReferee = Ref(b.Referee2, w, rnb);
            }
            IsActive = b.IsActive;
            // A bout with an empty slot or a bye on one side can't be edited.
            IsEditable = b.Competitor1 != null && b.Competitor2 != null;
            // Referee changes are turned off when the event's authority uses FIE rules.
            CanChangeReferee = !er.ParentEvent.Authority.UseFIERules;
        }

        /// <summary>
        /// An empty bout of a blank tableau; the first table's slots carry their bracket seeds.
        /// </summary>
        public ElimBoutViewModel(TreeTableViewModel table, int boutNum)
        {
            Table = table;
            BoutNum = boutNum;
            TableNum = table.TableNum;
            // Bout n of the first table reads slots 2n and 2n+1 of the bracket order, so bout 1
            // takes order[2] and order[3]. Later tables get blank seeds.
            int[] order = table.TableNum == 0 ? EliminationRound.GetBracketOrder(table.TableSize) : null;
            TopSeed = order == null ? "" : order[2 * boutNum].ToString();
            BottomSeed = order == null ? "" : order[(2 * boutNum) + 1].ToString();
            WinnerSeed = "";
            Score = "";
            StripNum = "";
        }

        /// <summary>
        /// A missing referee gives a null view model, so the cell stays empty instead of showing a
        /// blank name.
        /// </summary>
        private static RefereeViewModel Ref(Referee r, Weapon w, IRefereeNameBuilder rnb)
        {
            return r == null ? null : new RefereeViewModel(r, w, rnb);
        }

        public TreeTableViewModel Table { get; private set; }
        public long ID { get; private set; }
        public int QuickID { get; private set; }

        /// <summary>
        /// The bout's place in its table, from 0.
        /// </summary>
        public int BoutNum { get; private set; }

        public int TreeNum { get; private set; }
        public int TableNum { get; private set; }
        public bool IsTeamBout { get; private set; }
        public CompetitorViewModel TopCompetitor { get; private set; }
        public CompetitorViewModel BottomCompetitor { get; private set; }
        public string TopSeed { get; private set; }
        public string BottomSeed { get; private set; }
        public bool TopBye { get; private set; }
        public bool BottomBye { get; private set; }
        public bool DoubleWDX { get; private set; }
        public CompetitorViewModel Winner { get; private set; }
        public string WinnerSeed { get; private set; }
        public bool LoserExcluded { get; private set; }
        public bool LoserWithdrawn { get; private set; }
        public bool LoserNoShow { get; private set; }

        /// <summary>
        /// The result, the winner's score first ("15-9").
        /// </summary>
        public string Score { get; private set; }

        public DateTime? StartTime { get; private set; }
        public RefereeViewModel Referee2 { get; private set; }
        public RefereeViewModel Referee3 { get; private set; }
        public RefereeViewModel VideoReferee { get; private set; }
        public bool IsActive { get; private set; }
        public bool IsEditable { get; private set; }
        public bool CanChangeReferee { get; private set; }

        public string StripNum { get; set; }
        public bool OnStrip { get; set; }
        public bool Printed { get; set; }
        public RefereeViewModel Referee1 { get; set; }
    }
}
