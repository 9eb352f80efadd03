using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The operator's side of starting an event, starting the next round and finishing the event:
    /// EventPresenter asks each question here, in the order of the flow, and stops where an
    /// answer cancels.
    /// </summary>
    public interface IChangeRoundResponder : IResponder
    {
        /// <summary>
        /// Check-in is still open: true to close it and go on.
        /// </summary>
        bool OnRegNotClosed();

        /// <summary>
        /// The time mark noted when check-in is closed at the start.
        /// </summary>
        string CloseRegTimeMarkString { get; }

        /// <summary>
        /// Some competitors are not checked in: each must be checked in or scratched (false stops).
        /// </summary>
        bool OnAbsentCompetitors(FencingEvent ev);

        void OnNoCompetitorsError();

        bool OnIneligibleFencers(Dictionary<Person, Eligibility> badList, bool bIsQualifier);

        bool OnExpiredMemberships(List<Person> badMems, bool bIsQualifier);

        /// <summary>
        /// Shows the initial seeding; false stops the start, with bKeepNewSeeding telling whether
        /// the seeding worked out there is kept anyway.
        /// </summary>
        bool OnShowInitialSeeding(FencingEvent ev, out bool bKeepNewSeeding);

        /// <summary>
        /// Lets the operator choose the next round (false stops).
        /// </summary>
        bool OnSelectNextRound(NewRoundParams nrp, int numActive);

        /// <summary>
        /// The byes of the next round cut through a tie: the operator orders comps (the tied
        /// competitors) so that byes holds those who get them (false stops).
        /// </summary>
        bool BreakTieAtTopNByes(List<Competitor> comps, List<Competitor> byes, int topN, int numToPromote, bool bBarrage);

        void OnTooFewPoolCompetitors();

        /// <summary>
        /// Lets the operator choose the pool sizes (among sizeSets) and the options of a new pool
        /// round, kept in po (false stops).
        /// </summary>
        bool OnSelectPoolOptions(PoolOptions po, IList<PoolSizeSet> sizeSets, int numComps, int promotePercent, FencingEvent ev);

        /// <summary>
        /// Shows who the pool round promotes, which the operator may change: true CANCELS.
        /// </summary>
        bool OnPoolPromotion(PoolPromoter promoter);

        /// <summary>
        /// After an ABC team pool round: shows the A, B and C fencers' own results, then, when
        /// bCanPromote, lets the operator choose those promoted to the individual event; null
        /// when cancelled.
        /// </summary>
        List<ABCFencerPoolResult> OnPromoteABCFencers(FencingEvent ev, bool bCanPromote, List<ABCFencerPoolResult> aResults, List<ABCFencerPoolResult> bResults, List<ABCFencerPoolResult> cResults);

        /// <summary>
        /// The number of pool rounds whose results are combined; bCancel when cancelled.
        /// </summary>
        int OnCombinePoolResults(int numPoolRounds, int defNumCombine, out bool bCancel);

        /// <summary>
        /// A tie for first place on victories: true to fence a barrage; bCancel when cancelled.
        /// </summary>
        bool OnBarrageNeeded(int numTied, out bool bCancel);

        bool OnSelectElimOptions(int numActive, FencingEvent ev, NewRoundParams nrp);

        void OnTooFewSingleElimCompetitors();

        void OnTooFewRepCompetitors();

        void OnTooManyRepCompetitors(int repSize);

        void OnTooFewApfCompetitors(int apfSize, int minComps);

        void OnTooManyApfCompetitors(int apfSize);

        void OnBadNumberOfDualMeetCompetitors();

        bool OnSetupDualMeetRound(DualMeetRound dmr);

        bool OnConfirmFinishEvent();

        /// <summary>
        /// Shows the ratings the event awards (false stops the finish).
        /// </summary>
        bool OnAwardRatings(RatingAwarder awarder);

        /// <summary>
        /// Shows the fencers who qualify (false stops the finish).
        /// </summary>
        bool OnDetermineQualifiers(QualificationAwarder awarder);

        /// <summary>
        /// Reads the tournament again (what other units of work changed); errors are shown or
        /// logged, never passed on.
        /// </summary>
        void RefreshTournament(Tournament t);
    }
}
