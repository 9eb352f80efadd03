using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What DualMeetRoundPresenter asks of the dual-meet round's view: the three weapons'
    /// matches, shown again with UpdateRound after each change.
    /// </summary>
    public interface IDualMeetRoundView : IRoundView
    {
        /// <summary>
        /// The home and away scores typed for bout encNum (1-9) of the weapon; -1 where a box is
        /// empty.
        /// </summary>
        int[] GetScores(Weapon w, int encNum);
    }
}
